/*
 * Checks story dialogs, the tutorial's end, a tutorial global and the race pick through the game
 * manager and its menus. Dialog builds an inactive SequentialEventManager the way its prefab holds
 * it, with one SpokenText event for each line. Shown reads the speech bubble with its line breaks
 * turned into spaces. Continue clicks the button and steps one frame. The dialog tests compare
 * texts as the typing goes on, then tap through to the end and show the menu again to check that
 * the dialog does not return.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class DialogTests : GameTest
{
	// A story dialog as its prefab holds it, switched off: speech bubble label, continue button, one switched-off event a
	// line (waiting for the button; its SpokenText types the DialogLoca text of its node into the label).
	static SequentialEventManager Dialog(string name, params DialogList.TextNode[] lines)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		UILabel label = Child(go, "Bubble").AddComponent<UILabel>();
		// At this fixed width the label wraps long lines, which is why Shown joins them back with
		// spaces.
		label.width = 700;
		UIButton next = Child(go, "Continue").AddComponent<UIButton>();
		SequentialEventManager sem = go.AddComponent<SequentialEventManager>();
		sem.sEvent = new SequentialEvent[lines.Length];
		for (int i = 0; i < lines.Length; i++)
		{
			// Event children are numbered from 1, such as "1Dialog" and "2Dialog".
			GameObject e = Child(go, (i + 1) + "Dialog");
			e.SetActive(false);
			e.AddComponent<DialogLoca>();
			SpokenText text = e.AddComponent<SpokenText>();
			text.textNode = lines[i];
			text.targetLabel = label;
			text.audioFile = "";
			sem.sEvent[i] = e.AddComponent<SequentialEvent>();
			sem.sEvent[i].theButton = next;
		}
		return sem;
	}

	static string Shown(SequentialEventManager dialog)
	{
		// Flattening line breaks lets StartsWith and EndsWith match phrases that wrap.
		return dialog.transform.Find("Bubble").GetComponent<UILabel>().text.Replace("\n", " ");
	}

	static void Continue(SequentialEventManager dialog)
	{
		// Sent as a message, as a tap would be; the following frame lets the dialog react before
		// the next check.
		dialog.transform.Find("Continue").gameObject.SendMessage("OnClick");
		Engine.Frame();
	}

	[Theory]
	[InlineData(0, "Guten Morgen, Schüler.", "zum Marktplatz gehen.", "Uff... Ich hatte")]
	[InlineData(1, "Good morning, young student.", "the market right away.", "Argh... I had")]
	public void CityDialogShowsOnFirstMainMenuInPickedLanguageAndContinuesToItsEnd(int language, string start, string end, string second)
	{
		GameManager gm = BuildGameManager();
		BuildPlayer();
		DialogLoader loader = new GameObject("DialogLoader").AddComponent<DialogLoader>();
		SequentialEventManager city = Dialog("CityDialog", DialogList.TextNode.TXT_Stadt_Dialog1, DialogList.TextNode.TXT_Stadt_Dialog2);
		Set(loader, "cityDialog", city);
		// The clip registered under "SFX/Stadt2" lets the check near the end find the second
		// line's AudioSource playing.
		city.sEvent[1].GetComponent<SpokenText>().audioFile = "Stadt2"; // the second line spoken too
		Resources.Register("SFX/Stadt2", new AudioClip());
		// Hands the city dialog to the GameManager.
		loader.FillGameDialogs(gm);
		TutButtons pick = new GameObject("Language").AddComponent<TutButtons>();
		pick.buttonEvent = TutButtons.ButtonEvent.PickLanguage;
		pick.affectedValue = language;
		Engine.Frame();
		pick.SendMessage("OnClick");

		gm.ShowMainMenu(true);
		Engine.RunFrames(5);
		Assert.True(city.gameObject.activeSelf);
		// The argument order is reversed here: the shown text must be the start of the full line
		// while it is still being typed.
		Assert.StartsWith(Shown(city), start);
		Assert.NotEqual(start, Shown(city));
		Continue(city); // a tap while the line is typed shows it whole
		Assert.StartsWith(start, Shown(city));
		Assert.EndsWith(end, Shown(city));
		Continue(city);
		// 300 frames give the second line time to be typed in full.
		Engine.RunFrames(300);
		Assert.StartsWith(second, Shown(city));
		Assert.True(city.sEvent[1].GetComponent<AudioSource>().isPlaying);
		Continue(city);
		Assert.False(city.gameObject.activeSelf);

		// A second visit to the main menu does not show the city dialog again.
		gm.ShowMainMenu(true);
		Assert.False(city.gameObject.activeSelf);
		AssertNoErrors();
	}

	[Fact]
	public void JumpStartRunsTutorialUntilEndTutorialMarksItDoneAndShowsMainMenu()
	{
		GameManager gm = BuildGameManager();
		BuildPlayer();
		GameObject tutorial = new GameObject("TutorialSub");
		tutorial.SetActive(false);
		GameObject end = Child(tutorial, "TutorialEnd");
		end.SetActive(false);
		end.AddComponent<TutButtons>().buttonEvent = TutButtons.ButtonEvent.EndTutorial;
		SequentialEvent last = Child(tutorial, "11EndTutorial").AddComponent<SequentialEvent>();
		last.gameObject.SetActive(false);
		// The last event activates the TutorialEnd button, which the event waits on as its button.
		last.FillActivateArray(new[] { end }, end.AddComponent<UIButton>());
		SequentialEventManager sem = tutorial.AddComponent<SequentialEventManager>();
		sem.sEvent = new[] { last };
		gm.Tutorial = sem;

		gm.JumpStartManager();
		Engine.RunFrames(2);
		// Two frames after the jump start, the tutorial has reached its last event and shows the
		// end button.
		Assert.True(end.activeInHierarchy);
		end.SendMessage("OnClick");
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("Profile0TutorialDone"));
		Assert.False(gm.TutorialIsActive());
		// The overloaded == of UnityEngine.Object makes a destroyed object equal null, so the
		// tutorial has been destroyed.
		Assert.True(tutorial == null);
		Assert.NotNull(GameObject.Find("NewMain(Clone)"));
		AssertNoErrors();
	}

	[Fact]
	public void TutInventoryGlobalsFollowsTheHelmet()
	{
		GameManager gm = BuildGameManager();
		Player player = BuildPlayer();
		Armor helm = new GameObject("Helm").AddComponent<Armor>();
		helm.mItemType = GuiList.ItemType.head;
		TutInventoryGlobals button = new GameObject("ButtonDebug").AddComponent<TutInventoryGlobals>();
		button.SetHelm(helm);

		// Each click reads the helm's state again: first unequipped, then equipped after
		// EquipGear.
		button.SendMessage("OnClick");
		Assert.Equal("Unequipped", gm.Globals.GetGlobal("TutHelm"));
		player.EquipGear(helm);
		button.SendMessage("OnClick");
		Assert.Equal("Equipped", gm.Globals.GetGlobal("TutHelm"));
		AssertNoErrors();
	}

	[Fact]
	public void DialogManagerHoldsAMenuDialogUntilTheFirstMerchantDialogEnds()
	{
		GameManager gm = BuildGameManager();
		BuildPlayer();
		DialogManager manager = new GameObject("DialogManager").AddComponent<DialogManager>();
		SequentialEventManager merchant = Dialog("FirstMerchantDialog", DialogList.TextNode.TXT_Goblinhaendler_Dialog1);
		SequentialEventManager dungeon = Dialog("DungeonDialog", DialogList.TextNode.TXT_Abenteuer_Dialog1);
		foreach (SequentialEventManager d in new[] { merchant, dungeon })
		{
			// Both dialogs report to the same DialogManager through their notify components.
			DialogNotify notify = d.gameObject.AddComponent<DialogNotify>();
			Set(notify, "mySEM", d);
			Set(notify, "dialogManager", manager);
		}
		DialogLoader loader = new GameObject("DialogLoader").AddComponent<DialogLoader>();
		Set(loader, "firstMerchantDialog", merchant);
		loader.FillGameDialogs(gm);
		MenuDialog menuDialog = new GameObject("DungeonMenu").AddComponent<MenuDialog>();
		menuDialog.mySingleDialog = dungeon;
		menuDialog.condition = "DungeonDialog";

		gm.ShowMerchantMenu();
		Engine.RunFrames(2);
		// Requested while the merchant dialog runs, so it is held back rather than shown.
		menuDialog.DoMyDialog();
		Engine.Frame();
		Assert.False(dungeon.gameObject.activeSelf);
		Assert.Same(merchant, manager.currentDialog);
		string typed = Shown(merchant);
		Continue(merchant); // a tap while the line is typed shows it whole and stays on it
		string whole = Shown(merchant);
		Assert.True(merchant.gameObject.activeSelf);
		Assert.StartsWith(typed, whole);
		Engine.RunFrames(300);
		// A finished line does not advance by itself; only a tap moves on.
		Assert.Equal(whole, Shown(merchant));
		Continue(merchant);
		Engine.RunFrames(2);
		Assert.False(merchant.gameObject.activeSelf);
		// The held dialog starts as soon as the merchant dialog ends.
		Assert.True(dungeon.gameObject.activeSelf);
		Assert.Same(dungeon, manager.currentDialog);
		Engine.RunFrames(300);
		Continue(dungeon);
		Engine.RunFrames(2);
		Assert.False(dungeon.gameObject.activeSelf);
		Assert.False(manager.IsDialogActive());
		Assert.Null(manager.GetComponent<SequentialEventManager>());

		// A repeated request and a second merchant menu show neither dialog once both are done.
		menuDialog.DoMyDialog();
		gm.ShowMerchantMenu();
		Assert.False(dungeon.gameObject.activeSelf || merchant.gameObject.activeSelf);
		Assert.Equal("done", gm.Globals.GetGlobal("DungeonDialog"));
		AssertNoErrors();
	}

	[Fact]
	public void PickRaceMakesThePlayerOnceAndHidesTheRaceBox()
	{
		GameManager gm = BuildGameManager();
		RacePrefab(Player.Race.Elf);
		GameObject box = new GameObject("Gui Rassenwahl");
		// The button sits four levels deep under the race box, which is hidden once the pick goes
		// through.
		TutButtons pick = Child(Child(Child(Child(box, "Panel"), "Grid"), "Elf"), "Button").AddComponent<TutButtons>();
		pick.buttonEvent = TutButtons.ButtonEvent.PickRace;
		pick.affectedObject = (GameObject)Resources.Load("Elf");

		pick.SendMessage("OnClick");
		Engine.Frame();
		Player player = gm.Player;
		Assert.Equal(Player.Race.Elf, player.race);
		Assert.Equal("Elf", PlayerPrefs.GetString("Profile0CharacterRace"));
		Assert.False(box.activeSelf);
		// A second pick keeps the same Player, and only one Player exists.
		pick.ClickMe();
		Engine.Frame();
		Assert.Same(player, gm.Player);
		Assert.Single(Object.FindObjectsOfType<Player>());
		AssertNoErrors();
	}
}
