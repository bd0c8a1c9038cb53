using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

public class BootTests : GameTest
{
	[Fact]
	public void ConstructGameManagerHandsItsPartsToTheManager()
	{
		GameManager gm = BuildGameManager();
		foreach (Type t in new[] { typeof(LootDetails), typeof(MerchantStats), typeof(LocaHandler), typeof(SkillGlobalInfo), typeof(PlayerGlobalInfo) })
			Assert.NotNull(gm.GetComponent(t));
		Assert.Same(gm.GetComponent<GoldStats>(), gm.GoldStats);
		Assert.Same(gm.GetComponent<SaveManager>(), gm.Saver);
		Assert.Same(gm, gm.Saver.Manager);
		Assert.Same(gm.GetComponent<SkilltreeAchievements>(), gm.Achievements);
		Assert.Same(gm.GetComponent<SpokenTextChecker>(), gm.Checker);
		Assert.Same(gm.GetComponent<GUILoca>(), Get<GUILoca>(gm, "guiLoca"));
		// The achievement manager's instance hangs under the GameManager's transform.
		Assert.Same(gm.transform, AchievementManager.Instance().transform.parent);
		Assert.NotNull(gm.MainMenuMusic);
		AssertNoErrors();
	}

	/// <summary>
	/// A stored language key wins over the culture. Without one, de-DE gives Deutsch and fr-FR
	/// falls back to English.
	/// </summary>
	[Theory]
	[InlineData("English", "de-DE", GameManager.GameLanguage.English)]
	[InlineData("Dothraki", "en-US", GameManager.GameLanguage.Dothraki)]
	[InlineData(null, "de-DE", GameManager.GameLanguage.Deutsch)]
	[InlineData(null, "fr-FR", GameManager.GameLanguage.English)]
	public void GoGoGadgetSetsLanguageShowsProfilesLoadsGlobals(string key, string culture, GameManager.GameLanguage language)
	{
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		if (key != null)
			PlayerPrefs.SetString("GameLanguage", key);
		// One stored global for profile 0, expected back in gm.Globals after the boot.
		PlayerPrefs.SetInt("Profile0NumberOfGlobals", 1);
		PlayerPrefs.SetString("Profile0GlobalName0", "FirstDeathDialog");
		PlayerPrefs.SetString("Profile0GlobalValue0", "show");
		GameObject menu = Prefab("ProfileTake2", typeof(UIRoot), typeof(ProfileSelectionReset));
		menu.GetComponent<ProfileSelectionReset>().setInactive = new[] { Child(menu, "NewProfile") };
		GameManager gm = BuildGameManager();
		AssignTutorial(gm);

		// The coroutine runs to its end, then one more frame follows before the checks.
		RunToEnd(gm, gm.GoGoGadgetGameManager());
		Engine.Frame();
		Assert.Equal(language, gm.Language);
		Assert.Equal(language.ToString(), PlayerPrefs.GetString("GameLanguage"));
		// ProfileLoaded is expected exactly in the runs without a stored language key.
		Assert.Equal(key == null, PlayerPrefs.HasKey("ProfileLoaded"));
		GameObject shown = GameObject.Find("ProfileTake2(Clone)");
		Assert.False(shown.transform.Find("NewProfile").gameObject.activeSelf);
		Assert.True(gm.MainMenuMusic.isPlaying);
		Assert.Equal("show", gm.Globals.GetGlobal("FirstDeathDialog"));
		AssertNoErrors();
	}

	// The tutorial as LoadManager.FillGameManager assigns it at every boot: waiting, switched off, for JumpStartManager.
	static SequentialEventManager AssignTutorial(GameManager gm)
	{
		GameObject tutorial = new GameObject("TutorialSub");
		tutorial.SetActive(false);
		SequentialEventManager sem = tutorial.AddComponent<SequentialEventManager>();
		sem.sEvent = new SequentialEvent[0];
		gm.Tutorial = sem;
		return sem;
	}

