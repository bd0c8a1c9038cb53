/*
 * Tests choosing, running, dying in and leaving a dungeon through GameManager and the saved
 * PlayerPrefs keys. Dungeon and the menu prefabs are registered first, then Setup builds the game
 * manager and a player of the given level. Setup fills every SequentialEventManager property of
 * GameManager with an empty, inactive dialog, so the tests can check which dialogs a step
 * activated. After StartDungeon, each test waits 30 frames and then drives encounters and menus
 * through GameManager calls or button messages.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class DungeonTests : GameTest
{
	GameManager gm;
	Player player;

	/// <summary>
	/// Set before ShowPostfightMenu so that the menu ends the fight as a finished battle.
	/// </summary>
	const UIPostfightState.PostFightState AfterBattle = UIPostfightState.PostFightState.AfterBattle;

	// GameManager (postfight menu with its level-up popup, the dialogs DialogLoader fills, the TutorialLoader), player
	void Setup(int level, params Achievement[] achievements)
	{
		GameObject post = Prefab("GUI Postfight", typeof(UIRoot), typeof(PostfightLoader), typeof(UIPostfightState), typeof(LevelUpWorker));
		Set(post.GetComponent<PostfightLoader>(), "myUIRoot", post.GetComponent<UIRoot>());
		GameObject levelUp = Child(post, "LevelUp");
		levelUp.SetActive(false);
		post.GetComponent<LevelUpWorker>().popup = levelUp.AddComponent<GuiLevelUpPopup>();
		gm = BuildGameManager(achievements);
		player = BuildPlayer(Player.Race.Mensch, level);
		// Each dialog is named after its property and has no events.
		foreach (PropertyInfo p in typeof(GameManager).GetProperties())
			if (p.PropertyType == typeof(SequentialEventManager) && p.CanRead)
			{
				GameObject dialog = new GameObject(p.Name);
				dialog.SetActive(false);
				dialog.AddComponent<SequentialEventManager>().sEvent = new SequentialEvent[0];
				p.SetValue(gm, dialog.GetComponent<SequentialEventManager>());
			}
		GameObject tut = new GameObject("TutorialLoader");
		// Kept inactive while its fields are set, so Unity delays its Awake and OnEnable.
		tut.SetActive(false);
		Set(tut.AddComponent<TutorialLoader>(), "tutUpdates", tut.AddComponent<TutorialUpdates>());
		tut.GetComponent<TutorialUpdates>().manager = gm;
		LoadManager.Instance.TutLoader = tut.GetComponent<TutorialLoader>();
	}

	// "NewDungeons/<name>" with one area "Areas/<name>1": a mosquito and the boss, both "Monsters/<name>"
	static void Dungeon(string name)
	{
		DungeonArea area = Prefab("Areas/" + name + "1", typeof(DungeonArea)).GetComponent<DungeonArea>();
		// Monster levels in this area range from 1 to 3.
		Set(area, "minMonsterLevel", 1);
		Set(area, "maxMonsterLevel", 3);
		// The mosquito comes first and the boss last; RunGoesThroughTheAreaToTheBossAndVictory
		// meets nine mosquitoes before the boss.
		Set(area, "encounters", new[] { Mob("Moskito", typeof(Monster)), Mob("Goblin Koenig", typeof(Boss)) });
		GameObject go = Prefab("NewDungeons/" + name, typeof(NewDungeon), typeof(AudioSource), typeof(AudioSource), typeof(AudioSource));
		NewDungeon dungeon = go.GetComponent<NewDungeon>();
		// The three AudioSources are taken in order for the normal, sub-boss and final boss songs.
		AudioSource[] songs = go.GetComponents<AudioSource>();
		Set(dungeon, "dungeonName", name);
		Set(dungeon, "dungeonAreas", new[] { name + "1" });
		Set(dungeon, "scenarios", new[] { Prefab("Scenario") });
		Set(dungeon, "dungeonSong", songs[0]);
		Set(dungeon, "subBossTheme", songs[1]);
		Set(dungeon, "finalBossTheme", songs[2]);
	}

	static Encounter Mob(string name, Type kind)
	{
		GameObject go = Prefab("Monsters/" + name, typeof(Equipment), typeof(Animation), kind, typeof(Encounter));
		go.GetComponent<Animation>().AddClip(new AnimationClip { name = "Idle", length = 1f }, "Idle");
		// Looked up as Monster for both kinds, so the Boss component must also be a Monster.
		Monster monster = go.GetComponent<Monster>();
		monster.name = name;
		monster.level = 3;
		monster.endurance = 10;
		monster.eliteSkillSet = new SkillMin[0];
		// The encounter's opponent is the monster on the same object.
		go.GetComponent<Encounter>().fighterTwo = monster;
		return go.GetComponent<Encounter>();
	}

	// a helmet picked up in this dungeon
	Armor Loot()
	{
		Armor loot = Child(player.mInventory.gameObject, "Kappe").AddComponent<Armor>();
		loot.mItemType = GuiList.ItemType.head;
		// Pending loot is what death can take; a retreat clears the flag.
		loot.pending = true;
		return loot;
	}

	// a component whose label and sprite fields point at widgets on children, as the menu prefabs hold them
	static T Widgets<T>(GameObject go) where T : Component
	{
		T c = go.AddComponent<T>();
		// Each public field of label, sprite or IlluminatedLabel type gets a child named after the
		// field, with that component on it.
		foreach (FieldInfo f in typeof(T).GetFields())
			if (f.FieldType == typeof(UILabel) || f.FieldType == typeof(UISprite) || f.FieldType == typeof(IlluminatedLabel))
			{
				GameObject w = Child(go, f.Name);
				// An IlluminatedLabel gets a UILabel on the same object first and an empty glow
				// list afterwards.
				if (f.FieldType == typeof(IlluminatedLabel)) w.AddComponent<UILabel>();
				f.SetValue(c, w.AddComponent(f.FieldType));
				if (f.FieldType == typeof(IlluminatedLabel)) w.GetComponent<IlluminatedLabel>().mGlow = new UILabel[0];
			}
		return c;
	}

	[Theory]
	[InlineData(1, GuiList.Dungeon.wood, 30, 0, "Wald")]
	[InlineData(6, GuiList.Dungeon.cave, 500, 500, null)]
	[InlineData(7, GuiList.Dungeon.cave, 500, 400, "Hoehle")]
	[InlineData(19, GuiList.Dungeon.tower, 500, 500, null)]
	[InlineData(20, GuiList.Dungeon.tower, 500, 300, "Verlies")]
	public void ChoiceNeedsTheLevelAndCostsGold(int level, GuiList.Dungeon dungeon, int gold, int left, string started)
	{
		GameObject menu = Prefab("NewDungeonChoice", typeof(UIRoot), typeof(GUILoca));
		UIDungeonChoice choice = Widgets<UIDungeonChoice>(menu);
		choice.mGUILoca = menu.GetComponent<GUILoca>();
		choice.mMapChoiceGoButton = Widgets<UIMapChoiceGoButton>(Child(menu, "Go"));
		choice.mMapChoiceGoButton.mDungeonChoice = choice;
		choice.popup = Widgets<NotEnoughLevelPopup>(Child(menu, "Popup"));
		choice.popup.gameObject.SetActive(false);
		// A dungeon prefab is registered even in the refused cases, so only the level check can
		// stop the start.
		Dungeon(started ?? "Wald");
		Setup(level);
		player.Gold = gold;

		gm.ShowDungeonMenu();
		// Found again because the menu shown is a copy, not the prefab set up above.
		choice = Object.FindObjectOfType<UIDungeonChoice>();
		choice.ChooseDungeon(dungeon);
		choice.mMapChoiceGoButton.SendMessage("OnClick");

		Assert.Equal(left, player.Gold);
		// The last chosen dungeon is saved even when the choice is refused.
		Assert.Equal((int)dungeon, PlayerPrefs.GetInt("Profile0LastDungeon"));
		Assert.Equal(started, PlayerPrefs.HasKey("Profile0ActiveDungeon") ? PlayerPrefs.GetString("Profile0ActiveDungeon") : null);
		Assert.Equal(started, gm.NewDungeon == null ? null : gm.NewDungeon.DungeonName);
		Assert.Equal(started == null, choice.popup.gameObject.activeSelf);
		AssertNoErrors();
	}

	[Fact]
	public void RunGoesThroughTheAreaToTheBossAndVictory()
	{
		Dungeon("Wald");
		Prefab("GUI Settings", typeof(UIRoot));
		Setup(1);
		gm.StartDungeon("Wald", true);
		Engine.RunFrames(30);
		// the settings opened in the dungeon return to it
		Tap(ButtonEventCall.ButtonEvent.OpenSettings);
		Engine.Frame();
		Tap(ButtonEventCall.ButtonEvent.GoPrevBeforeSettings);
		// UnityEngine.Object converts to true, so the dungeon survived the trip to the settings.
		Assert.True(gm.NewDungeon);
		for (int progress = 1; progress < 10; progress++)
		{
			Assert.Equal("Moskito", gm.Encounter.gameObject.name);
			Assert.Equal(progress, PlayerPrefs.GetInt("Profile0ActiveDungeonProgress"));
			Assert.True(gm.PrefightIsActive());
			// Each win moves one step on; after the ninth, progress 10 brings the boss.
			gm.EndEncounter(true);
			Engine.RunFrames(30);
		}
		Assert.True(gm.Encounter.fighterTwo.IsThisBoss());
		Assert.Equal(10, PlayerPrefs.GetInt("Profile0ActiveDungeonAreaProgress"));
		Assert.Equal(10, PlayerPrefs.GetInt("Profile0TopWoodLevel"));
		// The dialogs for steps 5 and 10 were both activated on the way.
		Assert.True(gm.DungeonForest5Dialog.gameObject.activeSelf && gm.DungeonForest10Dialog.gameObject.activeSelf);

		gm.PostFightState.state = AfterBattle;
		// The boss win goes through the postfight menu before the encounter ends.
		gm.ShowPostfightMenu();
		gm.EndEncounter(true);
		Engine.Frame();

		Assert.Equal(1, PlayerPrefs.GetInt("Profile0WoodBossFinished"));
		Assert.Equal(1, PlayerPrefs.GetInt("Profile0Dungeon1Win"));
		Assert.True(gm.FirstBossDownDialog.gameObject.activeSelf && gm.DungeonForest30BossDownDialog.gameObject.activeSelf);
		Assert.Equal(1, player.mDefeatedBosses);
		Assert.True(gm.PlayerVictorious);
		AssertNoErrors();
	}

	[Fact]
	public void MosquitoKillCountsOnce()
	{
		Dungeon("Wald");
		Setup(1, new Achievement { id = "3_Moskitos", maxValue = 3 });
		gm.StartDungeon("Wald", true);
		Engine.RunFrames(30);

		gm.PostFightState.state = AfterBattle;
		gm.ShowPostfightMenu();
		// Writes the counter so it can be read from PlayerPrefs; one kill counts 1 of 3.
		AchievementManager.Instance().SaveAchievements();

		Assert.Equal(1, PlayerPrefs.GetInt("Profile0Achievement3_Moskitos"));
		AssertNoErrors();
	}

	[Theory]
	[InlineData(false, 0, GUILoca.GuiContent.ItemsLost)]
	[InlineData(true, 1, GUILoca.GuiContent.ItemsSecured)]
	public void DeathLosesPendingLootUnlessInsured(bool insured, int kept, GUILoca.GuiContent desc)
	{
		GameObject menu = Prefab("GUI Death", typeof(UIRoot));
		Widgets<UIDungeonEndButton>(menu);
		Widgets<UIDisplayStats>(menu);
		GameObject grid = Child(menu, "Grid");
		grid.AddComponent<UIGrid>();
		grid.AddComponent<UIResetPos>();
		// The end menu lists kept items through this organizer and its showcase.
		Child(grid, "Items").AddComponent<InvOrganizerEnd>().mPShowcase = Widgets<InvShowcase>(Prefab("Showcase"));
		Dungeon("Wald");
		Setup(1);
		gm.StartDungeon("Wald", true);
		Engine.RunFrames(30);
		Loot();
		// Insurance keeps the pending helmet through death and is used up either way.
		player.goblinEnsurance = insured;

		// With zero HP, the postfight menu takes the death path.
		player.HPNow = 0;
		gm.PostFightState.state = AfterBattle;
		gm.ShowPostfightMenu();
		Engine.Frame();

		Assert.Equal(kept, player.ShowInventory().Length);
		// A kept item is saved as the first player item.
		Assert.Equal(kept == 1, PlayerPrefs.HasKey("Profile0PlayerItem0"));
		Assert.False(player.goblinEnsurance);
		Assert.Equal(gm.GetComponent<GUILoca>().LocaGui(desc), Object.FindObjectOfType<UIDungeonEndButton>().mDescLabel.text);
		Assert.False(PlayerPrefs.HasKey("Profile0ActiveDungeon"));
		// The player comes back with full HP and no active dungeon.
		Assert.Equal(player.GetMaxHP(), player.HPNow);
		AssertNoErrors();
	}

	[Fact]
	public void FountainHealsAndRetreatSecuresTheLoot()
	{
		Prefab("Gui Fountain", typeof(UIRoot), typeof(HealPlayer));
		Dungeon("Wald");
		Setup(1);
		gm.StartDungeon("Wald", true);
		Engine.RunFrames(30);
		Armor loot = Loot();
		player.HPNow = 3;

		gm.EndEncounter(true);
		// From 3 HP the fountain heals the player to full and activates its first-visit dialog.
		gm.ShowFountainMenu();
		Engine.RunFrames(30);
		Assert.Equal(player.GetMaxHP(), player.HPNow);
		Assert.True(gm.FirstFountainDialog.gameObject.activeSelf);
		Assert.False(gm.PrefightIsActive());
		// The fight does not go on until the fountain is left.
		gm.ResumeCurrentEncounter();
		Assert.True(gm.PrefightIsActive());

		player.HPNow = 3;
		GameObject flee = new GameObject("Flucht");
		flee.AddComponent<ButtonEventCall>().buttonEvent = ButtonEventCall.ButtonEvent.Retreat;
		// Sent as a tap on a retreat button would be; the frame after it closes the dungeon.
		flee.SendMessage("OnClick");
		Engine.Frame();

		Assert.Null(gm.NewDungeon);
		Assert.False(PlayerPrefs.HasKey("Profile0ActiveDungeon") || PlayerPrefs.HasKey("Profile0ActiveDungeonProgress"));
		Assert.False(loot.pending);
		// The saved health is the full HP, not the 3 the player had before retreating.
		Assert.Equal(player.GetMaxHP(), PlayerPrefs.GetInt("Profile0PlayerHealth"));
		AssertNoErrors();
	}
}
