/*
 * A skill component that resolves its owning combatant, localizes its display name and optionally
 * sets up a hit-sound audio source on Start. Combat code rolls TryUse against GetChance, which
 * rises with skill XP relative to the tier maximum held in SkillGlobalInfo, and scales raw damage
 * with GetSkillDamage. The effect methods place particles or projectiles through
 * ParticleSpawnPoint, which maps mSource to a body point and, as a side effect, stores the
 * matching transform in spawnParent; the sentinel vector (100,100,100) means no point matched.
 * CompareTo puts learned skills first, ordered by tier, and unlearned skills last.
 */
using UnityEngine;
using System.Collections;

public class SkillMin : MonoBehaviour, System.IComparable<SkillMin> {

	// public fields that do not fit as parameters of the specialized effect scripts
	public string mSkillName;
	/// <summary>
	/// Start replaces this with the GameManager's component; CanLevelUp and ExpRelation check it
	/// for null, while GetChance, GetPrice and RaiseXP read it directly, so it must be set before
	/// they run.
	/// </summary>
	public SkillGlobalInfo mSkillGInfo;
	public string mAnimation;
	public bool mOmittName;
	/// <summary>
	/// Out of 100 and applied in GetSkillDamage; with the defaults (physical 100, magical 0), raw
	/// physical damage passes through unchanged and magical damage becomes zero.
	/// </summary>
	public int 	mMagicalPercent=0;
	public bool mPhysToMagic;
	public int 	mPhysicalPercent=100;
	public int  mManaCost;
	public bool mHitOnMoveImp;
	
	public int 	mHitChance=100;
	/// <summary>
	/// Starts at 1 because GetChance works from mSkillXp-1, so a fresh skill sits at the 55 base
	/// chance.
	/// </summary>
	public int  mSkillXp=1;
	public SkillBuff[]	mBuff;
	public bool mlearned=true;
	
	public SkillList.SkillType[] mSkillType=new SkillList.SkillType[1];
	
	public AnimationClip mReplaceIdle;
	
	public SkillList.FXType mFXType;
	public SkillList.ParticlePos mSource;
	
	public sdFX mFX;
	
	private AudioSource mAudio;
	public string mHitSound;
	
	public ParticleSystem mParticle;
	public Projectile mProjectile;
	public float mFXDelay;
	public sdFX mSpecial;
	
	public SkillEffect mSkillEffect;
	
	public bool mFirstStrike;
	public bool mTrueDamage;
	
	public bool mInterruptMelee;
	public bool mInterruptRanged;
	public bool mInterruptMagic;
	
	public int mVampirePercent;
	
	public bool mSuicideAttack;
	public bool mUseLifeAsDamage;
	public int mSelfDamagePercent;
	public bool mSelfDmgAsMagic;
	
	public SkillList.Tier mSkillTier;
	
	public SkillEffectBuffSwap mSkillEffectBuffSwap;
	
	public Texture2D mSkillIcon;
	
	// private fields
	private Combatant mCombatant;
	/// <summary>
	/// Sentinel compared against ParticleSpawnPoint results; it equals the value the default case
	/// returns.
	/// </summary>
	private Vector3 dudVector;
	/// <summary>
	/// Only written by ParticleSpawnPoint, so DoMeleeParticle reads it right after calling that
	/// method.
	/// </summary>
	private Transform spawnParent;

	
	// properties
	public Combatant SkillsOwner {
		get {
			return mCombatant;
		}
		set {
			mCombatant=value;
		}
	}
	
	public AudioSource HitSound{
		get {
			return mAudio;
		}
		set {
			mAudio=value;
		}
	}

