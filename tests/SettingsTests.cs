/*
 * Covers the settings menu, Escape in the tutorial, the rate popup, link buttons, label
 * translation, god mode and menu choice by aspect ratio, each on a GameManager from
 * BuildGameManager. Slider builds a SettingsSlider with its UISlider on a child named after the
 * setting type. ActiveMenu reads GameManager's activeMenu by reflection.
 */
using UnityEngine;
using Xunit;

public class SettingsTests : GameTest
{
	static SettingsSlider Slider(GameObject menu, SettingsSlider.SettingType type)
	{
		GameObject go = Child(menu, type.ToString());
		SettingsSlider s = go.AddComponent<SettingsSlider>();
		s.slider = go.AddComponent<UISlider>();
		s.type = type;
		return s;
	}

	static UIRoot ActiveMenu(GameManager gm) { return Get<UIRoot>(gm, "activeMenu"); }

	[Fact]
	public void SettingsSlidersKeepVolumesAndBackReturnsToMenu()
	{
		// "GUI Settings" is registered before BuildGameManager. GameTest.Menu finds it with
		// Resources.Load and keeps it instead of a blank menu.
		GameObject settings = Prefab("GUI Settings", typeof(UIRoot));
		Slider(settings, SettingsSlider.SettingType.EffectVolume);
		Slider(settings, SettingsSlider.SettingType.MusicVolume);
		GameManager gm = BuildGameManager();
		BuildPlayer();
		gm.ShowMainMenu(false);
		Tap(ButtonEventCall.ButtonEvent.OpenSettings);
		Engine.Frame();
		UIRoot menu = ActiveMenu(gm);
		Assert.Equal("GUI Settings(Clone)", menu.name);
		Assert.True(menu.gameObject.activeSelf);

		// Both sliders start at 1. A slider's value is stored only on OnPress(false), the release,
		// which is sent after the value is set.
		foreach (SettingsSlider s in menu.GetComponentsInChildren<SettingsSlider>())
		{
			Assert.Equal(1f, s.slider.value);
			s.slider.value = s.type == SettingsSlider.SettingType.EffectVolume ? 0.3f : 0.6f;
			s.gameObject.SendMessage("OnPress", false);
		}
		Assert.Equal(0.3f, PlayerPrefs.GetFloat("OptionEffectVolume"));
		Assert.Equal(0.6f, PlayerPrefs.GetFloat("OptionMusicVolume"));
		// The music volume must reach the main menu music right away.
		Assert.Equal(0.6f, gm.MainMenuMusic.volume);
		Tap(ButtonEventCall.ButtonEvent.PlayClickSound);
		// The click sound must play at the stored effect volume, 0.3.
		AudioSource click = GuiSoundManager.Instance.sounds[(int)GuiList.GUISound.click];
		Assert.Equal(0.3f, click.volume);

		Tap(ButtonEventCall.ButtonEvent.GoPrevBeforeSettings);
		Assert.Equal("NewMain(Clone)", ActiveMenu(gm).name);
		Tap(ButtonEventCall.ButtonEvent.OpenSettings);
		Engine.Frame();
		// The first settings instance must be destroyed, which Unity's bool conversion reports as
		// false. The new one's first slider, EffectVolume since it was added first, must read back
		// 0.3.
		Assert.False(menu);
		Assert.Equal(0.3f, ActiveMenu(gm).GetComponentsInChildren<SettingsSlider>()[0].slider.value);
		AssertNoErrors();
	}

