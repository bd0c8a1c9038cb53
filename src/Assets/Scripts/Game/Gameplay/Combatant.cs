/*
 * Models one fighter in turn-based combat. It keeps base stats, maximum and current hit points and
 * mana, and computes effective attributes by adding equipment adjustments and, while a CombatRound
 * is assigned, buff adjustments from that round's ActiveBuffBimbo. An attack goes through Attack,
 * which plays the skill animation and effects, and DealDamage, which builds a damage triple; the
 * target's TakeDamage or CalcDamage then reduces it by defense, resistance and immunity buffs.
 * Feedback comes from floating numbers loaded from Resources and from hit, idle and death clips on
 * the Animation component. Awake must run before AdjustByLevel, and SetCombatRound and SetOpponent
 * must be called before the methods that use round or opponent.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Combatant : MonoBehaviour
{
	[SerializeField]
	bool			playerCharacter	= false;
	/// <summary>
	/// Gates most of the Debug.Log calls in this class; it does not gate the Debug.Break in
	/// CombatantAwake.
	/// </summary>
	public bool		mScreamForDebug2= false;
	public string	name;
	public int		level;
	[SerializeField]
	protected int 	hitPoints;
	/// <summary>
	/// Shared by every combatant because it is static; Awake and GetLevelFactor fill it lazily from
	/// GameManager.Instance.
	/// </summary>
	public static GameManager manager;
	[SerializeField]
	protected int	currentHP;
	[SerializeField]
	protected int 	manaPoints;
	[SerializeField]
	protected int	currentMana;
	public int		strength;
	public int		endurance;
	public int		intelligence;
	public int		defense;
	public int		resistance;
	public int		initiative;

	public Equipment	equipment;
	
	public SkillMin[]	SkillSet;
	
	/// <summary>
	/// Clip that the hit and attack code queues after each action; a skill's mReplaceIdle can swap
	/// it, and resetIdle restores the "Idle" clip.
	/// </summary>
	public AnimationClip	idleNow;
	public int				manaUsed;
	
	Animation			animation;
	FXCombatant			fx;
	/// <summary>
	/// Set only through SetOpponent; DealDamage, ForceReaction and the counter and particle effects
	/// dereference it.
	/// </summary>
	Combatant			opponent;
	
	/// <summary>
	/// While null, attribute totals skip buff adjustments and ReactToDamage does nothing, but both
	/// IsImmune overloads and Attack dereference it.
	/// </summary>
	public CombatRound	round;
	
	public Transform	eHead;
	public Transform	eFoot;
	public Transform	eMiddle;
	public Transform	eFloor;
	public Transform	eLaunch;
	public Transform	eWeapon;
	
	public SkillList.SkillType lastOuch;
	public SkillMin			autoHit;
	/// <summary>
	/// Provides AutoHit.
	/// </summary>
	/// <remarks>
	/// The autohit in each Combatant can be selected via an
	/// enum. This will make the AutoHit Skills easily manageable.
	/// </remarks>

	public enum Autohit_Type { melee, ranged, magic };
	public Autohit_Type		autohit_Type;
	/// <summary>
	/// Snapshot of the inspector stats taken in Awake by RayksBestFriend; AdjustByLevel scales from
	/// these, so the value 10 only applies if AdjustByLevel runs before Awake.
	/// </summary>
	int						mStartStrength		= 10;
	int						mStartEndurance		= 10;
	int						mStartIntelligence	= 10;
	int						mStartDefense		= 10;
	int						mStartResistance	= 10;
	int						mStartInitiative	= 10;
	
	public float			size	= 2.0f;
	
	Projectile	mLastProjectile;
	public Projectile LastProjectile {
		get { return mLastProjectile; }
		set { mLastProjectile = value; }
	}
	
	ParticleSystem	mLastParticle;
	public ParticleSystem LastParticle {
		get { return mLastParticle; }
		set { mLastParticle = value; }
	}
	
	/// <summary>
	/// Calculate the Xp for the defeated opponent using the
	/// PlayerGlobalInfo Component
	/// </summary>
	/// <returns>the number of XPs</returns>
	
	public int XpForVictory () {
		PlayerGlobalInfo pgi = GameManager.Instance.GetComponent<PlayerGlobalInfo>();
		return pgi.GetXpForVictory(level);
	}

	public int HPNow {
		get { return currentHP; }
		set { currentHP = value; }
	}
	
	public int ManaNow {
		get { return currentMana; }
		set { currentMana = value; }
	}
	
	void Awake () {
		// Fills the shared static reference once; later instances keep the existing value.
		if (manager == null) manager = GameManager.Instance;
		CombatantAwake();
		// Floaters look up CombatantLoca for localized text, and the interrupted and immune
		// floaters add it again if it is missing.
		gameObject.AddComponent("CombatantLoca");
	}
	
	public void SetCombatRound (CombatRound pRound) {
		round = pRound;
	}
	
	protected void CombatantAwake () {
		equipment = GetComponent<Equipment>();
		animation = GetComponent<Animation>();
		// Requires an Animation component with an "Idle" clip; the later calls to idleNow.name
		// need a non-null clip.
		idleNow = animation.GetClip("Idle");
		fx = GetComponentInChildren<FXCombatant>();
		
		if (autoHit == null) {
			if (mScreamForDebug2) Debug.Log("Error!" + name + " has no autohit!");
			// Debug.Break runs whenever autoHit is unset, whatever the debug flag says; only the
			// log message depends on the flag.
			Debug.Break();
		}
		RayksBestFriend();
	}
	
	/// <summary>
	/// Copies the current inspector stats into the mStart fields so that repeated AdjustByLevel
	/// calls always scale from the same base, not from already scaled values.
	/// </summary>
	void RayksBestFriend() {
		mStartStrength = strength;
		mStartEndurance = endurance;
		mStartIntelligence = intelligence;
		mStartDefense = defense;
		mStartResistance = resistance;
		mStartInitiative = initiative;
	}
	
	public Combatant GetOpponent () {
		return opponent;
	}
	
	/// <summary>
	/// Maps the GUI attribute enum onto the matching total method; any value not listed returns 0.
	/// </summary>
	public int totalAttribute (GuiList.Attrib pAttrib) {
		int return_value = 0;
		switch (pAttrib) {
		case GuiList.Attrib.Ausdauer: return_value = totalEndurance(); break;
		case GuiList.Attrib.Staerke: return_value = totalStrength(); break;
		case GuiList.Attrib.Intelligenz: return_value = totalIntelligence(); break;
		case GuiList.Attrib.Initiative: return_value = totalInitiative(); break;
		case GuiList.Attrib.Ruestung: return_value = totalDefense(); break;
		case GuiList.Attrib.Resistenz: return_value = totalResistance(); break;
		default: break;
		}
		return return_value;
	}
	
	public bool IsThisBoss () {
		return (this is Boss);
	}
	
	/// <summary>
	/// Adds 1 to monster and boss hit-point multipliers when the last dungeon was the cave or the
	/// tower, and 0 for any other dungeon.
	/// </summary>
	public int GetLevelFactor () {
		int level_factor = 0;
		if (manager == null) manager = GameManager.Instance;
		
		switch (manager.LastDungeon) {
		case GuiList.Dungeon.cave:
			level_factor = 1;
			break;
		case GuiList.Dungeon.tower:
			level_factor = 1;
			break;
		default:
			level_factor = 0;
			break;
		}
		
		return level_factor;
	}
	
	/// <summary>
	/// Rebuilds maximum HP from total endurance while keeping the current HP fraction. Example: a
	/// player with 50 of 100 HP and total endurance 20 gets 20 * 5 + 30 = 130 max and round(130 *
	/// 0.5) = 65 current. An elite monster in the cave uses factor 2 + 1 = 3.
	/// </summary>
	public void UpdateHitPointsRelative () {
		// The ratio is taken before hitPoints is overwritten, because it must reflect the old
		// maximum.
		float tempRatio = (float)HPNow / hitPoints;
		int factor = 1;
		if (this is Player) {
			factor = 5;
		}
		else {
			int levelFactor = GetLevelFactor();
			if (this is Boss) {
				factor = Boss.HPFACTOR + levelFactor;
			}
			else if (this is Monster) {
				factor = 1 + levelFactor;
				if (((Monster)this).elite) {
					factor = 2 + levelFactor;
				}
			}
		}
		
		hitPoints = totalEndurance () * factor;
		if (this is Player) {
			hitPoints += 30;
		}
		// The result is clamped to 0 and the new maximum. Anything that rounds below 1 becomes 0.
		HPNow = Mathf.RoundToInt(hitPoints * tempRatio);
		if (HPNow < 1) {
			HPNow = 0;
		}
		if (HPNow > hitPoints) {
			HPNow = hitPoints;
		}
	}
	
	/// <summary>
	/// Sets maximum mana to 5 times total initiative. Example: initiative 12 gives 60 max; with 20
	/// of 40 mana before, the ratio 0.5 leaves 30. With reset, or an old maximum of 0 (ratio 1),
	/// mana is set to full.
	/// </summary>
	public void UpdateTotalManaPoints (bool reset=false) {
		int current_mana = ManaNow;
		int mm = manaPoints;
		float ratio = 1.0f;
		if (mm > 0) {
			ratio = (float)current_mana / mm;
		}
		manaPoints = 5 * totalAttribute (GuiList.Attrib.Initiative);
		if (reset) {
			ManaNow = manaPoints;
		}
		else {
			// Truncates toward zero, so a fraction of a point is lost rather than rounded.
			int mp = (int)(manaPoints * ratio);
			ManaNow = Mathf.Clamp (mp, 0, manaPoints);
		}
	}
	
	public int totalHitPoints () {
		int totalHP = hitPoints;
		return totalHP;
	}
	
	public int totalManaPoints () {
		// Recomputes from initiative instead of reading manaPoints, so it can differ from the
		// stored maximum until UpdateTotalManaPoints runs.
		return 5 * totalAttribute (GuiList.Attrib.Initiative);
	}
	
	public int totalStrength () {
		// Each total is base + equipment adjustment + a buff adjustment that ActiveBuffBimbo
		// computes from the unmodified base value; equipment must be set or this throws.
		int attr_value = strength + equipment.AttribAdjustment(GuiList.Attrib.Staerke);
		if (round != null) attr_value += round.GetComponent<ActiveBuffBimbo>().AttributeBuffCheck (this, GuiList.Attrib.Staerke, strength);

		return attr_value;
	}

	public int totalEndurance () {
		int attr_value = endurance + equipment.AttribAdjustment(GuiList.Attrib.Ausdauer);
		if (round != null) attr_value += round.GetComponent<ActiveBuffBimbo>().AttributeBuffCheck (this, GuiList.Attrib.Ausdauer, endurance);

		return attr_value;
	}

	public int totalIntelligence () {
		int attr_value = intelligence + equipment.AttribAdjustment(GuiList.Attrib.Intelligenz);
		if (round != null) attr_value += round.GetComponent<ActiveBuffBimbo>().AttributeBuffCheck (this, GuiList.Attrib.Intelligenz, intelligence);

		return attr_value;
	}
	
	public int totalDefense () {
		int attr_value = defense + equipment.AttribAdjustment(GuiList.Attrib.Ruestung);
		if (round != null) attr_value += round.GetComponent<ActiveBuffBimbo>().AttributeBuffCheck (this, GuiList.Attrib.Ruestung, defense);

		return attr_value;
	}
	
	/// <summary>
	/// Same as totalDefense but without buff adjustments, so it is available outside a round.
	/// </summary>
	public int minDefense () {
		int attr_value = defense + equipment.AttribAdjustment(GuiList.Attrib.Ruestung);

		return attr_value;
	}
	
	public int totalResistance () {
		int attr_value = resistance + equipment.AttribAdjustment(GuiList.Attrib.Resistenz);
		if (round != null) attr_value += round.GetComponent<ActiveBuffBimbo>().AttributeBuffCheck (this, GuiList.Attrib.Resistenz, resistance);

		return attr_value;
	}
	
	public int minResistance () {
		int attr_value = resistance + equipment.AttribAdjustment(GuiList.Attrib.Resistenz);

		return attr_value;
	}
	
	public int totalInitiative () {
		int attr_value = initiative + equipment.AttribAdjustment(GuiList.Attrib.Initiative);
		if (round != null) attr_value += round.GetComponent<ActiveBuffBimbo>().AttributeBuffCheck (this, GuiList.Attrib.Initiative, initiative);

		return attr_value;
	}
	
	public void SetOpponent (Combatant pOtherGuy) {
		opponent = pOtherGuy;
	}
	
	public FXCombatant GetFX () {
		return fx;
	}
	public Vector3 GetHead () {
		// Unlike the other anchor getters, this has no fallback and needs eHead assigned.
		return eHead.position;
	}
	public Vector3 GetFoot () {
		if (eFoot != null) {
			return eFoot.position;
		}
		else {
			// A fixed far-off point is returned when the anchor transform is missing, so effects
			// aimed there land off to the side instead of throwing.
			return new Vector3 (100f, 100, 100f);
		}
	}
	public Vector3 GetMiddle () {
		if (eMiddle != null) {
			return eMiddle.position;
		}
		else {
			return new Vector3 (100f, 100, 100f);
		}
	}
	public Vector3 GetFloor () {
		if (eFloor != null) {
			return eFloor.position;
		}
		else {
			return new Vector3 (100f, 100, 100f);
		}
	}
	
	public Vector3 GetLauncher () {
		if (eLaunch != null) {
			return eLaunch.position;
		}
		else {
			return new Vector3 (100f, 100, 100f);
		}
	}

	public Vector3 GetWeapon () {
		if (eWeapon != null) {
			return eWeapon.position;
		}
		else {
			return new Vector3 (100f, 100, 100f);
		}
	}
	
	public int GetMaxHP () {
		return hitPoints;
	}
	
	/// <summary>
	/// Meant to be polled. The start branch runs only when neither the skill clip nor the current
	/// idle clip is playing. True is returned, and the round is told this fighter struck, whenever
	/// idle is playing, so a caller sees false while the skill clip runs and true once the queued
	/// idle takes over. If idle is already playing on the first call, nothing starts and true comes
	/// back at once.
	/// </summary>
	public bool Attack (SkillMin skill) {
		if (mScreamForDebug2) Debug.Log (name + " is starting to use the skill " + skill.mSkillName);	
		string aniname = skill.mAnimation.ToString();
		
		if (!animation.IsPlaying(aniname) && !animation.IsPlaying(idleNow.name)) {
			
			// A skill may replace the idle pose that follows it; otherwise it goes back to the
			// default "Idle" clip.
			if (skill.mReplaceIdle != null) {
				idleNow = skill.mReplaceIdle;
			}
			else {
				idleNow = animation.GetClip("Idle");
			}
			
			if (mScreamForDebug2) Debug.Log (name + " is doing " + aniname + " animation");
			// If playing the named clip throws, "Hit1" is played instead so the turn still moves
			// forward.
			try {
				animation.Play (aniname);
			}
			catch {
				if (mScreamForDebug2) Debug.Log (name + " fails to do " + aniname + " animation because it does not exist!");
				animation.Play ("Hit1");
			}
			
			DoAttackFX (skill);
			DoSpecialSkillFX (skill);
			// Plain "Attack" skills and skills flagged mOmittName get no name floater.
			if (skill.mAnimation != "Attack" && !skill.mOmittName) { //only do floater for special skills with some exceptions
				DoASkillFloater (skill.mSkillName);
			}
			if (mScreamForDebug2) Debug.Log (name + " is queueing idle in Attack() -> " + idleNow.name);
			// CompleteOthers makes idle start only after the skill clip finishes, which is what
			// the IsPlaying check below waits for.
			animation.PlayQueued(idleNow.name, QueueMode.CompleteOthers);
		}

		if (animation.IsPlaying(idleNow.name)) {
			round.SetFighterStruck (this);
			return true;
		}
		return false;
	}

	public void resetIdle () {
		idleNow = animation.GetClip("Idle");
		animation.Play(idleNow.name);
	}
	
	public void StopMoving () {
		animation.Stop();
	}
	
	/// <summary>
	/// Returns [physical, magic, true-damage flag 1/0]. Strength and intelligence start the two
	/// parts, weapon damage is added to both, and the skill's GetSkillDamage reshapes them.
	/// Example: strength 12, intelligence 8, weapon 5 give [17, 13] before the skill step.
	/// </summary>
	public int[] DealDamage (SkillMin skill) {
		int[] myDamage = new int[2];
		int[] returnValue = new int[3];
		myDamage[0] = totalStrength();
		myDamage[1] = totalIntelligence();
		
		if (mScreamForDebug2) Debug.Log(name + "'s " + skill.mSkillName + " damage gets weapon boost and is = " + myDamage[0] + " normal and " + myDamage[1] + " magic now");
		
		if (skill.mTrueDamage) returnValue[2] = 1;
		else returnValue[2] = 0;

		if (equipment.WeaponSlot != null) {
			myDamage[0] += equipment.WeaponSlot.Damage();
			myDamage[1] += equipment.WeaponSlot.Damage();
			
			if (mScreamForDebug2) Debug.Log(name + "'s " + skill.mSkillName + " damage gets weapon boost and is = " + myDamage[0] + " normal and " + myDamage[1] + " magic now");
		}

		myDamage = skill.GetSkillDamage (myDamage);
		
		returnValue[0] = myDamage[0];
		returnValue[1] = myDamage[1];
	
		if (mScreamForDebug2) Debug.Log(name + "'s " + skill.mSkillName + " finally tries to deal " + returnValue[0] + " normal and " + returnValue[1] + " magic damage");
		
		// Melee-style skills without a projectile make the opponent react after the skill's FX
		// delay; projectile skills leave that to the projectile. The full hit animation is shown
		// only when the opponent is not immune to exactly this mix of physical and magic damage.
		if (skill.mProjectile == null && returnValue[0] + returnValue[1] > 0) {
			bool fullReaction = false;
			if (!opponent.IsImmune ((returnValue[0] > 0), (returnValue[1] > 0))) fullReaction = true;
			StartCoroutine (ForceReaction (skill, fullReaction));
		}
		return returnValue;
	}

	/// <summary>
	/// Same damage triple as DealDamage but without logging or starting the opponent's reaction, so
	/// it can be used for previews or indirect hits.
	/// </summary>
	public int[] DealDiscreetDamage (SkillMin skill) {
		int[] myDamage = new int[2];
		int[] returnValue = new int[3];
		myDamage[0] = totalStrength();
		myDamage[1] = totalIntelligence();
		
		if (skill.mTrueDamage) returnValue[2] = 1;
		else returnValue[2] = 0;
		
		if (equipment.WeaponSlot != null) {
			myDamage[0] += equipment.WeaponSlot.Damage();
			myDamage[1] += equipment.WeaponSlot.Damage();
		}
		
		myDamage = skill.GetSkillDamage (myDamage);
		
		returnValue[0] = myDamage[0];
		returnValue[1] = myDamage[1];
		
		return returnValue;
		
	}
	
	public void CommitSuicide () {
		// Shows the remaining HP as a floater before HP is zeroed, since the value must be read
		// first.
		StartCoroutine (DoADamageFloater (HPNow, 0.4f));
		HPNow = 0;
	}
	
	/// <summary>
	/// Defense and resistance each subtract half their total, truncated. Example: 20 incoming
	/// physical vs defense 15 gives 20 - 7.5 = 12.5, then 12. Each part is then raised to at least
	/// 1 and zeroed by a matching immunity buff, so a target with no immunity always loses at least
	/// 2 HP. A flag other than 0 or 1 leaves both parts at 0 before the floor lifts them to 1.
	/// </summary>
	public bool TakeDamage (int[] incoming, float pSkillDelay) {
		int[] myDamage = new int[3];
		if (incoming[2] == 0) {
			myDamage[0] = (int)(incoming[0] - totalDefense() * 0.5f);
			myDamage[1] = (int)(incoming[1] - totalResistance() * 0.5f);
		}
		else if (incoming[2] == 1) {
			//true damage
			myDamage[0] = incoming[0];
			myDamage[1] = incoming[1];
		}
		if (myDamage[0] < 0) myDamage[0] = 0;
		if (myDamage[1] < 0) myDamage[1] = 0;
		if (myDamage[0] < 1) myDamage[0] = 1;
		if (myDamage[1] < 1) myDamage[1] = 1;
		
		if (IsImmune (0)) myDamage[0] = 0;
		if (IsImmune (1)) myDamage[1] = 0;
		
		if (mScreamForDebug2) Debug.Log (name + " takes normal attack damage = " + incoming[0] + "-" + totalDefense() + "(defense) = " + myDamage[0] + " -> trueDmg=" + incoming[2]);
		if (mScreamForDebug2) Debug.Log (name + " takes magic attack damage = " + incoming[1] + "-" + totalResistance() + "(resistance) = " + myDamage[1] + " -> trueDmg=" + incoming[2]);

		int dmg = myDamage[0] + myDamage[1]; //actual damage without mods & resists
		if (dmg != 0) {
			StartCoroutine (DoADamageFloater (dmg, pSkillDelay));
		}
		// HP changes at once, while the floater and the GUI refresh it triggers wait for
		// pSkillDelay. HP is not clamped here and can go negative.
		HPNow -= dmg;
		
		return true;
	}
	
	/// <summary>
	/// Same reduction as TakeDamage but without changing HP or showing a floater, so callers can
	/// predict a hit.
	/// </summary>
	public int CalcDamage (int[] incoming) {
		int[] myDamage = new int[3];
				
		if (incoming[2] == 0) {
			myDamage[0] = (int)(incoming[0] - totalDefense() * 0.5f);
			myDamage[1] = (int)(incoming[1] - totalResistance() * 0.5f);
		}
		else if (incoming[2] == 1) {
			//true damage
			myDamage[0] = incoming[0];
			myDamage[1] = incoming[1];
		}
		if (myDamage[0] < 0) myDamage[0] = 0;
		if (myDamage[1] < 0) myDamage[1] = 0;
		if (myDamage[0] < 1) myDamage[0] = 1;
		if (myDamage[1] < 1) myDamage[1] = 1;
		
		if (IsImmune (0)) myDamage[0] = 0;
		if (IsImmune (1)) myDamage[1] = 0;
		
		int dmg = myDamage[0] + myDamage[1]; //actual damage without mods & resists

		return dmg;
	}

	/// <summary>
	/// Differs from TakeDamage in its last step: a total of 0, as with full immunity, is raised to
	/// 1, so buff damage always costs at least 1 HP and always shows a floater.
	/// </summary>
	public bool TakeBuffDamage (int[] incoming, float pSkillDelay) {
		int[] myDamage = new int[3];
		if (incoming[2] == 0) {
			myDamage[0] = (int)(incoming[0] - totalDefense() * 0.5f);
			myDamage[1] = (int)(incoming[1] - totalResistance() * 0.5f);
		}
		else if (incoming[2] == 1) {
			//true damage
			myDamage[0] = incoming[0];
			myDamage[1] = incoming[1];
		}
		if (myDamage[0] < 1) myDamage[0] = 1;
		if (myDamage[1] < 1) myDamage[1] = 1;
		
		if (IsImmune (0)) myDamage[0] = 0;
		if (IsImmune (1)) myDamage[1] = 0;
		
		if (mScreamForDebug2) Debug.Log (name + " takes normal buff damage = " + incoming[0] + "-" + totalDefense() + "(defense) = " + myDamage[0] + " -> trueDmg=" + incoming[2]);
		if (mScreamForDebug2) Debug.Log (name + " takes magic buff damage = " + incoming[1] + "-" + totalResistance() + "(resistance) = " + myDamage[1] + " -> trueDmg=" + incoming[2]);

		int dmg = myDamage[0] + myDamage[1]; //actual damage without mods & resists
		if (dmg <= 0) dmg = 1;
	
		StartCoroutine (DoADamageFloater (dmg, pSkillDelay));
		HPNow -= dmg;
		
		return true;
	}
	
	/// <summary>
	/// Side-effect-free counterpart of TakeBuffDamage, including the minimum of 1.
	/// </summary>
	public int CalcBuffDamage (int[] incoming) {
		int[] myDamage = new int[3];

		if (incoming[2] == 0) {
			myDamage[0] = (int)(incoming[0] - totalDefense() * 0.5f);
			myDamage[1] = (int)(incoming[1] - totalResistance() * 0.5f);
		}
		else if (incoming[2] == 1) {
			//true damage
			myDamage[0] = incoming[0];
			myDamage[1] = incoming[1];
		}
		if (myDamage[0] < 1) myDamage[0] = 1;
		if (myDamage[1] < 1) myDamage[1] = 1;
		
		if (IsImmune (0)) myDamage[0] = 0;
		if (IsImmune (1)) myDamage[1] = 0;
		
		int dmg = myDamage[0] + myDamage[1]; //actual damage without mods & resists
		if (dmg <= 0) dmg = 1;
		
		return dmg;
	}
	
	/// <summary>
	/// Adds both parts as given and ignores the flag, defense, resistance, immunity and the minimum
	/// of 1.
	/// </summary>
	public void TakeAbsoluteDamage (int[] incoming, float delay) {
		int dmg = incoming[0] + incoming[1];
		StartCoroutine (DoADamageFloater (dmg, delay));
		HPNow -= dmg;
	}

	/// <summary>
	/// Waits, then spawns a FloatingNumber beside the combatant at a fixed height. Positive numbers
	/// show as-is, negative numbers (heals) as their absolute value in green, and 0 as empty text.
	/// Values of 100 or more are recolored red.
	/// </summary>
	IEnumerator DoADamageFloater (int number, float delay) {
		yield return new WaitForSeconds(delay);
		Vector3 newPos;
		if (playerCharacter) {
			newPos.x = transform.position.x - 0.4f;
		}
		else {
			newPos.x = transform.position.x + 0.4f;
		}
		newPos.y = 0.8f;
		newPos.z = transform.position.z + 0.2f;
		FloatingNumber floater = (FloatingNumber)Instantiate (Resources.Load("FloatingNumber", typeof(FloatingNumber)), newPos, Quaternion.identity);
		if (number > 0) {
			floater.SetValue (number);
		}
		else if (number < 0) {
			floater.SetValue (-number);
			floater.SetColor (Color.green);
		}
		else {
			floater.SetValue ("");
		}
		if (number >= 100) floater.SetColor (Color.red);
		GameManager lGameManager = GameManager.Instance;
		// The fight GUI refresh runs here, after the delay, so on-screen HP bars update when the
		// floater appears rather than when HP changed.
		lGameManager.StartCoroutine (lGameManager.UpdateFightGui ());
	}
	
	void DoASkillFloater (string skillName) {
		Vector3 newPos;
		if (GetComponent<Player>()) {
			// Skill, interrupted and immune floaters use fixed world X positions per side instead
			// of following the combatant's transform.
			newPos.x = 1.5f;
		}
		else {
			newPos.x = -1.5f;
		}
		newPos.y = 1.2f;
		newPos.z = transform.position.z + 0.2f;
		FloatingNumber floater = (FloatingNumber)Instantiate (Resources.Load("FloatingNumber", typeof(FloatingNumber)), newPos, Quaternion.identity);
		floater.SetValue (skillName);
		floater.SetColor (Color.green);
	}
	
	public void DoInterruptedFloater () {
		Debug.Log ("Interrupted Floater is being instantiated");
		Vector3 newPos;
		if (GetComponent<Player>()) {
			newPos.x = 1.5f;
		}
		else {
			newPos.x = -1.5f;
		}
		newPos.y = 1.8f;
		newPos.z = transform.position.z + 0.2f;
		FloatingNumber floater = (FloatingNumber)Instantiate (Resources.Load("FloatingNumber", typeof(FloatingNumber)), newPos, Quaternion.identity);
		if (!GetComponent<CombatantLoca>()) gameObject.AddComponent<CombatantLoca>();
		floater.SetValue (GetComponent<CombatantLoca>().Loca("Unterbrochen"));
	}
	
	IEnumerator DoImmuneFloater (float delay) {
		yield return new WaitForSeconds(delay);
		Vector3 newPos;
		if (GetComponent<Player>()) {
			newPos.x = 1.5f;
		}
		else {
			newPos.x = -1.5f;
		}
		newPos.y = 1.8f;
		newPos.z = transform.position.z + 0.2f;
		FloatingNumber floater = (FloatingNumber)Instantiate (Resources.Load("FloatingNumber", typeof(FloatingNumber)), newPos, Quaternion.identity);
		if (!GetComponent<CombatantLoca>()) gameObject.AddComponent<CombatantLoca>();
		floater.SetValue (GetComponent<CombatantLoca>().Loca("Immun"));
	}
	
	public void Heal (int healAmount) {
		Debug.Log ("Healing " + name + " for " + healAmount);
		// Caps healing at the stored maximum HP, and the negative floater value makes it show
		// green.
		HPNow = (HPNow + healAmount > totalHitPoints()) ?  totalHitPoints() : HPNow + healAmount;
		StartCoroutine (DoADamageFloater(-healAmount, 0.0f));
	}
	
	public void RestoreMana (int healAmount) {
		// Caps at 5 times total initiative, the same formula UpdateTotalManaPoints uses.
		ManaNow = (ManaNow + healAmount > totalManaPoints()) ?  totalManaPoints() : ManaNow + healAmount;
	}
	
	/// <summary>
	/// Scales each base stat by 1.05 to the power (level - 1), truncated. Example: a start value of
	/// 10 at level 11 gives 10 * 1.05^10 ≈ 16.29, so 16. Level 1 keeps the base values.
	/// </summary>
	public void AdjustByLevel () {
		if (equipment == null) equipment = GetComponent<Equipment>();
		strength = (int)(mStartStrength * Mathf.Pow (1.05f, level - 1));
		endurance = (int)(mStartEndurance * Mathf.Pow (1.05f, level - 1));
		intelligence = (int)(mStartIntelligence * Mathf.Pow (1.05f, level - 1));
		defense = (int)(mStartDefense * Mathf.Pow (1.05f, level - 1));
		resistance = (int)(mStartResistance * Mathf.Pow (1.05f, level - 1));
		initiative = (int)(mStartInitiative * Mathf.Pow (1.05f, level - 1));
	}
	
	/// <summary>
	/// Stores the incoming projectile and particle for later counter effects, then plays a hit
	/// reaction unless the round's ActiveBuffBimbo reports a counter. When a hit sound is supplied,
	/// it plays alongside the silent hit effect instead of the combatant's own hit sound.
	/// </summary>
	public void ReactToDamage (bool deathTwitch, AudioSource bang, Projectile pProjectile, bool pShowAnimation, ParticleSystem pParticle) {
		if (mScreamForDebug2) Debug.Log (name + " is reacting to damage! (showAnimation=" + pShowAnimation + ")");
		if (bang != null) {
			// The effect volume option defaults to full when the player never set it.
			if (PlayerPrefs.HasKey ("OptionEffectVolume")) {
				bang.volume = PlayerPrefs.GetFloat ("OptionEffectVolume");
			}
			else {
				bang.volume = 1.0f;
			}
		}
		mLastProjectile = pProjectile;
		mLastParticle = pParticle;

		if (round != null) {
			ActiveBuffBimbo buffBimbo = round.GetComponent<ActiveBuffBimbo>();
			bool soundOverride = false;
			if (!buffBimbo.CheckForCounters (this)) {
				if (pShowAnimation) {
					if (animation["Hit1"]) {
						// Hit clips go on layer 1 so they play over the base-layer clips.
						animation["Hit1"].layer = 1;
						int rando = 1;
						if (bang != null) soundOverride = true;
						if (mScreamForDebug2) Debug.Log ("SoundOverride = " + soundOverride);
						if (animation["Hit2"]) {
							animation["Hit2"].layer = 1;
							// The integer Range with an exclusive upper bound yields 1 or 2,
							// choosing one of the two hit clips and its matching sound.
							rando = Random.Range(1,3);
							if (rando == 1) animation.Play ("Hit1");
							if (rando == 1) {
								if (soundOverride) {
									fx.SilentHit().Play ();
									bang.Play ();
								} else {
									fx.Hit().Play();
								}
							}
							if (rando == 2) animation.Play ("Hit2");
							if (rando == 2) {
								if (soundOverride) {
									fx.SilentHit().Play ();
									bang.Play ();
								} else {
									fx.Hit2().Play();
								}
							}
							if (mScreamForDebug2) Debug.Log (name + " does a hit " + rando + " animation");
						}
						else {
							animation.Play ("Hit1");
							if (soundOverride) {
								bang.Play ();
							} else {
								fx.Hit().Play();
							}
						}
						
						// Idle is queued only while the combatant is alive, so a lethal hit can
						// flow into the death animation.
						if (HPNow > 0) {
							if (mScreamForDebug2) Debug.Log (name + " is queueing idle in ReactToDamage() -> " + idleNow.name);
							animation.PlayQueued(idleNow.name, QueueMode.CompleteOthers);
						}
					} else {
						if (mScreamForDebug2) Debug.Log (name + " is trying to play a hit animation it does not have");
					}
				}
				else {
					fx.Hit().Play();
					if (HPNow > 0) {
						if (mScreamForDebug2) Debug.Log (name + " is queueing idle in ReactToDamage() -> " + idleNow.name);
						animation.PlayQueued(idleNow.name, QueueMode.CompleteOthers);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Gathers the physical and magic blocks from this fighter's buffs that carry a BuffOnRecDmg,
	/// then returns true only when both flags match the pair asked for exactly. Example: a buff
	/// that blocks only physical damage gives true for (true, false) but false for (true, true). A
	/// combatant that is neither fighter gets false.
	/// </summary>
	public bool IsImmune (bool pPhysical, bool pMagical) {
		//used for misses to check immunity to physical/magical attacks
		if (round.Fighters[0] == this) {
			bool checkPhys = false;
			bool checkMagic = false;
			for (int c=0;c<round.GetBimbo().fighterOneBuffs.Length;c++) {
				if (round.GetBimbo().fighterOneBuffs[c] != null && round.GetBimbo().fighterOneBuffs[c].mBuffOnRecDmg != null) {
					if (round.GetBimbo().fighterOneBuffs[c].GetComponent<BuffOnRecDmg>().mBlockPhys) checkPhys = true;
					if (round.GetBimbo().fighterOneBuffs[c].GetComponent<BuffOnRecDmg>().mBlockMagic) checkMagic = true;
				}
			}
			return (checkPhys == pPhysical && checkMagic == pMagical);
		}
		else if (round.Fighters[1] == this) {
			bool checkPhys = false;
			bool checkMagic = false;
			for (int c=0;c<round.GetBimbo().fighterTwoBuffs.Length;c++) {
				if (round.GetBimbo().fighterTwoBuffs[c] != null && round.GetBimbo().fighterTwoBuffs[c].mBuffOnRecDmg != null) {
					if (round.GetBimbo().fighterTwoBuffs[c].GetComponent<BuffOnRecDmg>().mBlockPhys) checkPhys = true;
					if (round.GetBimbo().fighterTwoBuffs[c].GetComponent<BuffOnRecDmg>().mBlockMagic) checkMagic = true;
				}
			}
			return (checkPhys == pPhysical && checkMagic == pMagical);
		}
		return false;
	}

	/// <summary>
	/// Type 0 asks about physical and 1 about magic; type 2 (heal) is true only when both are
	/// blocked, and any other type returns false.
	/// </summary>
	public bool IsImmune (int type) {
		ActiveBuffBimbo buffBimbo = round.GetBimbo ();
		bool checkPhys = false;
		bool checkMagic = false;
		if (round.Fighters[0] == this) {
			for (int c=0;c<buffBimbo.fighterOneBuffs.Length;c++) {
				if (buffBimbo.fighterOneBuffs[c] != null && buffBimbo.fighterOneBuffs[c].mBuffOnRecDmg != null) {
					if (buffBimbo.fighterOneBuffs[c].GetComponent<BuffOnRecDmg>().mBlockPhys) checkPhys = true;
					if (buffBimbo.fighterOneBuffs[c].GetComponent<BuffOnRecDmg>().mBlockMagic) checkMagic = true;
				}
			}
		}
		else if (round.Fighters[1] == this) {
			for (int c=0;c<buffBimbo.fighterTwoBuffs.Length;c++) {
				if (buffBimbo.fighterTwoBuffs[c] != null && buffBimbo.fighterTwoBuffs[c].mBuffOnRecDmg != null) {
					if (buffBimbo.fighterTwoBuffs[c].GetComponent<BuffOnRecDmg>().mBlockPhys) checkPhys = true;
					if (buffBimbo.fighterTwoBuffs[c].GetComponent<BuffOnRecDmg>().mBlockMagic) checkMagic = true;
				}
			}
		}
		if (type == 0) return checkPhys; // Physical
		if (type == 1) return checkMagic; // Magic
		if (type == 2) return (checkPhys && checkMagic); // Heal
		return false;
	}
		
	/// <summary>
	/// Delays the opponent's reaction until the skill's FX delay passes, so the hit lines up with
	/// the attack animation.
	/// </summary>
	IEnumerator ForceReaction (SkillMin skill, bool showAnimation) {
		yield return new WaitForSeconds (skill.mFXDelay);
		opponent.ReactToDamage (false, skill.HitSound, null, showAnimation, skill.mParticle);
	}
	
	void DoAttackFX (SkillMin skill) {
		SkillList.FXType effect = skill.mFXType;
		// A skill's own special prefab replaces the generic sound effects completely.
		if (skill.mSpecial != null) {
			Instantiate (skill.mSpecial);
		}
		else {
			// 1 or 2 chooses between the two variants of the special or attack sound; charge has a
			// single sound.
			int rando = Random.Range (1, 3);
			switch (effect) {
			case SkillList.FXType.charge:
				Debug.Log("Charging FX by " + this);
				fx.Charge().Play();
				break;
			case SkillList.FXType.special:
				if (rando == 1) fx.Special1().Play();
				if (rando == 2) fx.Special2().Play();
				break;
			default:
				if (rando == 1) fx.Attack1().Play();
				if (rando == 2) fx.Attack2().Play();
				break;
			}
		}
	}

	public void FireCounterProjectile () {
		if (mLastProjectile != null) {
			if (mScreamForDebug2) Debug.Log("Firing counter projectile");
			// Spawns a copy of the last received projectile at this combatant's head and passes
			// this combatant to SetTarget.
			Projectile newProjectile = Instantiate (mLastProjectile, GetHead(), Quaternion.identity) as Projectile;
			newProjectile.SetTarget (this);
		}
	}

	public void FireCounterParticle () {
		if (mLastParticle != null) {
			if (mScreamForDebug2) Debug.Log("Firing counter particle");
			ParticleSystem newParticle = Instantiate (mLastParticle, opponent.GetHead(), Quaternion.identity) as ParticleSystem;
			// Parenting to the opponent's middle anchor keeps the particle attached as the
			// opponent moves.
			newParticle.transform.parent = opponent.eMiddle;
		}
	}

	void DoSpecialSkillFX (SkillMin pSkill) {
		// Only the first matching branch runs, keyed on the first entry of mSkillType and on
		// mFXType, so mSkillType must have at least one entry. Apart from the first, each branch
		// needs a particle or FX set, and projectiles fire after the same delay as the particle.
		if (pSkill.mSkillType[0] == SkillList.SkillType.ranged && pSkill.mFXType == SkillList.FXType.attack && pSkill.mProjectile != null) {
			StartCoroutine (pSkill.FireProjectile(pSkill.mFXDelay));
		}
		else if ((pSkill.mFXType == SkillList.FXType.charge)&&(pSkill.mParticle != null || pSkill.mFX != null)) {
			pSkill.DoChargeParticle (transform.position);
			if (pSkill.mProjectile != null) StartCoroutine (pSkill.FireProjectile(pSkill.mFXDelay));
		}
		else if ((pSkill.mSkillType[0] == SkillList.SkillType.melee)&&(pSkill.mFXType == SkillList.FXType.attack)&&(pSkill.mParticle != null || pSkill.mFX != null)) {
			pSkill.DoMeleeParticle (eHead);
		}
		else if ((pSkill.mSkillType[0] == SkillList.SkillType.magic)&&(pSkill.mFXType == SkillList.FXType.attack)&&(pSkill.mParticle != null || pSkill.mFX != null)) {
			StartCoroutine (pSkill.DoMagicAttackParticle (pSkill.mFXDelay, opponent));
			if (pSkill.mProjectile != null) StartCoroutine (pSkill.FireProjectile(pSkill.mFXDelay));
		}
		else if ((pSkill.mSkillType[0] == SkillList.SkillType.ranged)&&(pSkill.mFXType == SkillList.FXType.special)&&(pSkill.mParticle != null || pSkill.mFX != null)) {
			StartCoroutine (pSkill.DoRangedSpecialParticle (pSkill.mFXDelay, opponent));
			if (pSkill.mProjectile != null) StartCoroutine (pSkill.FireProjectile(pSkill.mFXDelay));
		}
		else if ((pSkill.mSkillType[0] == SkillList.SkillType.melee)&&(pSkill.mFXType == SkillList.FXType.special)&&(pSkill.mParticle != null || pSkill.mFX != null)) {
			StartCoroutine (pSkill.DoMagicAttackParticle (pSkill.mFXDelay, opponent));
			if (pSkill.mProjectile != null) StartCoroutine (pSkill.FireProjectile(pSkill.mFXDelay));
		}
	}
	
	public void Croak () {
		try {
			// Die goes on layer 2, above the hit layer, and is queued after a Hit1 so the death
			// follows a final flinch. Any exception, such as a missing Die clip, is caught so the
			// death sound and StayDead still happen.
			animation["Die"].layer = 2;
			animation.Play ("Hit1");
			if (!animation.IsPlaying ("Die")) {
				animation.PlayQueued ("Die", QueueMode.CompleteOthers);
				if (mScreamForDebug2) Debug.Log(name + " is doing die animation");
			}
		}
		catch {
			if (mScreamForDebug2) Debug.Log (name + " has no Die animation!");
		}
		Debug.Log ("I will play the die sound, too!");
		if (!GetFX().Die().IsPlaying()) GetFX().Die().Play();
		// The added StayDead component marks the combatant as dead.
		gameObject.AddComponent<StayDead>();
	}
	
	public void ForceIdle () {
		if (mScreamForDebug2) Debug.Log ("Doing idle in ForceIdle()");
		// StopAll cuts any queued or running clips, unlike the CompleteOthers queueing used
		// elsewhere.
		animation.Play (idleNow.name, PlayMode.StopAll);
	}
	
	public void ResetBuffCounters () {
		// Sets the round counter back to 0 on every SkillBuff under this object, including those
		// on child objects.
		SkillBuff[] allBuffs = GetComponentsInChildren<SkillBuff>();
		if (allBuffs.Length > 0) {
			foreach (SkillBuff buff in allBuffs) {
				buff.ActualRound = 0;
			}
		}
	}
	
	public void DoSilenced () {
		GameObject silencedParticle = (GameObject)Instantiate (Resources.Load("Stille", typeof(GameObject)), transform.position, Quaternion.identity);
	}
	
	public void DoStunned () {
		GameObject stunnedParticle = (GameObject)Instantiate (Resources.Load("Stunned_in", typeof(GameObject)), transform.position, Quaternion.identity);
	}
}
