/*
 * Covers profile flows driven by ButtonEventCall taps through GameTest.Tap, which passes a
 * profile, race or language number as affectedValue. The flows are a saved player returning
 * through PickProfile, a new player through PickRace, ShowMainMenu, ResetProfile, PickLanguage and
 * QuitGame. Each test builds the GameManager, usually a player, and sets GameManager.Profile.
 * Results are read from the objects and from PlayerPrefs keys made of "Profile", the profile
 * number and a name.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class ProfileTests : GameTest
{
	/// <summary>
	/// Puts an item of the given type and level on a new child of the player's mInventory, named
	/// after the type. The caller sets the item's attributes.
	/// </summary>
	static T Give<T>(Player player, GuiList.ItemType type, int level) where T : Item
	{
		T item = Child(player.mInventory.gameObject, type.ToString()).AddComponent<T>();
		item.mItemType = type;
		item.mItemLevel = level;
		return item;
	}

	[Fact]
	public void SavedPlayerComesBackThroughPickProfile()
	{
		GameManager gm = BuildGameManager();
		// Profile 2 is chosen before anything is saved, so every key below is written under
		// "Profile2".
		GameManager.Profile = 2;
		Player player = BuildPlayer(Player.Race.Elf, 4);
		player.Gold = 1234;
		player.Diamond = 7;
		player.PlayerXP = 55;
		GameObject skillPrefab = Prefab("PlayerSkills/Feuerball", typeof(SkillMin));
		skillPrefab.GetComponent<SkillMin>().mAnimation = "Feuerball";
		// The skill is an instance of the registered "PlayerSkills/Feuerball" prefab, given 7 XP
		// and equipped in slot 2. After loading, it must come back named "Feuerball" with the same
		// XP and slot.
		SkillMin skill = (SkillMin)Object.Instantiate(skillPrefab.GetComponent<SkillMin>());
		skill.transform.parent = player.mSkills;
		skill.mSkillXp = 7;
		player.EquipSkill(skill, 2);
		Gear helm = Give<Gear>(player, GuiList.ItemType.head, 4);
		helm.mAttrib1 = GuiList.Attrib.Staerke;
		helm.mAttrib2 = GuiList.Attrib.Ausdauer;
		Weapon sword = Give<Weapon>(player, GuiList.ItemType.weapon, 3);
		sword.mAttrib1 = GuiList.Attrib.Schaden;
		// The potion is only carried, not equipped. Together with the equipped helm and sword, the
		// loaded inventory must hold 3 items.
		Consumable potion = Give<Consumable>(player, GuiList.ItemType.potion, 2);
		potion.mUseEffect = Consumable.UseEffect.plusMana;
		potion.mAmountofConsumables = 3;
		player.EquipGear(helm);
		player.EquipGear(sword);
		Engine.Frame();
		// Player, skills, items and equipment are saved separately, and PickProfile must rebuild
		// all four.
		gm.Saver.SavePlayer();
		gm.Saver.SavePlayerSkills();
		gm.Saver.SavePlayerItems();
		gm.Saver.SaveEquipment();
		PlayerPrefs.SetInt("Profile2TutorialDone", 1);
		PlayerPrefs.SetInt("Profile2FirstTimeIngame", 1);
		// The original player is destroyed and cleared from gm, with one frame to finish the
		// destroy. The loaded player must then be a new object.
		Object.Destroy(player.gameObject);
		gm.Player = null;
		Engine.Frame();

		Tap(ButtonEventCall.ButtonEvent.PickProfile, 2);
		Engine.RunFrames(3);

		Player loaded = gm.Player;
		Assert.True(loaded != null && loaded != player);
		Assert.Equal(Player.Race.Elf, loaded.race);
		Assert.Equal(new[] { 4, 1234, 7, 55 }, new[] { loaded.level, loaded.Gold, loaded.Diamond, loaded.PlayerXP });
		Assert.Equal(3, loaded.ShowInventory().Length);
		Assert.Equal(GuiList.Attrib.Ausdauer, loaded.equipment.HeadSlot.mAttrib2);
		Assert.Equal(3, loaded.equipment.WeaponSlot.mItemLevel);
		Assert.Equal(3, loaded.GetComponentInChildren<Consumable>().mAmountofConsumables);
		SkillMin loadedSkill = loaded.ShowSkillInventory()[0];
		Assert.Equal("Feuerball", loadedSkill.name);
		Assert.Equal(7, loadedSkill.mSkillXp);
		// Slot 2 must hold the very skill instance found in the skill inventory, not a copy.
		Assert.Same(loadedSkill, loaded.SkillSet[2]);
		Assert.NotNull(GameObject.Find("NewMain(Clone)"));
		AssertNoErrors();
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void PickRaceMakesAndSavesTheNewPlayer(bool firstPick)
	{
		BuildGameManager();
		RacePrefab(Player.Race.Zwerg);
		GameManager.Profile = 1;
		// Marking profile 1 as already in game switches the expected starting gold from 200 to
		// 100.
		if (!firstPick)
			PlayerPrefs.SetInt("Profile1FirstTimeIngame", 1);

		// Only the Zwerg prefab is registered, and the asserts expect affectedValue 3 to pick it.
		Tap(ButtonEventCall.ButtonEvent.PickRace, 3);
		Engine.Frame();

		Player player = GameManager.Instance.Player;
		Assert.Equal(Player.Race.Zwerg, player.race);
		Assert.Equal("Zwerg", PlayerPrefs.GetString("Profile1CharacterRace"));
		Assert.Equal(1, PlayerPrefs.GetInt("Profile1CharacterLevel"));
		Assert.Equal(firstPick ? 200 : 100, player.Gold);
		Assert.Equal(player.Gold, PlayerPrefs.GetInt("Profile1PlayerGold"));
		Assert.NotNull(GameObject.Find("NewMain(Clone)"));
		AssertNoErrors();
	}

	[Fact]
	public void ShowMainMenuClearsDungeonHealsAndSaves()
	{
		BuildGameManager();
		Player player = BuildPlayer();
		GameManager.Profile = 1;
		PlayerPrefs.SetString("Profile1ActiveDungeon", "Wald");
		PlayerPrefs.SetInt("Profile1ActiveDungeonProgress", 5);
		player.HPNow = 1;

		// No frame runs after the tap, so clearing the dungeon keys, healing and saving must all
		// happen within it.
		Tap(ButtonEventCall.ButtonEvent.ShowMainMenu);

		Assert.False(PlayerPrefs.HasKey("Profile1ActiveDungeon") || PlayerPrefs.HasKey("Profile1ActiveDungeonProgress"));
		Assert.Equal(player.GetMaxHP(), player.HPNow);
		Assert.Equal(player.HPNow, PlayerPrefs.GetInt("Profile1PlayerHealth"));
		Assert.NotNull(GameObject.Find("NewMain(Clone)"));
		AssertNoErrors();
	}

	[Fact]
	public void ResetProfileDeletesItsKeysAndAchievements()
	{
		GameManager gm = BuildGameManager();
		BuildPlayer();
		GameManager.Profile = 1;
		// Profile 1 is saved as a control, and its CharacterRace key must survive the reset of
		// profile 2.
		gm.Saver.SavePlayer();
		GameManager.Profile = 2;
		gm.PlayerMetFountainOnce = true;
		// Adding 10 to "10_Login" reaches that achievement's maxValue from the default set in
		// BuildGameManager.
		AchievementManager.Instance().IncrementAchievement("10_Login", 10, -1);
		gm.Saver.SavePlayer();
		PlayerPrefs.SetInt("Profile2TutorialDone", 1);

		Tap(ButtonEventCall.ButtonEvent.ResetProfile, 2);
		Engine.RunFrames(2);

		foreach (string key in new[] { "CharacterRace", "CharacterLevel", "TutorialDone", "PlayerMetFontainOnce", "Achievement10_Login" })
			Assert.False(PlayerPrefs.HasKey("Profile2" + key), key);
		Assert.False(AchievementManager.Instance().IsAchievementRecentlyAchieved("10_Login"));
		Assert.True(PlayerPrefs.HasKey("Profile1CharacterRace"));
		// After the reset, the race selection menu must be instantiated.
		Assert.NotNull(GameObject.Find("Gui Rassenwahl(Clone)"));
		AssertNoErrors();
	}

	[Theory]
	[InlineData(0, "Deutsch", "Stufe")]
	[InlineData(1, "English", "Level")]
	[InlineData(2, "SwedishChef", "Lefel")]
	[InlineData(3, "Dothraki", "Oakah")]
	[InlineData(4, "Germanish", "Das Level!")]
	public void PickLanguageSwitchesLocaAndReloads(int value, string key, string stufe)
	{
		// Scene 1 is registered as "PreLoad1" so the reload that follows the language pick can be
		// seen after one frame.
		Engine.RegisterScene(1, "PreLoad1", () => { });
		GameManager gm = BuildGameManager();
		Player player = BuildPlayer();
		GameManager.Profile = 3;
		// An equipped weapon gives the equipment save a key to check. The language pick must save
		// it before reloading.
		player.EquipGear(Give<Weapon>(player, GuiList.ItemType.weapon, 1));

		Tap(ButtonEventCall.ButtonEvent.PickLanguage, value);

		Assert.Equal(key, PlayerPrefs.GetString("GameLanguage"));
		Assert.Equal(stufe, gm.GetComponent<LocaHandler>().Loca("Stufe"));
		Assert.True(PlayerPrefs.HasKey("Profile3PlayerEquippedWeapon"));
		// "ProfileLoaded" must hold the active profile, 3.
		Assert.Equal(3, PlayerPrefs.GetInt("ProfileLoaded"));
		Engine.Frame();
		Assert.Equal("PreLoad1", Application.loadedLevelName);
		AssertNoErrors();
	}

	[Fact]
	public void QuitGameSavesThenQuits()
	{
		BuildGameManager();
		Player player = BuildPlayer();
		GameManager.Profile = 1;
		player.Gold = 321;

		// Both the gold save and the quit request must happen within the tap itself.
		Tap(ButtonEventCall.ButtonEvent.QuitGame);

		Assert.Equal(321, PlayerPrefs.GetInt("Profile1PlayerGold"));
		Assert.True(Engine.QuitRequested);
		AssertNoErrors();
	}
}