	// Use this for initialization
	void Start () {
		mSkillGInfo=GameManager.Instance.GetComponent<SkillGlobalInfo>();
		// if skillmin is attached to the object containing the combatant script, skill combat.
		// otherwise, store the player combatant
		if(transform.root.GetComponent<Combatant>()) {
			mCombatant=transform.root.GetComponent<Combatant>();
		} else {
			mCombatant=GameManager.Instance.Player;
		}
		
		// The SkillLoca component must exist before the Loca call below uses it.
		gameObject.AddComponent<SkillLoca>();
		
		// Store the name of the skill in this script
		mSkillName=mAnimation;
		// The display name is localized, but the game object itself is named after the raw
		// animation string.
		mSkillName=gameObject.GetComponent<SkillLoca>().Loca(mAnimation.ToString());
		name=mAnimation;
		
		dudVector=new Vector3(100,100,100);
		
		// A null mHitSound is not equal to string.Empty, so it also enters this branch; the clip
		// is loaded from Resources under the SFX folder.
		if(mHitSound!=string.Empty) {
			mAudio=gameObject.AddComponent<AudioSource>();
			mAudio.clip=(AudioClip)Resources.Load("SFX/"+mHitSound,typeof(AudioClip));
			mAudio.maxDistance=140;
			mAudio.playOnAwake=false;
		}
	}
	
	public void SetGlobalInfo(SkillGlobalInfo info) {
		mSkillGInfo=info;
	}
	
	// Returns true if this skill can be upgraded
	public bool CanLevelUp() {
		if(mSkillGInfo!=null) {
			// True once XP has reached the tier maximum; RaiseXP never pushes it past that value.
			return mSkillXp >= mSkillGInfo.GetMaxXp(mSkillTier);
		}
		return false;
	}
	
	// Skill usage
	public bool TryUse(out int result) {
		result=0;
		bool worked=false;
		// Random.Range with ints yields 0 to 99, and the check is <=, so a chance of 55 succeeds
		// on 56 of 100 rolls and a chance of 100 always succeeds. Mana is only charged on success;
		// a failed roll returns false with result 2.
		int round=Random.Range(0,100);
		if(round <= GetChance()) {
			mCombatant.manaUsed+=mManaCost;
			worked=true;
		} else if(round > GetChance()) {
			result=2;
		}
		return worked;
	}
	
	// returns the chance of success (out of 100)
	public int GetChance() {
		// The float math truncates to an int. With a tier max of 10: XP 1 gives 55, XP 7 gives
		// 55+0.9*45=95.5, so 95, and XP 8 gives 102.25, which is clamped to 100.
		int chance=(int)(55.0f+((mSkillXp-1)*1.5f/mSkillGInfo.GetMaxXp(mSkillTier))*45.0f);
		if(chance>100) chance=100;
		return chance;
	}

	public int GetPrice() {
		int xp;
		// Returns the tier's XP value from the global info; an unrecognised tier logs a message
		// and returns 0.
		switch (mSkillTier) {
		case SkillList.Tier.One:
			xp=mSkillGInfo.mXpTier1;
			break;
		case SkillList.Tier.Two:
			xp=mSkillGInfo.mXpTier2;
			break;
		case SkillList.Tier.Three:
			xp=mSkillGInfo.mXpTier3;
			break;
		case SkillList.Tier.Four:
			xp=mSkillGInfo.mXpTier4;
			break;
		default:
			xp=0;
			Debug.Log("Price not found");
			break;
		}
		return xp;
	}

	public void RaiseXP() {
		if(mSkillXp<mSkillGInfo.GetMaxXp(mSkillTier)) mSkillXp++;
	}
	
	public void FillComponents() {
	}
	
	public SkillBuff[] GetSkillBuff() {
		return mBuff;
	}

	public int[] GetSkillDamage(int[] pRawDmg)
	{
		int[] returner=new int[2];
		// Writes the owner's current HP into the caller's array, replacing its magical component.
		if(mUseLifeAsDamage) pRawDmg[1]=mCombatant.HPNow;
		// Integer math truncates. For raw {40,20}, physical 100 and magical 50, the result is
		// {40,10}; with mPhysToMagic it becomes {0,50}.
		returner[0]=pRawDmg[0]*mPhysicalPercent/100;
		returner[1]=pRawDmg[1]*mMagicalPercent/100;
		
		if(mPhysToMagic) {
			returner[1]=returner[1]+returner[0];
			returner[0]=0;
		}
		return returner;
	}

