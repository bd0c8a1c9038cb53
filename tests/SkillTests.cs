/*
 * Tests the skill menu by building the "GUI Skills" prefab, the skill prefabs and a player who
 * carries an Elementargeschoss instance. The menu is opened through a DoSkillsGUI button's
 * OnClick, and its clone is stored in menu. Find, Tap and Slot all work on paths under that clone,
 * so OpenSkillMenu has to run first. The tests send OnClick and OnDrop messages to slots, buttons
 * and tree nodes, then check the player's skill set, XP, adventure points, diamonds, popups and
 * tooltip text. The prefight test instead builds its own GUI and opens it with GoAssignSkills.
 */
using UnityEngine;
using Xunit;

public class SkillTests : GameTest
{
	GameManager gm;
	Player player;
	SkillMin bolt;
	GameObject menu;


	static SkillMin SkillPrefab(string name, SkillList.Tier tier)
	{
		// mAnimation is set to the prefab name, and the asserts treat it as the sprite name of the
		// skill's icon.
		SkillMin s = Prefab("PlayerSkills/" + name, typeof(SkillMin)).GetComponent<SkillMin>();
		s.mAnimation = name;
		s.mSkillTier = tier;
		return s;
	}

	static ShowcaseSkill Showcase(GameObject go)
	{
		// Used both for the grid's showcase prefab and for the showcase inside the tooltip.
		ShowcaseSkill sc = go.AddComponent<ShowcaseSkill>();
		sc.mBackground = Add<UISprite>(go, "Bg");
		sc.mForeground = Add<UISprite>(go, "Fg");
		sc.mIcon = Add<UISprite>(go, "Icon");
		sc.mGold = Add<UISprite>(go, "Gold");
		sc.mGoldValue = Add<UILabel>(go, "GoldValue");
		sc.mEquipped = Add<UISprite>(go, "Equipped");
		return sc;
	}

	static UIButtonEquip Button(GameObject parent, string name, bool first, SkillSlotOrganizer slots, GameObject grid, UISkillEvolution evo)
	{
		GameObject go = Child(parent, name);
		go.AddComponent<UIButton>();
		UIButtonEquip b = go.AddComponent<UIButtonEquip>();
		go.AddComponent<ChangeText>().mText = Add<UILabel>(go, "Label");
		b.mIsButton1 = first;
		b.mSkillOrga = slots;
		b.mSlideOrga = grid.GetComponent<UICenterOnChild>();
		b.mEvolutionLib = evo;
		// The grid must already carry UICenterOnChild and SkillSliderUpdater, because the button
		// reads both here.
		Set(b, "skillSliderUpdater", grid.GetComponent<SkillSliderUpdater>());
		return b;
	}