	// each boot counts a login into the profile picked after it once its tutorial is done: profile 1, 2 (in its tutorial), 1
	[Fact]
	public void EachBootCountsALoginIntoThePickedProfileWithItsTutorialDone()
	{
		PlayerPrefs.SetInt("Profile1TutorialDone", 1);
		PlayerPrefs.SetString("Profile1CharacterRace", "Mensch");
		// Boot 0 picks profile 1, whose tutorial is done, and counts login 1. Boot 1 picks profile
		// 2, which is still in its tutorial: nothing is counted and the tutorial switches on. Boot
		// 2 picks profile 1 again, reaching 2, the maxValue, so one popup follows.
		int[] profile = { 1, 2, 1 }, logins = { 1, 0, 2 };
		for (int boot = 0; boot < 3; boot++)
		{
			if (boot > 0) Restart();
			RacePrefab();
			Prefab("ProfileTake2", typeof(UIRoot), typeof(ProfileSelectionReset)).GetComponent<ProfileSelectionReset>().setInactive = new GameObject[0];
			Prefab("PlayerSkills/Elementargeschoss", typeof(SkillMin)).GetComponent<SkillMin>().mAnimation = "Elementargeschoss";
			Prefab("StarterWeapon", typeof(Weapon)).GetComponent<Weapon>().mItemType = GuiList.ItemType.weapon;
			GameManager gm = BuildGameManager(new Achievement { id = "3_Login", maxValue = 2 });
			SequentialEventManager tutorial = AssignTutorial(gm);
			RunToEnd(gm, gm.GoGoGadgetGameManager());
			Tap(ButtonEventCall.ButtonEvent.PickProfile, profile[boot]);
			Engine.RunFrames(3);
			Assert.Equal(logins[boot], Get<Dictionary<string, int>>(AchievementManager.Instance(), "progress").GetValueOrDefault("3_Login"));
			Assert.Equal(profile[boot] == 2, tutorial.gameObject.activeSelf);
			Assert.Equal(boot == 2, gm.PopupEventList.Count == 1);
			// Only profile 1 goes back to the main menu and is saved, so the stored count is 1
			// after boots 0 and 1 and 2 after boot 2.
			if (profile[boot] == 1) // back to the main menu, which saves the profile
				Tap(ButtonEventCall.ButtonEvent.ShowMainMenu);
			Engine.Frame();
			Assert.Equal(boot < 2 ? 1 : 2, PlayerPrefs.GetInt("Profile1Achievement3_Login"));
			AssertNoErrors();
		}
		// The login achievement reached its maximum, so its Given key was saved as well.
		Assert.True(PlayerPrefs.HasKey("Profile1Achievement3_LoginGiven"));
	}

	/// <summary>
	/// A fetch is requested when either expansion file is missing, and none when both exist.
	/// </summary>
	[Theory]
	[InlineData(false, true, 1)]
	[InlineData(true, false, 1)]
	[InlineData(true, true, 0)]
	public void OBBDownloaderFetchesMissingExpansionThenLoadsPreLoad1(bool main, bool patch, int fetches)
	{
		string dir = Directory.CreateTempSubdirectory().FullName;
		Environment.SetEnvironmentVariable("OBB_EXPANSION_PATH", dir);
		if (main)
			File.WriteAllText(Path.Combine(dir, "main.1.com.game.obb"), "");
		if (patch)
			File.WriteAllText(Path.Combine(dir, "patch.1.com.game.obb"), "");
		Engine.RegisterScene(1, "PreLoad1", delegate { });
		GooglePlayDownloader.fetchRequests = 0;
		new GameObject("OBBDownloader").AddComponent<OBBDownloader>();

		// PreLoad1 is not loaded before 1.9 seconds but is loaded by 2.1 seconds.
		Engine.RunSeconds(1.9f);
		Assert.Equal(fetches, GooglePlayDownloader.fetchRequests);
		Assert.NotEqual("PreLoad1", Application.loadedLevelName);
		Engine.RunSeconds(0.2f);
		Assert.Equal("PreLoad1", Application.loadedLevelName);
		// The path and files are cleared so later tests use the default folder.
		Environment.SetEnvironmentVariable("OBB_EXPANSION_PATH", null);
		Directory.Delete(dir, true);
	}
}
