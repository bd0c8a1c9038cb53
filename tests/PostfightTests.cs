/*
 * Runs the end of a fight on the game's own GameManager in the test engine. PostfightPrefab and
 * AchievementsPrefab register the menus the game loads from Resources, MonsterPrefab builds the
 * encounters, and Setup starts the one-area dungeon "Wald" up to the first monster's prefight
 * menu. Each test then taps ButtonEventCall events through the local Tap and reads the active menu
 * through Menu. The checks cover victory experience and the level-up popup, taking or dismissing
 * loot, an achievement's one-time reward and the achievement list's progress, and each test ends
 * with no logged error.
 */
using System;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using BE = ButtonEventCall.ButtonEvent;

public class PostfightTests : GameTest
{
	/// <summary>
	/// Only Setup assigns gm and player. Every test calls Setup first, so both are null until then.
	/// </summary>
	GameManager gm;
	Player player;


	// A popup as the menus hold it: inactive, its surface, title and button text, its worker.
	static T Popup<T>(GameObject parent, PopupWorkerBase worker) where T : GuiPopupBase
	{
		// The child is made inactive before the popup component is added. The popup's Awake
		// therefore cannot run before surface, worker, title and button text are assigned below.
		GameObject go = Child(parent, typeof(T).Name);
		go.SetActive(false);
		T p = go.AddComponent<T>();
		p.surface = Child(go, "Surface").transform;
		p.worker = worker;
		p.title = Add<UILabel>(go, "Title");
		p.buttonText = Add<UILabel>(go, "ButtonText");
		return p;
	}

	// "GUI Postfight", saved inactive: level-up popup with its accept button, the loot with its showcase, take and dismiss.
	static void PostfightPrefab()
	{
		// Prefab leaves the object active. Turning it off here keeps the registered prefab
		// inactive, so every instance made from it starts inactive with all references already
		// wired.
		GameObject root = Prefab("GUI Postfight", typeof(UIRoot), typeof(PostfightLoader), typeof(UIPostfightState), typeof(LevelUpWorker));
		root.SetActive(false);
		// myUIRoot is not public on PostfightLoader, so it is set by reflection, as GameTest.Menu
		// does for loaders.
		Set(root.GetComponent<PostfightLoader>(), "myUIRoot", root.GetComponent<UIRoot>());
		LevelUpWorker worker = root.GetComponent<LevelUpWorker>();
		// The worker and its popup point at each other: worker.popup is the popup, and Popup sets
		// popup.worker to this worker.
		GuiLevelUpPopup up = worker.popup = Popup<GuiLevelUpPopup>(root, worker);
		up.aDesc = Add<UILabel>(up.gameObject, "Desc");
		up.ap = Add<UILabel>(up.gameObject, "AP");
		// The victory test finds this AcceptLevelUp with GetComponentInChildren and sends it
		// OnClick.
		Add<AcceptLevelUp>(up.gameObject, "Accept").popup = up;
		LootManager loot = Add<LootManager>(root, "Loot");
		InvShowcase show = loot.mShowcase = Add<InvShowcase>(loot.gameObject, "Showcase");
		show.mIcon = Add<UISprite>(show.gameObject, "Icon");
		show.mForeground = Add<UISprite>(show.gameObject, "Foreground");
		show.mItemBG = Add<UISprite>(show.gameObject, "ItemBG");
		show.mGoldValue = Add<UILabel>(show.gameObject, "Value");
		show.mItemLevel = Add<UILabel>(show.gameObject, "Level");
		// One button per loot choice. Each is named after its event so the loot test can Find it
		// by e.ToString(), and mSource points both buttons at the LootManager's object.
		foreach (BE e in new[] { BE.EndEncounterPick, BE.EndEncounterDismiss })
		{
			ButtonEventCall b = Add<ButtonEventCall>(root, e.ToString());
			b.buttonEvent = e;
			b.mSource = loot.gameObject;
		}
	}

	// "GUI Achievements": a grid with GuiAchievementFactory and its entry prefab.
	static void AchievementsPrefab()
	{
		GameObject root = Prefab("GUI Achievements", typeof(UIRoot));
		root.SetActive(false);
		// The entry is its own Resources prefab under "AchievementEntry". The factory's prefab
		// field holds that entry's GuiAchievementEntry component.
		GameObject entry = Prefab("AchievementEntry", typeof(GuiAchievementEntry));
		GuiAchievementEntry e = entry.GetComponent<GuiAchievementEntry>();
		e.title = Add<UILabel>(entry, "Title");
		e.desc = Add<UILabel>(entry, "Desc");
		e.progress = Add<UILabel>(entry, "Progress");
		e.slider = Add<UISlider>(entry, "Slider");
		e.xp = Add<UILabel>(entry, "XP");
		e.diamonds = Add<UILabel>(entry, "Diamonds");
		// The list test counts the GuiAchievementEntry objects under the active menu, so the
		// factory must sit inside this root's grid.
		Add<UIGrid>(root, "Grid").gameObject.AddComponent<GuiAchievementFactory>().prefab = e;
	}