	// "GUI Skills" as its prefab holds what the skill jobs read; the player carries Elementargeschoss (tier one),
	// whose evolution in the skill tree is Feuerbombe (tier two).
	void OpenSkillMenu(int xp = 1, int ap = 0, int diamonds = 0, string language = "Deutsch")
	{
		// The skill prefabs must exist first: PlayerWithBolt loads Elementargeschoss from
		// Resources, and the upgrade test expects a Feuerbombe under the player's skills.
		SkillPrefab("Elementargeschoss", SkillList.Tier.One);
		SkillMin fire = SkillPrefab("Feuerbombe", SkillList.Tier.Two);
		GameObject showcase = Prefab("Skill Showcase");
		Showcase(showcase);
		GameObject end = Prefab("Skill End", typeof(Showcase));

		GameObject root = Prefab("GUI Skills", typeof(UIRoot), typeof(SkillsLoader));
		root.SetActive(false); // saved inactive: the GameManager activates its copy
		// The private root reference is filled by field name.
		Set(root.GetComponent<SkillsLoader>(), "myUIRoot", root.GetComponent<UIRoot>());
		GameObject grid = Child(Add<UIScrollView>(root, "Scroll View").gameObject, "Grid");
		grid.AddComponent<UIGrid>();
		grid.AddComponent<UICenterOnChild>();
		grid.AddComponent<SkillSliderUpdater>();
		SkillOrganize orga = grid.AddComponent<SkillOrganize>();
		orga.mPShowcase = showcase.GetComponent<ShowcaseSkill>();
		orga.mPEnd = end;
		orga.mSkillAmountAct = Add<UILabel>(root, "Amount");
		UISkillShouter shouter = grid.AddComponent<UISkillShouter>();

		GameObject tree = Child(root, "Tree");
		SkillName[] nodes = new SkillName[2];
		foreach (SkillList.SkillAni ani in new[] { SkillList.SkillAni.Elementargeschoss, SkillList.SkillAni.Feuerbombe })
		{
			GameObject node = Child(tree, ani.ToString());
			node.AddComponent<UISprite>();
			// Feuerbombe goes to index 1 and Elementargeschoss to index 0, so the evolution link
			// below can refer to both.
			SkillName n = nodes[ani == SkillList.SkillAni.Feuerbombe ? 1 : 0] = node.AddComponent<SkillName>();
			n.mSkill = ani;
			n.mSkillEvolutions = new SkillName[0];
			SkillCenterer c = node.AddComponent<SkillCenterer>();
			c.center = grid.GetComponent<UICenterOnChild>();
			c.grid = grid.GetComponent<UIGrid>();
		}
		// Both nodes have to exist before Elementargeschoss can list Feuerbombe as its evolution.
		nodes[0].mSkillEvolutions = new[] { nodes[1] };
		// Feuerbombe's prefab is set here, and the upgrade test expects a Feuerbombe to appear
		// under the player's skills.
		nodes[1].mSkillPrefab = fire;
		UISkillEvolution evo = Add<UISkillEvolution>(root, "Evolutions");
		evo.mElementargeschoss = nodes[0];

		SkillSlotOrganizer slots = Add<SkillSlotOrganizer>(root, "Slots");
		// Slots are numbered 1 to 6; slot i matches SkillSet[i - 1].
		for (int i = 1; i <= 6; i++)
		{
			UISkillSlot slot = Add<UISkillSlot>(slots.gameObject, "Slot" + i);
			slot.mSkillNumber = i;
			slot.mIcon = Add<UISprite>(slot.gameObject, "Icon");
			slot.mActiveMark = Child(slot.gameObject, "Active");
			// The drop test sends OnDrop to this Background child, which points back at its slot.
			Add<BackgroundDragDrop>(slot.gameObject, "Background").parent = slot;
		}
		GameObject buttons = Child(root, "Buttons");
		UIButtonEquip b1 = Button(buttons, "Button1", true, slots, grid, evo);
		UIButtonEquip b2 = Button(buttons, "Button2", false, slots, grid, evo);
		ShowNoCurrency no = b2.gameObject.AddComponent<ShowNoCurrency>();
		no.mWindow = Child(root, "NoCurrency");
		// Starts inactive, so the refused-learning test sees it only if Button2 opened it.
		no.mWindow.SetActive(false);
		no.mTitle = Add<UILabel>(no.mWindow, "Title");
		no.mDesc = Add<UILabel>(no.mWindow, "Desc");
		b2.gameObject.AddComponent<PopupActivator>().mTarget = Child(root, "NoDiamonds");
		// Also starts inactive and is checked the same way by the slot-purchase test.
		b2.GetComponent<PopupActivator>().mTarget.SetActive(false);
		Add<UIShowAdventurePoints>(buttons, "AP").mValue = Add<UILabel>(buttons, "APValue");
		// The slot organizer and the shouter share the same button array.
		slots.mButtons = shouter.mButtons = new[] { b1, b2 };
		shouter.mSkillTree = tree;

		GameObject tip = Child(root, "Tooltip");
		tip.SetActive(false);
		tip.AddComponent<UIPanel>();
		GuiSkillTooltip tooltip = tip.AddComponent<GuiSkillTooltip>();
		tooltip.mName = Add<UILabel>(tip, "Name");
		tooltip.mDesc = Add<UILabel>(tip, "Desc");
		tooltip.mTier = Add<UILabel>(tip, "Tier");
		tooltip.mTierValue = Add<UILabel>(tip, "TierValue");
		tooltip.mSkillShowcase = Showcase(Child(tip, "Showcase"));
		tooltip.mSkillShowcase.gameObject.AddComponent<UIPanel>();
		shouter.mTooltip = tooltip;

		// The player and bolt have to exist before their XP, adventure points and diamonds can be
		// set.
		PlayerWithBolt(language);
		bolt.mSkillXp = xp;
		player.adventurePoints = ap;
		player.Diamond = diamonds;

		ButtonEventCall tap = new GameObject("Skills").AddComponent<ButtonEventCall>();
		tap.buttonEvent = ButtonEventCall.ButtonEvent.DoSkillsGUI;
		// OnClick is sent by message instead of calling ClickMe, and the menu clone only exists
		// after the half-second wait.
		tap.SendMessage("OnClick");
		Engine.RunSeconds(0.5f);
		menu = GameObject.Find("GUI Skills(Clone)");
	}