	// Escape during the tutorial reloads the game, unless the settings are open
	[Fact]
	public void EscapeInTheTutorialReloadsOutsideTheSettings()
	{
		GameManager gm = BuildGameManager();
		BuildPlayer();
		Engine.RegisterScene(1, "PreLoad1", () => { });
		SequentialEventManager tutorial = new GameObject("TutorialSub").AddComponent<SequentialEventManager>();
		// An empty tutorial manager is enough for gm to count as being in the tutorial.
		tutorial.sEvent = new SequentialEvent[0];
		gm.Tutorial = tutorial;
		Tap(ButtonEventCall.ButtonEvent.OpenSettings);
		Engine.Frame();
		Input.held.Add(KeyCode.Escape);
		Engine.Frame();
		// With the settings open, Escape must not load any level, so the level name stays empty.
		Assert.Equal("", Application.loadedLevelName);

		gm.ShowMainMenu(false);
		// The key is released for one frame before being pressed again, so the second Escape is a
		// fresh press.
		Input.held.Clear();
		Engine.Frame();
		Input.held.Add(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal("PreLoad1", Application.loadedLevelName);
		AssertNoErrors();
	}

	[Fact]
	public void RateMePopupShowsOnceOnly()
	{
		GameManager gm = BuildGameManager();
		GameObject root = new GameObject("RateMe");
		root.SetActive(false);
		RateMeWorker worker = root.AddComponent<RateMeWorker>();
		GameObject popupGo = Child(root, "Popup");
		popupGo.SetActive(false);
		GuiRateGamePopup popup = popupGo.AddComponent<GuiRateGamePopup>();
		popup.worker = worker;
		popup.surface = Child(popupGo, "Surface").transform;
		popup.title = Child(popupGo, "Title").AddComponent<UILabel>();
		popup.aDesc = Child(popupGo, "Desc").AddComponent<UILabel>();
		popup.buttonText = Child(popupGo, "Yes").AddComponent<UILabel>();
		Set(popup, "buttonNoText", Child(popupGo, "No").AddComponent<UILabel>());
		// The worker and popup are wired while the root is inactive, so nothing runs before both
		// fields are set.
		Set(worker, "popup", popup);

		root.SetActive(true);
		Engine.Frame();
		Assert.True(popupGo.activeSelf);
		// Showing the popup stores the seen flag under profile 0, the profile set by the GameTest
		// constructor.
		Assert.Equal(1, PlayerPrefs.GetInt("Profile0SeenRatingPopup"));
		popup.Disable();
		Assert.False(popupGo.activeSelf);

		root.SetActive(false);
		// Reactivating the root with the flag already stored must leave the popup hidden.
		root.SetActive(true);
		Engine.Frame();
		Assert.False(popupGo.activeSelf);
		AssertNoErrors();
	}

	[Theory]
	[InlineData(ButtonEventCall.ButtonEvent.RateGame, "Application.OpenURL: https://play.google.com/store/apps/details?id=YOUR_APP_ID")]
	[InlineData(ButtonEventCall.ButtonEvent.OpenFacebook, "Application.OpenURL: http://facebook.com/ExamplePublisher")]
	[InlineData(ButtonEventCall.ButtonEvent.OpenSelrania, "Application.OpenURL: http://www.publisher.example")]
	[InlineData(ButtonEventCall.ButtonEvent.OpenGartaRix, "Application.OpenURL: http://www.studio.example")]
	[InlineData(ButtonEventCall.ButtonEvent.MoreGames, "Chartboost: more apps requested at location Default")]
	public void LinkButtonOpensItsAddress(ButtonEventCall.ButtonEvent e, string logged)
	{
		BuildGameManager();
		Tap(e);
		// Each link's effect is found in the console text that GameTest captures.
		Assert.Contains(logged, Log);
		AssertNoErrors();
	}

	[Theory]
	[InlineData("Deutsch", "Zurück")]
	[InlineData("English", "Return")]
	public void LabelTranslatedInGameLanguage(string language, string text)
	{
		GameManager gm = BuildGameManager();
		gm.SetLanguage(language);
		GameObject go = new GameObject("Label");
		// Both components are added while the object is inactive, so the translator sees the label
		// text already set when it activates.
		go.SetActive(false);
		go.AddComponent<UILabel>().text = "Zurueck";
		go.AddComponent<GUITextTranslator>();
		go.SetActive(true);
		Assert.Equal(text, go.GetComponent<UILabel>().text);
		AssertNoErrors();
	}

	[Fact]
	public void GodModeKeepsHealthAndAdventurePointsFull()
	{
		GameManager gm = BuildGameManager();
		Player player = BuildPlayer();
		// God mode is started by a message to the LoadManager's object. After one frame, HP must
		// be max + 500 and adventure points 1000.
		Object.FindObjectOfType<LoadManager>().gameObject.SendMessage("ActivateGodMode");
		player.HPNow = 1;
		player.adventurePoints = 3;
		Engine.Frame();
		Assert.Equal(player.GetMaxHP() + 500, player.HPNow);
		Assert.Equal(1000, player.adventurePoints);
		AssertNoErrors();
	}

	[Fact]
	public void SkillAndInventoryMenusFollowTheScreenNotAStaleRatio()
	{
		GameManager gm = BuildGameManager();
		BuildPlayer();
		// A ratio of 0.75 is stored before each call, so both calls start from the same value. The
		// base "GUI Skills" and "GUI Inv" menus must still be chosen.
		PlayerPrefs.SetFloat("AspectRatio", 0.75f);
		gm.ShowSkillMenu();
		Assert.Equal("GUI Skills(Clone)", ActiveMenu(gm).name);
		PlayerPrefs.SetFloat("AspectRatio", 0.75f);
		gm.ShowInventoryMenu();
		Assert.Equal("GUI Inv(Clone)", ActiveMenu(gm).name);
		AssertNoErrors();
	}
}