	// An encounter as an area lists it: the monster (stats 10, Idle/Die clips, autoHit in every slot as
	// Combat.CompleteTheSet leaves them) on the Encounter's object.
	static Encounter MonsterPrefab(string name, Type type)
	{
		// type is Monster or Boss. The cast on the next line needs it to be Monster or derived
		// from it, or the cast throws.
		GameObject go = Prefab(name, typeof(Equipment), typeof(Animation), type, typeof(Encounter));
		Monster m = (Monster)go.GetComponent(type);
		m.name = name;
		m.strength = m.endurance = m.intelligence = m.defense = m.resistance = m.initiative = 10;
		// The elite set is empty, and all six skill slots hold the same autoHit.
		m.eliteSkillSet = new SkillMin[0];
		m.autoHit = Add<SkillMin>(go, "Attack");
		m.autoHit.mAnimation = "Attack";
		m.autoHit.mHitSound = "";
		m.SkillSet = new[] { m.autoHit, m.autoHit, m.autoHit, m.autoHit, m.autoHit, m.autoHit };
		foreach (string clip in new[] { "Idle", "Die" })
			go.GetComponent<Animation>().AddClip(new AnimationClip { name = clip, length = 1f }, clip);
		// fighterTwo ties the Encounter to the monster on the same object, and the Encounter is
		// what the area lists.
		go.GetComponent<Encounter>().fighterTwo = m;
		return go.GetComponent<Encounter>();
	}

	// GameManager, player and the dungeon "Wald" (one area: a level 3 monster, then the boss), started up to the
	// first encounter's prefight menu.
	void Setup(string monster = "Moskito", params Achievement[] achievements)
	{
		PostfightPrefab();
		AchievementsPrefab();
		gm = BuildGameManager(achievements);
		player = BuildPlayer();
		// The minimum and maximum monster levels are both 3. The victory test uses
		// GetXpForVictory(3) and the loot test uses LootGold(3) because of this.
		DungeonArea area = Prefab("Areas/Wald1", typeof(DungeonArea)).GetComponent<DungeonArea>();
		Set(area, "minMonsterLevel", 3);
		Set(area, "maxMonsterLevel", 3);
		// The order is the named monster first, then the Boss.
		Set(area, "encounters", new[] { MonsterPrefab(monster, typeof(Monster)), MonsterPrefab("Boss", typeof(Boss)) });
		GameObject d = Prefab("NewDungeons/Wald", typeof(NewDungeon));
		NewDungeon nd = d.GetComponent<NewDungeon>();
		nd.DungeonName = "Wald";
		// Each of the three music fields gets its own AudioSource on the dungeon object.
		foreach (string song in new[] { "dungeonSong", "subBossTheme", "finalBossTheme" }) Set(nd, song, d.AddComponent<AudioSource>());
		Set(nd, "dungeonAreas", new[] { "Wald1" });
		Set(nd, "scenarios", new[] { Prefab("Scenario") });
		gm.StartDungeon("Wald", true);
		// Ten frames let the dungeon reach its first encounter. The assert then checks that the
		// encounter is the monster named by the caller.
		Engine.RunFrames(10);
		Assert.Equal(monster, gm.Encounter.name);
	}

	/// <summary>
	/// With one argument, C# picks this instance overload over the static GameTest.Tap, because an
	/// applicable method of the derived class wins. Unlike GameTest.Tap, it never assigns
	/// affectedValue.
	/// </summary>
	void Tap(BE e)
	{
		ButtonEventCall b = new GameObject("Button").AddComponent<ButtonEventCall>();
		b.buttonEvent = e;
		b.SendMessage("OnClick");
	}