	// the player with six skill slots and Elementargeschoss, as SaveManager.LoadPlayer gives it
	void PlayerWithBolt(string language)
	{
		gm = BuildGameManager();
		gm.SetLanguage(language);
		player = BuildPlayer();
		// Six empty slots, indexed 0 to 5.
		player.SkillSet = new SkillMin[6];
		bolt = Object.Instantiate(Resources.Load("PlayerSkills/Elementargeschoss", typeof(SkillMin))) as SkillMin;
		bolt.transform.parent = player.mSkills;
		// One frame lets the new skill instance settle under the player before the menu is opened.
		Engine.Frame();
	}

	T Find<T>(string path) where T : Component { return menu.transform.Find(path).GetComponent<T>(); }

	void Tap(string path) { menu.transform.Find(path).gameObject.SendMessage("OnClick"); Engine.RunSeconds(0.5f); }

	UISkillSlot Slot(int i) { return Find<UISkillSlot>("Slots/Slot" + i); }

	[Fact]
	public void EquipAndUnequipSkillInActiveSlot()
	{
		OpenSkillMenu();
		// On opening, the grid centres the player's only skill.
		Assert.Same(bolt, Find<UICenterOnChild>("Scroll View/Grid").centeredObject.GetComponent<ShowcaseSkill>().MSkill);
		Tap("Slots/Slot2");
		Assert.True(Slot(2).mActiveMark.activeSelf);

		// Button1 equips the centred skill into the active slot, and a second tap on it unequips
		// it.
		Tap("Buttons/Button1");
		Assert.Same(bolt, player.SkillSet[1]);
		Assert.Same(bolt, Slot(2).Skill);
		Assert.Equal("Elementargeschoss", Slot(2).mIcon.spriteName);

		Tap("Buttons/Button1");
		Assert.Null(player.SkillSet[1]);
		Assert.Null(Slot(2).Skill);
		Assert.False(Slot(2).mIcon.enabled);
		AssertNoErrors();
	}

	[Fact]
	public void DroppingOnASlotEquipsAndMovesTheSkill()
	{
		OpenSkillMenu();
		GameObject showcase = Find<UICenterOnChild>("Scroll View/Grid").centeredObject;
		// OnDrop carries the dropped object. A showcase equips its skill, and a slot background
		// moves the skill from that slot to this one.
		menu.transform.Find("Slots/Slot1/Background").gameObject.SendMessage("OnDrop", showcase);
		Assert.Same(bolt, player.SkillSet[0]);

		menu.transform.Find("Slots/Slot3/Background").gameObject.SendMessage("OnDrop", menu.transform.Find("Slots/Slot1/Background").gameObject);
		Assert.Null(player.SkillSet[0]);
		Assert.Same(bolt, player.SkillSet[2]);
		Assert.Same(bolt, Slot(3).Skill);
		AssertNoErrors();
	}

	[Fact]
	public void UpgradeToEvolutionAndLearnItWithAdventurePoints()
	{
		OpenSkillMenu(xp: 3, ap: 11);
		Tap("Buttons/Button2");
		// Starting from XP 3 and 11 adventure points, the upgrade raises XP to 4 and costs 5
		// points, which leaves 6.
		Assert.Equal(4, bolt.mSkillXp);
		Assert.Equal(6, player.adventurePoints);
		SkillMin fire = player.mSkills.Find("Feuerbombe").GetComponent<SkillMin>();
		Assert.False(fire.mlearned);
		// A gray tree node marks Feuerbombe as present but not yet learned.
		Assert.Equal(Color.gray, Find<UISprite>("Tree/Feuerbombe").color);

		Tap("Tree/Feuerbombe");
		Assert.Same(fire, Find<UICenterOnChild>("Scroll View/Grid").centeredObject.GetComponent<ShowcaseSkill>().MSkill);
		// Learning Feuerbombe costs 7 points, so with 6 it is refused and the no-currency window
		// opens.
		Tap("Buttons/Button2");
		Assert.False(fire.mlearned);
		Assert.Equal(6, player.adventurePoints);
		Assert.True(menu.transform.Find("NoCurrency").gameObject.activeSelf);

		player.adventurePoints = 7;
		Tap("Buttons/Button2");
		Assert.True(fire.mlearned);
		Assert.Equal(Color.white, Find<UISprite>("Tree/Feuerbombe").color);
		// With exactly 7 points, learning succeeds and leaves 0, which the AP label also shows.
		Assert.Equal(0, player.adventurePoints);
		Assert.Equal("0", Find<UILabel>("Buttons/APValue").text);
		AssertNoErrors();
	}

