/*
 * Drives the inventory menu the way a player would. InventoryPrefab builds the GUI Inv prefab with
 * its grid, showcases, buttons, sell window, diamonds popup and filter tabs. The constructor,
 * which xUnit runs again for each test, builds the game manager and a player at full health. Each
 * test puts items in with Item, opens the menu with Open, centers an item with Focus and presses
 * buttons with Tap, then checks slots, stats, gold, diamonds and the showcases shown. Open sets
 * menu, which Grid, Showcases, Focus and Tap all read, so it must come first.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class InventoryTests : GameTest
{
	readonly GameManager gm;
	readonly Player player;
	UIRoot menu;

	public InventoryTests()
	{
		InventoryPrefab();
		gm = BuildGameManager();
		player = BuildPlayer();
		// The full HP is 80 here, which the equip test raises to 100 and brings back.
		player.HPNow = player.GetMaxHP();
	}

	// the labels, sprites and objects a prefab links to a component, made under parent
	static void Widgets(Component c, GameObject parent)
	{
		// Only public instance fields that are still null and typed UILabel, UISprite or
		// GameObject are filled, each with a child named after the field: a GameObject field gets
		// the child itself, the others a new component of their type. Fields set earlier are kept,
		// which is why mAttributeMarking is assigned before Widgets(shouter, info).
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			if (f.GetValue(c) == null && (f.FieldType == typeof(UILabel) || f.FieldType == typeof(UISprite) || f.FieldType == typeof(GameObject)))
			{
				GameObject go = Child(parent, f.Name);
				f.SetValue(c, f.FieldType == typeof(GameObject) ? (object)go : go.AddComponent(f.FieldType));
			}
	}

	static UILabel Button(GameObject root, string name, GameObject source)
	{
		GameObject b = Child(root, name);
		b.AddComponent<UIButton>();
		// Both buttons take the grid as their source; the returned label is the button's caption.
		b.AddComponent<ButtonEventCall>().mSource = source;
		return Child(b, "Label").AddComponent<UILabel>();
	}

	// "GUI Inv": scroll view and grid (UIGrid, UICenterOnChild, InvOrganizer, UIInvShouter), the showcase and end
	// prefabs, the two buttons, the "equipped, sell?" window, the no-diamonds popup and two filter tabs
	static void InventoryPrefab()
	{
		GameObject showcase = Prefab("InvShowcase", typeof(InvShowcase));
		Widgets(showcase.GetComponent<InvShowcase>(), showcase);
		GameObject floater = Prefab("FloatingNumber", typeof(FloatingNumber));
		Widgets(floater.GetComponent<FloatingNumber>(), floater);
		GameObject root = Prefab("GUI Inv", typeof(UIRoot), typeof(InventoryManager));
		GameObject view = Child(root, "Scroll View");
		view.AddComponent<UIPanel>();
		view.AddComponent<UIScrollView>();
		view.AddComponent<UIResetPos>();
		GameObject grid = Child(view, "Grid");
		UIGrid uiGrid = grid.AddComponent<UIGrid>();
		uiGrid.cellWidth = 300f;
		uiGrid.sorting = UIGrid.Sorting.Custom;
		grid.AddComponent<UICenterOnChild>();
		grid.AddComponent<GUILoca>();
		InvOrganizer org = grid.AddComponent<InvOrganizer>();
		org.mPShowcase = showcase.GetComponent<InvShowcase>();
		// The end entry is added as a Showcase, while Showcases looks for InvShowcase;
		// BuyInventorySlots reaches it with GetComponentInChildren<Showcase>.
		org.mPEnd = Prefab("InvEnd", typeof(Showcase));
		Set(root.GetComponent<InventoryManager>(), "invOrganizer", org);
		GameObject info = Child(root, "Info");
		UIInvShouter shouter = grid.AddComponent<UIInvShouter>();
		shouter.mButtonLeft = Button(root, "Left", grid);
		shouter.mButtonRight = Button(root, "Right", grid);
		shouter.mAttributeMarking = Child(info, "Marks").AddComponent<UIAttributeMarkOnItem>();
		Widgets(shouter.mAttributeMarking, info);
		Widgets(shouter, info);
		// mTypVal exists only because Widgets created it just above.
		shouter.mTypVal.gameObject.AddComponent<GUILoca>();
		shouter.mTypVal.gameObject.AddComponent<GuiLocaHandler>();

		GameObject noDiamonds = Child(root, "NoDiamonds");
		// Hidden at first; BuyInventorySlots expects it shown when fewer than 10 diamonds are left
		// for the purchase.
		noDiamonds.SetActive(false);
		DeactivateOther deactivate = grid.AddComponent<DeactivateOther>();
		deactivate.mTarget = noDiamonds;
		deactivate.mOther = info;

		GameObject window = Child(root, "SellWindow");
		SellIfEquipped sell = window.AddComponent<SellIfEquipped>();
		sell.mInvShowcase = Child(window, "Showcase").AddComponent<InvShowcase>();
		Widgets(sell.mInvShowcase, sell.mInvShowcase.gameObject);
		Widgets(sell, window);
		sell.oldInvGrid = org;
		SellApproved yes = Child(window, "Yes").AddComponent<SellApproved>();
		yes.mWindowSIE = sell;
		yes.mApproved = true;
		// Hidden until Right is tapped on an equipped item; Yes then confirms the sale or the
		// throw.
		window.SetActive(false);
		root.transform.Find("Right").gameObject.AddComponent<IsEquippedSell>().mWindow = sell;

		UIInvSlotHandler tabs = Child(root, "Tabs").AddComponent<UIInvSlotHandler>();
		tabs.mBackground = "Tab";
		tabs.mBackgroundHighlighted = "TabHi";
		// The tabs are named after these types, "head" and "weapon", which are the paths Tap uses.
		tabs.mSlotTypes = new[] { GuiList.ItemType.head, GuiList.ItemType.weapon };
		tabs.mSlots = new UISprite[2];
		for (int i = 0; i < 2; i++)
		{
			GameObject tab = Child(tabs.gameObject, tabs.mSlotTypes[i].ToString());
			tabs.mSlots[i] = tab.AddComponent<UISprite>();
			InvFilter filter = tab.AddComponent<InvFilter>();
			filter.mOrganizer = org;
			filter.mInvSlotHandler = tabs;
			filter.mItemCategory = tabs.mSlotTypes[i];
		}
	}

	T Item<T>(GuiList.ItemType type, GuiList.Attrib attrib, int level) where T : Item
	{
		T item = new GameObject(type.ToString()).AddComponent<T>();
		item.mItemType = type;
		item.mItemLevel = level;
		// The cast goes through Item because a generic T cannot be cast straight to Gear; only
		// gear gets the attribute.
		if (item is Gear) ((Gear)(Item)item).mAttrib1 = attrib;
		player.PutInInventory(item, false);
		return item;
	}

	// the main menu's inventory button
	void Open()
	{
		ButtonEventCall button = new GameObject("Inventar").AddComponent<ButtonEventCall>();
		button.buttonEvent = ButtonEventCall.ButtonEvent.DoInventoryGUI;
		button.ClickMe();
		Engine.RunSeconds(1f);
		// activeMenu is a private field of the game manager, read after the one-second wait for
		// the menu to open.
		menu = Get<UIRoot>(gm, "activeMenu");
	}

	Transform Grid { get { return menu.transform.Find("Scroll View/Grid"); } }

	InvShowcase[] Showcases { get { return Grid.GetComponentsInChildren<InvShowcase>(); } }

	// dragging the list until this item's showcase is in the middle
	void Focus(Item item)
	{
		// Every matching showcase is centered; an item with no showcase is skipped, and the wait
		// runs all the same.
		foreach (InvShowcase s in Showcases)
			if (s.Item == item) Grid.GetComponent<UICenterOnChild>().CenterOn(s.transform);
		Engine.RunSeconds(1f);
	}

	ButtonEventCall.ButtonEvent Tap(string path)
	{
		GameObject go = menu.transform.Find(path).gameObject;
		go.SendMessage("OnClick");
		Engine.RunSeconds(1f);
		// The event is read after the wait, so it is what the button offers after the tap, e.g.
		// GoUnEquipItem once the sword is on; objects without a ButtonEventCall, like the tabs and
		// Yes, give noFunction.
		return go.GetComponent<ButtonEventCall>() ? go.GetComponent<ButtonEventCall>().buttonEvent : ButtonEventCall.ButtonEvent.noFunction;
	}

	[Fact]
	public void EquipWeaponAndHelmetThenUnequip()
	{
		Weapon sword = Item<Weapon>(GuiList.ItemType.weapon, GuiList.Attrib.Initiative, 2);
		Gear helmet = Item<Gear>(GuiList.ItemType.head, GuiList.Attrib.Ausdauer, 4);
		Open();
		Assert.Equal(2, Showcases.Length);
		Assert.Equal(80, player.GetMaxHP());

		Focus(sword);
		Assert.Equal(ButtonEventCall.ButtonEvent.GoUnEquipItem, Tap("Left"));
		// The level 2 Initiative sword lifts mana to 60, and the level 4 Ausdauer helmet lifts
		// current and max HP from 80 to 100; taking the helmet off brings both back to 80 while
		// the sword stays.
		Assert.Same(sword, player.equipment.WeaponSlot);
		Assert.Equal(60, player.ManaNow);
		Focus(helmet);
		Tap("Left");
		Assert.Same(helmet, player.equipment.HeadSlot);
		Assert.Equal(100, player.HPNow);
		Assert.Equal(100, player.GetMaxHP());

		Assert.Equal(ButtonEventCall.ButtonEvent.GoEquipItem, Tap("Left"));
		Assert.Null(player.equipment.HeadSlot);
		Assert.Equal(80, player.HPNow);
		Assert.Same(sword, player.equipment.WeaponSlot);
		AssertNoErrors();
	}

	[Fact]
	public void SellEquippedItemAfterTheQuestion()
	{
		Gear helmet = Item<Gear>(GuiList.ItemType.head, GuiList.Attrib.Ausdauer, 4);
		player.EquipGear(helmet);
		// The expected gold is fixed before the sale, from the helmet's sell price.
		int gold = player.Gold + (int)gm.GoldStats.GetSellPrice(helmet.getGoldValue());
		Open();
		Focus(helmet);
		Tap("Right");
		// An equipped item asks first: the window opens and the helmet stays on.
		Assert.True(menu.transform.Find("SellWindow").gameObject.activeSelf);
		Assert.Same(helmet, player.equipment.HeadSlot);

		Tap("SellWindow/Yes");
		Assert.Equal(gold, player.Gold);
		// Unity's == reports a destroyed object as null, while Assert.Null would only check the C#
		// reference.
		Assert.True(helmet == null);
		Assert.Null(player.equipment.HeadSlot);
		Assert.Empty(Showcases);
		AssertNoErrors();
	}

	[Fact]
	public void ThrowItemsAwayInTheDungeon()
	{
		Weapon sword = Item<Weapon>(GuiList.ItemType.weapon, GuiList.Attrib.Staerke, 1);
		Gear helmet = Item<Gear>(GuiList.ItemType.head, GuiList.Attrib.Ausdauer, 4);
		player.EquipGear(helmet);
		GameObject dungeon = new GameObject("Dungeon");
		dungeon.SetActive(false);
		gm.NewDungeon = dungeon.AddComponent<NewDungeon>();
		// With a NewDungeon set and the prefight menu as the previous menu, Right offers
		// InvThrowItem instead of selling.
		gm.PreviousMenu = gm.PrefightMenu;
		int gold = player.Gold;
		Open();
		Focus(sword);
		Assert.Equal(ButtonEventCall.ButtonEvent.InvThrowItem, menu.transform.Find("Right").GetComponent<ButtonEventCall>().buttonEvent);
		Tap("Right");
		Assert.True(sword == null);

		Focus(helmet);
		Tap("Right");
		Tap("SellWindow/Yes");
		Assert.True(helmet == null);
		Assert.Null(player.equipment.HeadSlot);
		Assert.Equal(80, player.GetMaxHP());
		// Throwing away pays nothing, and the helmet's HP bonus goes with it.
		Assert.Equal(gold, player.Gold);
		Assert.Empty(Showcases);
		AssertNoErrors();
	}

	[Fact]
	public void LeashPetShownAfterAPotion()
	{
		Consumable potion = Item<Consumable>(GuiList.ItemType.potion, GuiList.Attrib.none, 0);
		potion.mKindOfPotion = GUILoca.GuiContent.PotionHeal1;
		potion.mAmountofConsumables = 2;
		Pet pet = Item<Pet>(GuiList.ItemType.pet, GuiList.Attrib.Ausdauer, 1);
		Open();
		Focus(potion);
		Focus(pet);
		// Centering the potion on the way to the pet uses nothing, so its count is still 2 after
		// the pet is equipped.
		Assert.Equal("", Grid.GetComponent<UIInvShouter>().mDesc.text);
		Tap("Left");
		Assert.Same(pet, player.equipment.PetSlot);
		Assert.Equal(2, potion.mAmountofConsumables);
		AssertNoErrors();
	}

	// the heal-and-mana potion restores mana on top of what is left
	[Theory]
	[InlineData(Consumable.UseEffect.plusHP)]
	[InlineData(Consumable.UseEffect.plusAuHP)]
	public void UsePotionUntilTheLastIsGone(Consumable.UseEffect effect)
	{
		Consumable potion = Item<Consumable>(GuiList.ItemType.potion, GuiList.Attrib.none, 0);
		potion.mKindOfPotion = GUILoca.GuiContent.PotionHeal1;
		potion.mUseEffect = effect;
		potion.mAmountInPercent = 25;
		potion.mAmountofConsumables = 2;
		// With 10 HP, each use adds 21 (10 to 31 to 52); mana starts one short of the total, and
		// only plusAuHP fills it.
		player.HPNow = 10;
		player.ManaNow = player.totalManaPoints() - 1;
		Open();
		Focus(potion);
		Tap("Left");
		Assert.Equal(31, player.HPNow);
		Assert.Equal(player.totalManaPoints() - (effect == Consumable.UseEffect.plusHP ? 1 : 0), player.ManaNow);
		Assert.Equal(1, potion.mAmountofConsumables);
		// The new health is also written to the profile's prefs.
		Assert.Equal(31, PlayerPrefs.GetInt("Profile0PlayerHealth"));

		Tap("Left");
		Assert.Equal(52, player.HPNow);
		// The second use takes the last potion, so the item is destroyed and its showcase removed.
		Assert.True(potion == null);
		Assert.Empty(Showcases);
		AssertNoErrors();
	}

	[Theory]
	[InlineData(10, 0, 15)]
	[InlineData(9, 9, 10)]
	public void BuyInventorySlots(int diamonds, int diamondsAfter, int slotsAfter)
	{
		// Ten diamonds buy five slots, 10 to 15; with 9 nothing is spent and the NoDiamonds popup
		// shows. A purchase replaces the menu: the old root is destroyed and a new activeMenu is
		// set.
		player.Diamond = diamonds;
		Open();
		UIRoot opened = menu;
		// With no items, the grid's first Showcase is the end entry.
		Grid.GetComponent<UICenterOnChild>().CenterOn(Grid.GetComponentInChildren<Showcase>().transform);
		Engine.RunSeconds(1f);
		Assert.Equal(ButtonEventCall.ButtonEvent.MoreInvSlots, menu.transform.Find("Left").GetComponent<ButtonEventCall>().buttonEvent);

		Tap("Left");
		Assert.Equal(diamondsAfter, player.Diamond);
		Assert.Equal(slotsAfter, player.mMaxInvSlots);
		if (diamonds < 10) Assert.True(opened.transform.Find("NoDiamonds").gameObject.activeSelf);
		else Assert.True(opened == null && Get<UIRoot>(gm, "activeMenu") != null);
		AssertNoErrors();
	}

	[Fact]
	public void FilterShowsOneItemType()
	{
		// Three items, two of them helmets: the head tab shows only the two and is highlighted,
		// and tapping it again brings all three back.
		Item<Weapon>(GuiList.ItemType.weapon, GuiList.Attrib.Staerke, 1);
		Gear helmet = Item<Gear>(GuiList.ItemType.head, GuiList.Attrib.Ausdauer, 1);
		Item<Gear>(GuiList.ItemType.head, GuiList.Attrib.Staerke, 2);
		Open();
		Assert.Equal(3, Showcases.Length);

		Tap("Tabs/head");
		Assert.Equal(2, Showcases.Length);
		Assert.All(Showcases, s => Assert.Equal(GuiList.ItemType.head, s.Item.mItemType));
		Assert.Equal("TabHi", menu.transform.Find("Tabs/head").GetComponent<UISprite>().spriteName);
		Assert.Equal("Tab", menu.transform.Find("Tabs/weapon").GetComponent<UISprite>().spriteName);

		Tap("Tabs/head");
		Assert.Equal(3, Showcases.Length);
		Assert.Equal("Tab", menu.transform.Find("Tabs/head").GetComponent<UISprite>().spriteName);
		AssertNoErrors();
	}
}