	public bool IsFirstStrike()
	{
		return mFirstStrike;
	}
	
	public string ExpRelation() {
		string stats=string.Empty;
		// Gives "xp / max", or an empty string when no global info is set.
		if(mSkillGInfo!=null) stats=mSkillXp.ToString()+" / "+mSkillGInfo.GetMaxXp(mSkillTier);
		return stats.ToString();
	}
	
	public IEnumerator FireProjectile(float delay) {
		yield return new WaitForSeconds(delay);
		Projectile missile;
		// if the enum has the wrong setting, it will be spawned at the player's position. without any direction either.
		if(ParticleSpawnPoint()!=dudVector) {
			missile=Instantiate(mProjectile,ParticleSpawnPoint(),SkillsOwner.transform.rotation) as Projectile;
		} else {
			missile=Instantiate(mProjectile,SkillsOwner.GetHead(),SkillsOwner.transform.rotation) as Projectile;
		}
		missile.SetTarget(SkillsOwner);
	}
	
	public void DoChargeParticle(Vector3 here) {
		// mFX is preferred over mParticle; if mSource matches no point, the caller's position is
		// used with identity rotation.
		if(ParticleSpawnPoint()!=dudVector) {
			if(mFX!=null) {
				Instantiate(mFX,ParticleSpawnPoint(),mFX.transform.rotation);
			} else {
				Instantiate(mParticle,ParticleSpawnPoint(),mParticle.transform.rotation);
			}
		} else {
		    if(mFX!=null) {
				Instantiate(mFX,here,Quaternion.identity);
			} else {
				Instantiate(mParticle,here,Quaternion.identity);
			}
		}
			
	}
	
	public void DoMeleeParticle(Transform head) {
		if(mFX!=null) {
			sdFX effect;
			// At a matched point the effect is parented to spawnParent, so it follows that body
			// part; otherwise it follows the passed head transform.
			if(ParticleSpawnPoint()!=dudVector) {
				effect=Instantiate(mFX,ParticleSpawnPoint(),spawnParent.rotation) as sdFX;
				effect.transform.parent=spawnParent;
			} else {
				effect=Instantiate(mFX,head.transform.position,mFX.transform.rotation) as sdFX;
				effect.transform.parent=head;
			}
		} else {
			ParticleSystem effect;
			if(ParticleSpawnPoint()!=dudVector) {
				effect=Instantiate(mParticle,ParticleSpawnPoint(),spawnParent.rotation) as ParticleSystem;
				effect.transform.parent=spawnParent;
			} else {
				effect=Instantiate(mParticle,head.transform.position,mParticle.transform.rotation) as ParticleSystem;
				effect.transform.parent=head;
			}
		}
	}
	
	public IEnumerator DoMagicAttackParticle(float delay, Combatant target) {
		yield return new WaitForSeconds(delay);
		if(mFX!=null) {
			// The target overload takes the position from the target, but the effect is always
			// parented to the target's middle transform; without mFX it spawns at the target's
			// head.
			sdFX effect=Instantiate(mFX,ParticleSpawnPoint(target),mFX.transform.rotation) as sdFX;
			effect.transform.parent=target.eMiddle;
		} else {
			ParticleSystem effect=Instantiate(mParticle,target.GetHead(),mParticle.transform.rotation) as ParticleSystem;
			effect.transform.parent=target.eMiddle;
		}
	}
	