	[Fact]
	public void BuySkillSlotForDiamonds()
	{
		OpenSkillMenu(diamonds: 20);
		UICenterOnChild slide = Find<UICenterOnChild>("Scroll View/Grid");
		// Centring the end showcase turns Button2 into the slot purchase.
		slide.CenterOn(slide.transform.Find("Skill End(Clone)"));
		Tap("Buttons/Button2");
		Assert.Equal(8, player.mMaxSkillSlots);
		// The extra slots cost 15 diamonds, which takes 20 down to 5. A second purchase is then
		// refused and the no-diamonds popup opens.
		Assert.Equal(5, player.Diamond);

		Tap("Buttons/Button2");
		Assert.Equal(8, player.mMaxSkillSlots);
		Assert.Equal(5, player.Diamond);
		Assert.True(menu.transform.Find("NoDiamonds").gameObject.activeSelf);
		AssertNoErrors();
	}

	[Theory]
	[InlineData("Deutsch", "Elementargeschoss", "Dieser magische Angriff", "Brennen")]
	[InlineData("English", "Elemental Strike", "The Elemental Strike is", "Burning")]
	public void SkillNameAndDescriptionFollowTheLanguage(string language, string name, string desc, string buff)
	{
		OpenSkillMenu(language: language);
		GuiSkillTooltip tip = Find<GuiSkillTooltip>("Tooltip");
		Assert.Equal(name, tip.mName.text);
		Assert.StartsWith(desc, tip.mDesc.text);
		// The icon keeps the German animation name in every language; only the texts are
		// translated.
		Assert.Equal("Elementargeschoss", tip.mSkillShowcase.mIcon.spriteName);

		GameObject label = new GameObject("Label");
		// The label stays inactive until its text and translator are in place, so that activating
		// it translates "Elementargeschoss".
		label.SetActive(false);
		label.AddComponent<UILabel>().text = "Elementargeschoss";
		label.AddComponent<SkillTextTranslator>();
		label.SetActive(true);
		Assert.Equal(name, label.GetComponent<UILabel>().text);
		Assert.Equal(buff, label.AddComponent<BuffLoca>().Loca("Brennen"));
		AssertNoErrors();
	}

	[Fact]
	public void PrefightShowsTheEquippedSkills()
	{
		GameObject root = Prefab("GUI Prefight", typeof(UIRoot), typeof(PrefightLoader));
		root.SetActive(false);
		Set(root.GetComponent<PrefightLoader>(), "myUIRoot", root.GetComponent<UIRoot>());
		UISkillManagerPreF pref = Add<UISkillManagerPreF>(root, "Skills");
		for (int i = 1; i <= 6; i++)
			Set(pref, "mSkillSlot" + i, Add<UISprite>(pref.gameObject, "Slot" + i));
		SkillPrefab("Elementargeschoss", SkillList.Tier.One);
		PlayerWithBolt("English");
		GameObject dungeon = new GameObject("Dungeon");
		dungeon.SetActive(false); // only read by the prefight: the dungeon's name, the encounter's monster
		gm.NewDungeon = dungeon.AddComponent<NewDungeon>();
		gm.Encounter = dungeon.AddComponent<Encounter>();
		gm.Encounter.fighterTwo = dungeon.AddComponent<Monster>();
		// Index 1 is the second slot, so Slot2 shows the icon and Slot1 stays disabled.
		player.EquipSkill(bolt, 1);

		ButtonEventCall tap = new GameObject("Assign").AddComponent<ButtonEventCall>();
		tap.buttonEvent = ButtonEventCall.ButtonEvent.GoAssignSkills;
		tap.SendMessage("OnClick");
		Transform skills = GameObject.Find("GUI Prefight(Clone)").transform.Find("Skills");
		// These asserts run right after the tap, without advancing engine time.
		Assert.False(skills.Find("Slot1").GetComponent<UISprite>().enabled);
		Assert.True(skills.Find("Slot2").GetComponent<UISprite>().enabled);
		Assert.Equal("Elementargeschoss", skills.Find("Slot2").GetComponent<UISprite>().spriteName);
		AssertNoErrors();
	}
}