	/// <summary>
	/// GameManager's activeMenu is read by reflection. Get looks only at the runtime type's own
	/// fields, unlike Set, which also walks base classes.
	/// </summary>
	UIRoot Menu() { return Get<UIRoot>(gm, "activeMenu"); }

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void VictoryGivesXpAndLevelUpHealsOnAccept(bool levelUp)
	{
		Setup();
		RunToEnd(gm, "ShowCombatHUD");
		Monster monster = gm.Encounter.GetComponent<Monster>();
		// All six player slots are filled with autoHit, matching the monster's setup.
		for (int i = 0; i < 6; i++) player.SkillSet[i] = player.autoHit;
		monster.SetOpponent(player);
		PlayerGlobalInfo info = gm.GetComponent<PlayerGlobalInfo>();
		int gain = info.GetXpForVictory(3), need = info.NeededXpForLevel(1), ap = player.adventurePoints;
		// On level-up, experience starts at need - gain + 7, so the victory lifts it to need + 7.
		// The asserts expect 7 left at level 2. For example, with need 100 and gain 30, the start
		// is 77, then 107, then 7.
		player.experiencePoints = levelUp ? need - gain + 7 : 0;
		// Low HP and zero mana make the heal on accepting the level-up visible.
		player.HPNow = 5;
		player.ManaNow = 0;
		CombatRound round = new GameObject("CombatRound").AddComponent<CombatRound>();
		// The round is disabled so its own Update does not run. CheckForDeath is called directly
		// on the monster at 0 HP.
		round.enabled = false;
		round.Fighters = new Combatant[] { player, monster };
		monster.HPNow = 0;
		round.CheckForDeath(monster);
		int xp = levelUp ? 7 : gain, level = levelUp ? 2 : 1;
		Assert.Equal(xp, player.experiencePoints);
		// GameManager.Profile is 0, set by the GameTest constructor, so the saved keys start with
		// "Profile0".
		Assert.Equal(xp, PlayerPrefs.GetInt("Profile0PlayerExperience"));
		Assert.Equal(level, player.level);
		Assert.Equal(ap + (levelUp ? 10 : 0), player.adventurePoints);

		// The postfight state is set to AfterBattle before DoPostFightGUI is tapped.
		gm.PostFightState.state = UIPostfightState.PostFightState.AfterBattle;
		Tap(BE.DoPostFightGUI);
		Engine.Frame();
		GuiLevelUpPopup popup = Menu().GetComponent<LevelUpWorker>().popup;
		// The popup is shown only when a level was gained, while the victory count is saved either
		// way.
		Assert.Equal(levelUp, popup.gameObject.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Profile0PlayerVictories"));
		if (levelUp)
		{
			Assert.Equal("+10", popup.ap.text);
			Assert.Equal(2, PlayerPrefs.GetInt("Profile0CharacterLevel"));
			// Accepting must fill HP and mana to their maximums and close the popup. The worker on
			// gm.PostfightMenu must then report no active popup.
			popup.GetComponentInChildren<AcceptLevelUp>().SendMessage("OnClick");
			Assert.Equal(player.GetMaxHP(), player.HPNow);
			Assert.Equal(player.totalManaPoints(), player.ManaNow);
			Assert.False(popup.gameObject.activeSelf);
			Assert.False(gm.PostfightMenu.GetComponent<LevelUpWorker>().PopupIsActive());
		}
		AssertNoErrors();
	}

	// kind: 0 gold, 1 diamond, 2 gear
	[Theory]
	[InlineData(BE.EndEncounterPick, 0)]
	[InlineData(BE.EndEncounterPick, 1)]
	[InlineData(BE.EndEncounterPick, 2)]
	[InlineData(BE.EndEncounterDismiss, 2)]
	public void LootIsTakenOrDismissedThenTheDungeonGoesOn(BE e, int kind)
	{
		Setup();
		LootDetails details = gm.GetComponent<LootDetails>();
		// Gold and diamond chances of 100 or 0 force the loot kind. With both at 0 (kind 2), the
		// showcase must hold Gear.
		details.mDiamondChance = kind == 1 ? 100 : 0;
		details.mGoldChance = kind == 0 ? 100 : 0;
		int gold = player.Gold, diamonds = player.Diamond;
		Encounter first = gm.Encounter;
		Tap(BE.DoPostFightGUI);
		Transform menu = Menu().transform;
		// The showcase's item is read before the button is clicked, since picking or dismissing
		// may move or remove it.
		Item loot = menu.Find("Loot").GetComponent<LootManager>().mShowcase.Item;
		Assert.Equal(kind == 2, loot is Gear);
		menu.Find(e.ToString()).SendMessage("OnClick");
		Engine.RunFrames(10);

		bool pick = e == BE.EndEncounterPick;
		// Gold grows only when gold is picked, by LootGold(3) truncated to int. The area's level
		// is 3.
		Assert.Equal(gold + (pick && kind == 0 ? (int)gm.GoldStats.LootGold(3) : 0), player.Gold);
		// GetInt is given a default of 100, and the saved value must equal the player's current
		// gold.
		Assert.Equal(player.Gold, PlayerPrefs.GetInt("Profile0PlayerGold", 100));
		Assert.Equal(diamonds + (pick && kind == 1 ? 1 : 0), player.Diamond);
		// A picked gear item must end up under the player's mInventory with pending set. In every
		// other case the expression must be false.
		Assert.Equal(pick && kind == 2, loot != null && loot.transform.parent == player.mInventory && loot.pending);
		Assert.True(first == null);
		Assert.Equal("Moskito", gm.Encounter.name);
		// The dungeon has moved on: progression is 2 and the new encounter is again named
		// "Moskito".
		Assert.Equal(2, gm.NewDungeon.PlayerProgression);
		AssertNoErrors();
	}

	[Fact]
	public void AchievementReachedByAVictoryIsRewardedOnce()
	{
		// With maxValue 1, the first victory completes "10_Wins". The rewards are 5 XP, 40 gold
		// and 2 diamonds.
		Setup("Moskito", new Achievement { id = "10_Wins", maxValue = 1, giveXP = 5, giveGold = 40, giveDiamond = 2,
			title = AchievementLoca.LocaEntries.Achievement_10_Wins_Title, descr = AchievementLoca.LocaEntries.Achievement_10_Wins_Desc });
		// The menu with PopupEventWorker and the achievement popup is built inactive and activated
		// only after every field is set.
		GameObject menu = new GameObject("Menu");
		menu.SetActive(false);
		PopupEventWorker worker = menu.AddComponent<PopupEventWorker>();
		GuiAchievementPopup popup = worker.prefAchievement = Popup<GuiAchievementPopup>(menu, worker);
		popup.aTitle = Add<UILabel>(popup.gameObject, "ATitle");
		popup.aDesc = Add<UILabel>(popup.gameObject, "ADesc");
		popup.xp = Add<UILabel>(popup.gameObject, "XP");
		popup.diamonds = Add<UILabel>(popup.gameObject, "Diamonds");
		Add<AcceptAchievement>(popup.gameObject, "Accept").popup = popup;
		menu.SetActive(true);

		Tap(BE.DoPostFightGUI);
		Engine.RunFrames(2);
		Assert.True(popup.gameObject.activeSelf);
		Assert.Equal(popup.GetComponent<AchievementLoca>().Localize(AchievementLoca.LocaEntries.Achievement_10_Wins_Title), popup.aTitle.text);
		Assert.Equal("5", popup.xp.text);
		Assert.Equal("2", popup.diamonds.text);
		// Gold, diamonds and XP are read once the popup is showing, so the deltas asserted below
		// come from accepting it.
		int gold = player.Gold, diamonds = player.Diamond, xp = player.experiencePoints;
		popup.GetComponentInChildren<AcceptAchievement>().SendMessage("OnClick");
		// A further win after accepting must neither reopen the popup nor queue another event.
		gm.Achievements.IncrWins();
		Engine.RunFrames(2);
		Assert.False(popup.gameObject.activeSelf);
		Assert.Empty(gm.PopupEventList);
		Assert.Equal(gold + 40, player.Gold);
		Assert.Equal(diamonds + 2, player.Diamond);
		Assert.Equal(xp + 5, player.experiencePoints);
		AssertNoErrors();
	}

	[Fact]
	public void AchievementListShowsEachProgress()
	{
		// "3_Moskitos" needs 3 and "10_Wins" needs 1, so one victory completes only the second.
		// The asserts expect the completed entry first.
		Setup("Moskito", new Achievement { id = "3_Moskitos", maxValue = 3 }, new Achievement { id = "10_Wins", maxValue = 1 });
		Tap(BE.DoPostFightGUI);
		gm.Saver.SavePlayer();
		Tap(BE.OpenAchievements);
		Engine.RunFrames(3);
		GuiAchievementEntry[] entries = Menu().GetComponentsInChildren<GuiAchievementEntry>();
		Assert.Equal(2, entries.Length);
		Assert.Equal(entries[0].GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.AchievementAccomplished), entries[0].progress.text);
		Assert.False(entries[0].slider.gameObject.activeSelf);
		Assert.Equal("1/3", entries[1].progress.text);
		// The slider must show one third, compared to 3 decimal places.
		Assert.Equal(1f / 3, entries[1].slider.value, 3);
		AssertNoErrors();
	}
}