	public IEnumerator DoRangedSpecialParticle(float delay, Combatant target) {
		yield return new WaitForSeconds(delay);
		if(mFX!=null) {
			sdFX effect;
			if(ParticleSpawnPoint()!=dudVector) {
				effect=Instantiate(mFX,ParticleSpawnPoint(),mFX.transform.rotation) as sdFX;
			} else {
				effect=Instantiate(mFX,SkillsOwner.GetHead(),mFX.transform.rotation) as sdFX;	
			}
			// Turns the effect toward the target's head, whichever spawn point was used.
			effect.transform.LookAt(target.GetHead());
		} else {
			ParticleSystem effect;
			if(ParticleSpawnPoint()!=dudVector) {
				effect=Instantiate(mParticle,ParticleSpawnPoint(),mParticle.transform.rotation) as ParticleSystem;
			} else {
				effect=Instantiate(mParticle,SkillsOwner.GetHead(),mParticle.transform.rotation) as ParticleSystem;	
			}
			effect.transform.LookAt(target.GetHead());
		}
	}
	
	/// <summary>
	/// In the default case spawnParent keeps whatever value it had before.
	/// </summary>
	private Vector3 ParticleSpawnPoint() {
		Vector3 spawn;
		switch (mSource) {
		case SkillList.ParticlePos.head:
			spawn=SkillsOwner.GetHead();
			spawnParent=SkillsOwner.eHead;
			break;
		case SkillList.ParticlePos.middle:
			spawn=SkillsOwner.GetMiddle();
			spawnParent=SkillsOwner.eMiddle;
			break;
		case SkillList.ParticlePos.foot:
			spawn=SkillsOwner.GetFoot();
			spawnParent=SkillsOwner.eFoot;
			break;
		case SkillList.ParticlePos.floor:
			spawn=SkillsOwner.GetFloor();
			spawnParent=SkillsOwner.eFloor;
			break;
		case SkillList.ParticlePos.launcher:
			spawn=SkillsOwner.GetLauncher();
			spawnParent=SkillsOwner.eLaunch;
			break;
		case SkillList.ParticlePos.weapon:
			spawn=SkillsOwner.GetWeapon();
			spawnParent=SkillsOwner.eWeapon;
			break;
		default:
			spawn=new Vector3(100,100,100);
			break;
		}
		return spawn;
	}
	
	/// <summary>
	/// Positions come from the target, but spawnParent is still set from the owner's transforms.
	/// </summary>
	private Vector3 ParticleSpawnPoint(Combatant target) {
		Vector3 spawn;
		switch (mSource) {
		case SkillList.ParticlePos.head:
			spawn=target.GetHead();
			spawnParent=SkillsOwner.eHead;
			break;
		case SkillList.ParticlePos.middle:
			spawn=target.GetMiddle();
			spawnParent=SkillsOwner.eMiddle;
			break;
		case SkillList.ParticlePos.foot:
			spawn=target.GetFoot();
			spawnParent=SkillsOwner.eFoot;
			break;
		case SkillList.ParticlePos.floor:
			spawn=target.GetFloor();
			spawnParent=SkillsOwner.eFloor;
			break;
		case SkillList.ParticlePos.launcher:
			spawn=target.GetLauncher();
			spawnParent=SkillsOwner.eLaunch;
			break;
		case SkillList.ParticlePos.weapon:
			spawn=target.GetWeapon();
			spawnParent=SkillsOwner.eWeapon;
			break;
		default:
			spawn=new Vector3(100,100,100);
			break;
		}
		return spawn;
	}
	
	public int CompareTo(SkillMin other) {
		// learned skills come first, sorted by tier. unlearned skills come last.
		if(mlearned) {
			if(!other.mlearned) {
				return -1;
			} else 
			if(mSkillTier==other.mSkillTier) {
				return 0;
			} else if(mSkillTier>other.mSkillTier){
				return 1;
			} else {
				return -1;
			}
		} else {
			if(other.mlearned){
				return 1;
			} else {
				return 0;
			}
		}
	}
}
