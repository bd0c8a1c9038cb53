/*
 * Plays whole fights between a built player and a goblin through the game's own objects. Setup
 * builds every prefab and scene object the fight touches, opens the prefight menu and taps the
 * fight button. Each test then steps frames with Until or the Engine until a state is reached, and
 * checks hit points, mana, labels, menus and animations. Skill makes the player's first-slot skill
 * and must be called before Setup, because Setup places it in the race prefab before the player is
 * built. Only Setup sets gm, player, monster and hud, so every test calls it first and changes the
 * goblin only afterwards.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class CombatTests : GameTest
{
	GameManager gm;
	Player player;
	/// <summary>
	/// The instantiated encounter's Monster, not the Goblin prefab, so a change made after Setup
	/// reaches the goblin that actually fights.
	/// </summary>
	Monster monster;
	GUIFightOrganizer hud;


	// What a combatant's prefab holds beside its stats: clips, the FXCombatant child with its eight sounds, the head,
	// six skill slots and the autoHit.
	static void Arm(GameObject go)
	{
		Animation anim = go.GetComponent<Animation>();
		// A clip is added only where the prefab lacks one, each one second long, which is the
		// length the one-second waits cover.
		foreach (string clip in new[] { "Idle", "Attack", "Hit1", "Die" })
			if (anim[clip] == null) anim.AddClip(new AnimationClip { name = clip, length = 1f }, clip);
		GameObject fx = Child(go, "FX");
		fx.AddComponent<FXCombatant>();
		for (int i = 0; i < 8; i++) fx.AddComponent<AudioSource>();
		Combatant c = go.GetComponent<Combatant>();
		c.eHead = Child(go, "Head").transform;
		// A fresh empty six-slot array replaces whatever was set, so Setup slots the first skill
		// only after calling Arm.
		c.SkillSet = new SkillMin[6];
		// An autoHit is made only when missing; its animation names the Attack clip added above,
		// and the empty buff list and hit sound keep it a plain blow.
		if (c.autoHit == null) c.autoHit = Add<SkillMin>(go, "Attack");
		c.autoHit.mAnimation = "Attack";
		c.autoHit.mBuff = new SkillBuff[0];
		c.autoHit.mHitSound = "";
	}

	static T Bar<T>(GameObject hud, string name) where T : UILabeledBar
	{
		// The bar's slider and its current and max labels are named children, so a test can read
		// mActLife, e.g. "4" after the player's first blow.
		T bar = Add<T>(hud, name);
		bar.mSlider = Add<UISlider>(bar.gameObject, "Slider");
		bar.mActLife = Add<UILabel>(bar.gameObject, "Act");
		bar.mMaxLife = Add<UILabel>(bar.gameObject, "Max");
		return bar;
	}

	static UISprite[] BuffSlots(GameObject hud, string name, GUIFightOrganizer orga)
	{
		UISprite[] slots = new UISprite[3];
		// Each side gets three slots, each starting a tooltip on the organizer;
		// SixTurnsEndInThePrefightMenu clicks slot 0 and expects orga.mTooltip to turn active.
		for (int i = 0; i < 3; i++)
		{
			slots[i] = Add<UISprite>(hud, name + i);
			slots[i].gameObject.AddComponent<UITooltipStarter>().mCallTo = orga;
		}
		return slots;
	}

	// The player (str/end/int 10, def/res 5, ini 10: 80 HP, 50 mana) against a level 1 goblin (all 10, ini 5: HP = endurance;
	// a strong one: strength 60, ini 20) in the wood, the prefight menu up: the prefabs the fight loads registered, the
	// player's first slot given; then the tap on "Kampf".
	void Setup(int goblinEndurance, SkillMin firstSkill = null, bool strongGoblin = false)
	{
		Prefab("CombatRound", typeof(CombatRound), typeof(ActiveBuffBimbo));
		GameObject floater = Prefab("FloatingNumber", typeof(FloatingNumber));
		floater.GetComponent<FloatingNumber>().mLabel = Add<UILabel>(floater, "Label");
		GameObject pre = Prefab("GUI Prefight", typeof(UIRoot), typeof(PrefightLoader));
		Set(pre.GetComponent<PrefightLoader>(), "myUIRoot", pre.GetComponent<UIRoot>());
		Add<UILabel>(Child(Child(Child(Child(pre, "Camera"), "Anchor"), "Prefight"), "Monster"), "MonsterName");
		Bar<BarManaLabels>(pre, "PlayerMana");
		pre.SetActive(false);
		GameObject post = Prefab("GUI Postfight", typeof(UIRoot), typeof(PostfightLoader), typeof(UIPostfightState), typeof(LevelUpWorker), typeof(AnimatedXP));
		Set(post.GetComponent<PostfightLoader>(), "myUIRoot", post.GetComponent<UIRoot>());
		GameObject levelUp = Child(post, "LevelUp");
		levelUp.SetActive(false);
		post.GetComponent<LevelUpWorker>().popup = levelUp.AddComponent<GuiLevelUpPopup>();
		AnimatedXP xp = post.GetComponent<AnimatedXP>();
		xp.mPostFight = post.GetComponent<UIPostfightState>();
		xp.xplabel = Add<UILabel>(post, "XP");
		xp.mXPBar = Add<BarXPLabels>(post, "XPBar");
		xp.mXPBar.mSlider = Add<UISlider>(post, "Slider");
		xp.mXPBar.mActLife = Add<UILabel>(post, "Act");
		xp.mXPBar.mMaxLife = Add<UILabel>(post, "Max");
		post.SetActive(false); // saved inactive: the GameManager activates its copy
		GameObject combatHud = Prefab("GUI CombatHUD", typeof(UIRoot), typeof(UpdateUI), typeof(GUIFightOrganizer));
		GUIFightOrganizer orga = combatHud.GetComponent<GUIFightOrganizer>();
		combatHud.GetComponent<UpdateUI>().mFightOrganizer = orga;
		orga.mTooltip = Child(combatHud, "Tooltip");
		// Hidden at first, so only a click on a buff slot makes it active.
		orga.mTooltip.SetActive(false);
		orga.mTooltipName = Add<UILabel>(orga.mTooltip, "Name");
		orga.mTooltipDesc = Add<UILabel>(orga.mTooltip, "Desc");
		orga.mPlayerBuffs = BuffSlots(combatHud, "PlayerBuff", orga);
		orga.mMonsterBuffs = BuffSlots(combatHud, "MonsterBuff", orga);
		orga.mMonsterLife = Bar<BarLifeMonster>(combatHud, "MonsterLife");
		Bar<BarLifeLabels>(combatHud, "PlayerLife");
		gm = BuildGameManager();
		PlayerPrefs.SetInt("Profile0GoblinFightDone", 1);

		RacePrefab();
		GameObject race = (GameObject)Resources.Load("Mensch");
		// Arm must run before the first skill is slotted, because it replaces SkillSet with an
		// empty array.
		Arm(race);
		if (firstSkill != null)
		{
			firstSkill.transform.parent = race.GetComponent<Player>().mSkills;
			race.GetComponent<Player>().SkillSet[0] = firstSkill;
		}
		player = BuildPlayer();
		player.RenewStats();

		GameObject dungeon = new GameObject("Wald");
		// Inactive while its components are added, so Unity holds back NewDungeon's Awake until
		// the songs are set and the object is switched on.
		dungeon.SetActive(false);
		NewDungeon nd = dungeon.AddComponent<NewDungeon>();
		nd.enabled = false; // its encounter already spawned
		nd.DungeonName = "Wald";
		foreach (string song in new[] { "dungeonSong", "subBossTheme", "finalBossTheme" }) Set(nd, song, dungeon.AddComponent<AudioSource>());
		dungeon.SetActive(true);
		gm.NewDungeon = nd;
		gm.LastBoss = new GameObject("Endboss").AddComponent<Encounter>();
		gm.PlayerShadow = new GameObject("PlayerShadow").transform;
		gm.MonsterShadow = new GameObject("MonsterShadow").transform;

		GameObject goblin = Prefab("Goblin", typeof(Equipment), typeof(Animation), typeof(Monster), typeof(Combat));
		Monster m = goblin.GetComponent<Monster>();
		m.name = "Goblin Gauner";
		m.intelligence = m.defense = m.resistance = 10;
		m.strength = strongGoblin ? 60 : 10;
		m.endurance = goblinEndurance;
		m.initiative = strongGoblin ? 20 : 5;
		m.eliteSkillSet = new SkillMin[0];
		Arm(goblin);
		// Instantiate copies the prefab, so the stats set on it above must come first;
		// AdjustByLevel then works on the copy.
		gm.Encounter = Object.Instantiate(goblin.GetComponent<Combat>()) as Encounter;
		monster = gm.Encounter.GetComponent<Monster>();
		monster.AdjustByLevel(1);
		Engine.Frame();
		gm.ShowPreFightMenu();
		Engine.RunSeconds(1f); // the player's idle played out

		ButtonEventCall fight = new GameObject("Kampf").AddComponent<ButtonEventCall>();
		fight.buttonEvent = ButtonEventCall.ButtonEvent.StartCombat;
		fight.ClickMe();
		hud = Object.FindObjectOfType<GUIFightOrganizer>();
	}

	// A skill of the player's first slot, learned well enough never to fail (TryUse), with its buff if given.
	static SkillMin Skill(int manaCost, int magicalPercent, params Type[] buff)
	{
		// Only buff[0] is used; both buff references come from GetComponent, so the kind that was
		// not added stays null.
		SkillMin s = Prefab("PlayerSkills/Feuerball", typeof(SkillMin)).GetComponent<SkillMin>();
		s.mAnimation = "Attack";
		s.mHitSound = "";
		s.mSkillXp = 4;
		s.mManaCost = manaCost;
		s.mMagicalPercent = magicalPercent;
		s.mBuff = new SkillBuff[0];
		if (buff.Length == 0) return s;
		SkillBuff b = Add<SkillBuff>(s.gameObject, "Buff");
		b.gameObject.AddComponent(buff[0]);
		b.mBuffOnRecDmg = b.GetComponent<BuffOnRecDmg>();
		b.mBuffOnTurn = b.GetComponent<BuffOnTurn>();
		b.mBuffIcon = SkillList.BuffIcon.Schild;
		b.mPositive = true;
		b.mDuration = 0; // the whole round
		s.mBuff = new[] { b };
		return s;
	}

	static void Until(Func<bool> done)
	{
		// At most 3000 frames, stopping as soon as done holds; the final assert turns a state
		// never reached into a "not reached" failure instead of an endless loop.
		for (int i = 0; i < 3000 && !done(); i++) Engine.Frame();
		Assert.True(done(), "not reached");
	}

	[Fact]
	public void FightGoesOnUntilTheMonsterDies()
	{
		Setup(10);
		// The player's initiative 10 beats the goblin's 5, so the first drop is the player's blow:
		// 10 HP minus 6 leaves 4.
		Until(() => monster.HPNow < 10);
		// strength 10 against defense 10: 10 - 5, the magic part at least 1
		Assert.Equal(4, monster.HPNow);
		// The pause lets the floating number appear, and it shows the 6 points taken.
		Engine.RunSeconds(0.2f);
		Assert.Contains(Object.FindObjectsOfType<FloatingNumber>(), f => f.mLabel.text == "6");
		Assert.Equal("4", hud.mMonsterLife.mActLife.text);
		Until(() => player.HPNow < 80);
		Assert.Equal(72, player.HPNow); // 10 - 5/2 and 1
		Engine.Frame();
		Assert.Equal("72", hud.transform.Find("PlayerLife").GetComponent<BarLifeLabels>().mActLife.text);

		// The next 6-point blow takes the goblin from 4 past zero; by the time Die plays, the 30
		// XP are already granted.
		Until(() => monster.animation.IsPlaying("Die"));
		Assert.True(monster.GetComponent<StayDead>());
		Assert.Equal(30, player.PlayerXP);
		Until(() => gm.PostfightIsActive());
		Assert.Equal(UIPostfightState.PostFightState.AfterBattle, gm.PostFightState.state);
		Assert.False(gm.Encounter.GetComponent<Combat>().GetCombatRound());
		// Sixty frames let AnimatedXP fill its label and bar: 30 XP show as "+ 30" and as a slider
		// value of 0.3, compared to three decimals.
		Engine.RunFrames(60);
		AnimatedXP xp = Object.FindObjectOfType<AnimatedXP>();
		Assert.Equal("+ 30", xp.xplabel.text);
		Assert.Equal(0.3f, xp.mXPBar.mSlider.value, 3);
		AssertNoErrors();
	}

	[Theory]
	[InlineData(20, 30, 50 - 20)] // strength 10 and 200% of intelligence 10, each less half of defense/resistance 10
	[InlineData(60, 50, 50 - 6)] // too dear: the autoHit instead, mana kept
	public void SkillCostsManaOrFails(int cost, int manaLeft, int goblinHp)
	{
		Setup(50, Skill(cost, 200));
		Until(() => monster.HPNow < 50);
		Assert.Equal(goblinHp, monster.HPNow);
		Assert.Equal(manaLeft, player.ManaNow);
		Engine.RunSeconds(0.4f);
		// The message is expected exactly when the cost is above the player's 50 mana, as in the
		// second row, where the autoHit's 6 lands instead.
		Assert.Equal(cost > 50, Object.FindObjectsOfType<FloatingNumber>().Any(f => f.mLabel.text == "not enough astral energy"));
		AssertNoErrors();
	}

	[Theory]
	[InlineData(null, 80 - 6 * 8, 50 - 6 * 6)]
	[InlineData(typeof(BuffOnRecDmg), 80 - 6 * 3, 50 - 6 * 6)] // the goblin's blows halved: 5 - 2, and 1
	[InlineData(typeof(BuffOnTurn), 80 - 6 * 8, 50 - 6 * 6 - 6)] // at the round's end: its intelligence as magic, 10 - 5, and 1
	public void SixTurnsEndInThePrefightMenu(Type buff, int playerHp, int goblinHp)
	{
		// Cost 0 and magic 0 make the skill a plain blow that spends no mana, so the mana bar
		// still reads 50 at the end.
		SkillMin skill = buff == null ? Skill(0, 0) : Skill(0, 0, buff);
		if (buff == typeof(BuffOnRecDmg)) skill.mBuff[0].GetComponent<BuffOnRecDmg>().mPhyDmgRedPercent = 50;
		if (buff == typeof(BuffOnTurn))
		{
			// Made negative, the BuffOnTurn sits on the goblin, which is why its slot is looked
			// for among the monster's buffs.
			skill.mBuff[0].mPositive = false;
			skill.mBuff[0].GetComponent<BuffOnTurn>().mDamagePerCent = 100;
			skill.mBuff[0].GetComponent<BuffOnTurn>().mReturnHealthStorage = false;
		}
		Setup(50, skill);
		Until(() => player.HPNow < 80); // the goblin's turn: the player's skill and its buff are through
		if (buff != null)
		{
			UISprite slot = (buff == typeof(BuffOnTurn) ? hud.mMonsterBuffs : hud.mPlayerBuffs)[0];
			Assert.True(slot.gameObject.activeSelf);
			slot.SendMessage("OnClick");
			Assert.True(hud.mTooltip.activeSelf);
		}
		// After six exchanges without a buff the player has 80 - 48 = 32 HP and the goblin 50 - 36
		// = 14, and the fight is back in the assignSkills phase.
		Until(() => gm.PrefightIsActive());
		Engine.Frame();
		Assert.Equal("50", Object.FindObjectOfType<BarManaLabels>().mActLife.text);
		Assert.Equal(playerHp, player.HPNow);
		Assert.Equal(goblinHp, monster.HPNow);
		// The expected text differs from the name given in Setup, so this checks how the game
		// names a level 1 goblin.
		Assert.Equal("Level 1 Goblin Thief", gm.PrefightMenu.transform.Find("Camera/Anchor/Prefight/Monster/MonsterName").GetComponent<UILabel>().text);
		Assert.Equal(Combat.CombatPhase.assignSkills, gm.Encounter.GetComponent<Combat>().combatPhase);
		AssertNoErrors();
	}

	[Fact]
	public void GoblinsVampireBlowHealsHalfOfWhatThePlayerLost()
	{
		Setup(50);
		// Set on the fighting copy before its first blow, since the player acts first: the player
		// loses 8, half of it heals the goblin, 50 - 6 + 4 = 48.
		monster.autoHit.mVampirePercent = 50;
		Until(() => player.HPNow < 80);
		Assert.Equal(72, player.HPNow);
		Assert.Equal(50 - 6 + 8 / 2, monster.HPNow);
		AssertNoErrors();
	}

	[Fact]
	public void MeleeCounterStrikesBackInsteadOfFlinching()
	{
		SkillMin skill = Skill(0, 0, typeof(BuffOnRecDmg));
		skill.mBuff[0].GetComponent<BuffOnRecDmg>().mMeleeCounter = true;
		Setup(50, skill);
		Until(() => player.HPNow < 80);
		// The short wait lets the counter start; the player plays Konter, and neither hit sound
		// runs, so there is no flinch.
		Engine.RunSeconds(0.1f);
		Assert.Equal(50 - 6 - 6, monster.HPNow); // the player's blow, then his counter with the autoHit
		Assert.True(player.animation.IsPlaying("Konter"));
		Assert.False(player.GetFX().Hit().IsPlaying() || player.GetFX().Hit2().IsPlaying());
		AssertNoErrors();
	}

	// the player's buff reflects the goblin's magic blow, 10 as strength: 10 - 5, and 1; cursed, the goblin takes more with
	// each blow after the first: its intelligence as magic or the blow's strength again, 10 - 5, and 1
	[Theory]
	[InlineData("mReflectMagicDamage", true, 100 - 6 * 6 - 6 * 6)]
	[InlineData("mReturnMagicDmgPercent", false, 100 - 6 * 6 - 5 * 6)]
	[InlineData("mReturnPhysDmgPercent", false, 100 - 6 * 6 - 5 * 6)]
	public void BuffOnReceivedDamageStrikesWithItsOwnKind(string field, bool onPlayer, int goblinHp)
	{
		SkillMin skill = Skill(0, 0, typeof(BuffOnRecDmg));
		skill.mBuff[0].mPositive = onPlayer;
		BuffOnRecDmg buff = skill.mBuff[0].GetComponent<BuffOnRecDmg>();
		System.Reflection.FieldInfo f = typeof(BuffOnRecDmg).GetField(field);
		// The named field gets true if it is a bool, else the boxed int 100; mReflectPercent 100
		// holds for every row.
		f.SetValue(buff, f.FieldType == typeof(bool) ? (object)true : 100);
		buff.mReflectPercent = 100;
		Setup(100, skill);
		// The goblin's autoHit becomes a purely magical blow, on the fighting copy, before the
		// goblin first strikes.
		monster.autoHit.mSkillType[0] = SkillList.SkillType.magic;
		monster.autoHit.mPhysicalPercent = 0;
		monster.autoHit.mMagicalPercent = 100;
		Until(() => gm.PrefightIsActive());
		// The reflect row ends at 100 - 36 - 36 = 28 and the two return rows at 100 - 36 - 30 =
		// 34.
		Assert.Equal(goblinHp, monster.HPNow);
		AssertNoErrors();
	}

	[Fact]
	public void DebugButtonsHealAndKill()
	{
		Setup(50);
		Until(() => monster.HPNow < 50);
		// The four keys are held for one frame and released before any button is clicked.
		Input.held.UnionWith(new[] { KeyCode.E, KeyCode.D, KeyCode.B, KeyCode.G });
		Engine.Frame();
		Input.held.Clear();
		GUILayout.click = 1; // buttons: Heal player, Heal monster, Kill player, Kill monster
		Engine.Frame();
		// Index 1 heals the goblin back to 50; index 3 leaves it at 1 HP, and the fight still runs
		// on to the postfight menu.
		Assert.Equal(50, monster.HPNow);
		GUILayout.click = 3;
		Engine.Frame();
		Assert.Equal(1, monster.HPNow);
		Until(() => gm.PostfightIsActive());
		AssertNoErrors();
	}

	[Fact]
	public void PlayerDiesIntoTheDeathMenuAndGetsBackUp()
	{
		Setup(50, null, true);
		GameObject tut = new GameObject("Tutorial");
		// A tutorial loader with its updates is linked to gm and to the LoadManager before the
		// player dies.
		Set(tut.AddComponent<TutorialLoader>(), "tutUpdates", tut.AddComponent<TutorialUpdates>());
		tut.GetComponent<TutorialUpdates>().manager = gm;
		LoadManager.Instance.TutLoader = tut.GetComponent<TutorialLoader>();
		Until(() => player.HPNow < 80);
		Assert.Equal(80 - 58, player.HPNow); // the faster goblin strikes first: 60 - 5/2 and 1
		Assert.Equal(50, monster.HPNow);
		Until(() => player.GetComponent<StayDead>());
		Until(() => GameObject.Find("GUI Death(Clone)"));
		// After dying the player has no XP and FirstDeathDialog is set to show; once StayDead is
		// removed, the player is back in Idle.
		Assert.Equal(0, player.PlayerXP);
		Assert.Equal("show", gm.Globals.GetGlobal("FirstDeathDialog"));
		Until(() => !player.GetComponent<StayDead>());
		Engine.Frame();
		Assert.True(player.animation.IsPlaying("Idle"));
		AssertNoErrors();
	}
}
