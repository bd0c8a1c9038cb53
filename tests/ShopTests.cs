/*
 * Tests the smithy shop from end to end. The static builders put together the "GUI Shop" prefab
 * and its showcase prefabs, Boot adds a game manager and a player, and each test opens the shop by
 * tapping a smithy button before acting on it. OpenShop caches the ShopOrganizer and the buy
 * button in fields that ShowcaseOf and Buy read, so it has to run before them. Every purchase goes
 * through Buy: it centres a showcase, waits for the centring, then clicks buy. The asserts then
 * check currency, where the item ended up and which showcases remain.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class ShopTests : GameTest
{
	GameManager gm;
	Player player;
	/// <summary>
	/// Set by OpenShop, or directly by the first test, before ShowcaseOf or Buy can use it.
	/// </summary>
	ShopOrganizer shop;
	ButtonEventCall buy;

	// a child of parent for each widget and object field of c, as the prefab links them
	static T Widgets<T>(T c, GameObject parent) where T : Component
	{
		// Goes over the public fields of T. A GameObject field gets a child named after the field.
		// A field whose type derives from UIWidget gets such a child with that component added, so
		// a UILabel field mGoldValue gets a child "mGoldValue" holding a UILabel. Fields of any
		// other type are left untouched.
		foreach (FieldInfo f in typeof(T).GetFields())
			if (f.FieldType == typeof(GameObject))
				f.SetValue(c, Child(parent, f.Name));
			else if (typeof(UIWidget).IsAssignableFrom(f.FieldType))
				f.SetValue(c, Child(parent, f.Name).AddComponent(f.FieldType));
		// Returns the component so that calls can be nested, as in the shouter wiring below.
		return c;
	}

	static T ShowcasePrefab<T>(string name) where T : Component
	{
		GameObject go = Prefab(name, typeof(T));
		// The widget children are created under the prefab's own object, so they travel with each
		// instance of it.
		return Widgets(go.GetComponent<T>(), go);
	}

	static GameObject Popup(GameObject root, string name)
	{
		GameObject go = Child(root, name);
		// Starts inactive. GameObject.Find only returns active objects, so when a buy test finds
		// the popup, the code under test must have opened it.
		go.SetActive(false);
		return go;
	}

	static GameObject Scroll(GameObject root, string name)
	{
		// The scroll view sits on "<name>View". The grid beneath it is returned because the
		// organizers and the UICenterOnChild that Buy drives are both on the grid.
		GameObject view = Child(root, name + "View");
		view.AddComponent<UIPanel>();
		view.AddComponent<UIScrollView>();
		view.AddComponent<UIResetPos>();
		GameObject grid = Child(view, name + "Grid");
		grid.AddComponent<UIGrid>().cellWidth = 300f;
		grid.AddComponent<UICenterOnChild>();
		return grid;
	}

	// "GUI Shop" as its prefab holds it, saved inactive until ShowShopMenu: the shop grid with its ShopOrganizer and
	// UIShopShouter, the info labels, the buy button (no-money window), the sell grid of the inventory with the sell
	// button, the full-inventory popup
	static void ShopPrefab()
	{
		GameObject root = Prefab("GUI Shop", typeof(UIRoot));
		GameObject grid = Scroll(root, "Shop");
		ShopOrganizer org = grid.AddComponent<ShopOrganizer>();
		// The full-inventory test expects this popup to be shown when a buy is refused for lack of
		// slots.
		grid.AddComponent<PopupActivator>().mTarget = Popup(root, "InvFull");
		org.mPShowcase = ShowcasePrefab<ShopShowcase>("ShopShowcase");
		// A plain Showcase, so tests tell the insurance apart by mIsEnsurance rather than by type.
		org.mPShowcaseEnsurance = ShowcasePrefab<Showcase>("EnsuranceShowcase");
		// the skill offers: the showcase shows the skill's icon (no XP price) and the skills it may hold
		org.mPShowcaseSkill = Prefab("SkillShowcase", typeof(ShowcaseSkill)).GetComponent<ShowcaseSkill>();
		org.mPShowcaseSkill.mIcon = Add<UISprite>(org.mPShowcaseSkill.gameObject, "Icon");
		// Each skill prefab's mAnimation is its own name. The skill test relies on this for the
		// standard offer's name and icon, and for the list the second offer is drawn from.
		foreach (string skill in new[] { "Elementargeschoss", "Flammenhieb", "Erdschild", "Blitzangriff" })
			Prefab("PlayerSkills/" + skill, typeof(SkillMin)).GetComponent<SkillMin>().mAnimation = skill;
		Consumable potion = Prefab("Heal1", typeof(Consumable)).GetComponent<Consumable>();
		potion.mItemType = GuiList.ItemType.potion;
		potion.mKindOfPotion = GUILoca.GuiContent.PotionHeal1;
		// The single potion offer, one of the showcases counted in the first test.
		org.mPotionItems = new Item[] { potion };
		org.mShopInventory = Child(root, "ShopInventory").transform;
		// Set writes the field by name, which reaches slotHandler where a plain assignment is not
		// possible.
		Set(org, "slotHandler", Child(root, "Filter").AddComponent<UIInvSlotHandler>());

		GameObject info = Child(root, "Info");
		// The shouter component lives on the grid, but Widgets creates its label and button
		// children under "Info".
		UIShopShouter shouter = Widgets(grid.AddComponent<UIShopShouter>(), info);
		shouter.mAttributeMarking = Widgets(info.AddComponent<UIAttributeMarkOnItem>(), info);
		shouter.mMoney = Widgets(Child(root, "Money").AddComponent<UIDisplayMoney>(), root);
		shouter.mSkillLoca = info.AddComponent<SkillLoca>();
		// mTypVal only exists once Widgets has run on the shouter, so this line has to come after
		// it.
		shouter.mTypVal.gameObject.AddComponent<GUILoca>();
		GameObject button = Child(root, "Buy");
		button.AddComponent<UIButton>();
		button.AddComponent<ButtonEventCall>().mSource = grid;
		// The shouter's left and right button objects are moved under the Buy and Inventar
		// buttons, which is where the shop's clicks arrive.
		shouter.mButtonLeft.transform.parent = button.transform;
		shouter.mButtonRight.transform.parent = Child(root, "Inventar").AddComponent<UIButton>().transform;
		ShowNoCurrency no = button.AddComponent<ShowNoCurrency>();
		// The no-money window starts inactive; the refused-buy test finds it only if the buy
		// button opened it.
		no.mWindow = Popup(root, "NoMoney");
		no.mTitle = Child(no.mWindow, "Title").AddComponent<UILabel>();
		no.mDesc = Child(no.mWindow, "Desc").AddComponent<UILabel>();

		GameObject sellGrid = Scroll(root, "Sell");
		InvOrganizer inv = sellGrid.AddComponent<InvOrganizer>();
		inv.mPShowcase = ShowcasePrefab<InvShowcase>("InvShowcase");
		// The sell grid reuses the shop's insurance showcase prefab instead of building a second
		// one.
		inv.mPShowcaseEnsurance = org.mPShowcaseEnsurance;
		inv.mPEnd = ShowcasePrefab<Showcase>("InvEnd").gameObject;
		// SellingAnItemPaysItsSellPrice taps this button, and it acts on the sell grid.
		Child(root, "Sell").AddComponent<ButtonEventCall>().mSource = sellGrid;
		root.SetActive(false);
	}

	void Boot()
	{
		// The shop prefab has to be registered before the game manager and player exist.
		ShopPrefab();
		gm = BuildGameManager();
		player = BuildPlayer(Player.Race.Mensch, 5);
	}

	static void Tap(ButtonEventCall button, ButtonEventCall.ButtonEvent e)
	{
		// The event is set before the click, because ClickMe dispatches on whatever buttonEvent
		// holds at that moment.
		button.buttonEvent = e;
		button.ClickMe();
		// 0.3 seconds of engine time lets the handlers open menus or move items before the asserts
		// run.
		Engine.RunSeconds(0.3f);
	}

	void TapSmithy()
	{
		// A fresh button each time, so a second tap does not depend on the state of the first.
		Tap(new GameObject("Smithy").AddComponent<ButtonEventCall>(), ButtonEventCall.ButtonEvent.DoSmithyGUI);
	}

	void OpenShop()
	{
		Boot();
		// The first test does not set these keys and gets the tutorial shop on its first tap.
		// Setting them here lets OpenShop find a ShopOrganizer straight after one tap.
		PlayerPrefs.SetInt("Profile0DialogMarket", 1);
		PlayerPrefs.SetInt("Profile0NewShopItems", 1);
		TapSmithy();
		shop = Object.FindObjectOfType<ShopOrganizer>();
		buy = GameObject.Find("Buy").GetComponent<ButtonEventCall>();
	}

	ShopShowcase ShowcaseOf(Item item)
	{
		// Returns null once no showcase holds the item, and the buy test relies on that to see the
		// offer removed.
		return shop.GetComponentsInChildren<ShopShowcase>().FirstOrDefault(s => s.Item == item);
	}

	// the player drags the showcase to the centre (the shouter sets the buy button when it gets there) and taps buy
	void Buy(Component showcase)
	{
		shop.GetComponent<UICenterOnChild>().CenterOn(showcase.transform);
		// The longer wait covers the centring animation, so the shouter has pointed the buy button
		// at this showcase before the click.
		Engine.RunSeconds(2f);
		buy.ClickMe();
		Engine.RunSeconds(0.3f);
	}

	[Fact]
	public void SmithyOpensTheTutorialShopOnceThenTheRestockedShop()
	{
		GameObject tut = Prefab("Tut GUI Shop", typeof(UIRoot), typeof(TutShopLinker));
		// The tutorial linker's private buy button is filled by name. The first tap must pass this
		// same button to the market dialog.
		Set(tut.GetComponent<TutShopLinker>(), "tutBuyButton", Child(tut, "Buy").AddComponent<UIButton>());
		Boot();
		DialogLoader dialogs = new GameObject("Dialogs").AddComponent<DialogLoader>();
		Set(dialogs, "market1OpenGUI", new GameObject("Market1OpenGUI").AddComponent<SequentialEvent>());
		LoadManager.Instance.Dialogs = dialogs;
		GameObject dialog = new GameObject("MarketDialog");
		// The dialog starts inactive, so activeSelf after the tap shows that the smithy opened it.
		dialog.SetActive(false);
		gm.MarketDialog = dialog.AddComponent<SequentialEventManager>();
		gm.MarketDialog.sEvent = new SequentialEvent[0];
		TapSmithy();
		Assert.True(dialog.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Profile0NewShopItems"));
		// the tutorial shop hands its buy button to the market dialog
		Assert.Same(GameObject.Find("Tut GUI Shop(Clone)").GetComponentInChildren<UIButton>(), dialogs.Market1OpenGUI.theButton);
		// The first tap shows only the tutorial, with no real shop organizer.
		Assert.Null(Object.FindObjectOfType<ShopOrganizer>());

		TapSmithy();
		// The second tap replaces the tutorial with the restocked shop and clears the new-items
		// flag.
		Assert.Null(GameObject.Find("Tut GUI Shop(Clone)"));
		shop = Object.FindObjectOfType<ShopOrganizer>();
		Assert.Equal(0, PlayerPrefs.GetInt("Profile0NewShopItems"));
		Assert.Equal(8, shop.mItems.Length);
		for (int i = 0; i < shop.mItems.Length; i++)
		{
			Gear gear = shop.mItems[i];
			// Of the eight items, indices 0 to 5 cost gold and have quality 1 to 3. Indices 6 and
			// 7 cost diamonds and have quality 3 or 4.
			bool diamond = i >= 6;
			Assert.InRange(gear.GetQuality(), diamond ? 3 : 1, diamond ? 4 : 3);
			int price = (int)gm.GoldStats.GearPrice(gear.GetQuality(), gear.mItemLevel);
			Assert.Equal(diamond, ShowcaseOf(gear).mDiamond);
			// A diamond showcase shows the gold price converted by PrizeToDiamond; a gold showcase
			// shows GearPrice unchanged.
			Assert.Equal((diamond ? (int)gm.GoldStats.PrizeToDiamond(price) : price).ToString(), ShowcaseOf(gear).mGoldValue.text);
		}
		// the gear, the potion, the gold and the three diamond offers, and the insurance
		Assert.Equal(13, shop.GetComponentsInChildren<ShopShowcase>().Length);
		Assert.Single(shop.GetComponentsInChildren<Showcase>(), s => s.mIsEnsurance);
		AssertNoErrors();
	}

	[Theory]
	[InlineData(0, false)]
	[InlineData(6, true)]
	public void BuyingGearPaysItsPriceAndMovesItToTheInventory(int index, bool diamond)
	{
		OpenShop();
		Gear gear = shop.mItems[index];
		// The price is read from the label, so it is in whichever currency the showcase uses.
		// Giving the player price plus 5, say 125 for a price of 120, should leave exactly 5 after
		// the buy.
		int price = int.Parse(ShowcaseOf(gear).mGoldValue.text);
		if (diamond) player.IncreaseDiamonds(price + 5); else player.Gold = price + 5;
		Buy(ShowcaseOf(gear));
		Assert.Equal(5, diamond ? player.Diamond : player.Gold);
		// A bought item is reparented under the player's inventory transform.
		Assert.Equal(player.mInventory, gear.transform.parent);
		Assert.DoesNotContain(gear, shop.mItems);
		Assert.Null(ShowcaseOf(gear));
		AssertNoErrors();
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void BuyingIsRefusedWithoutGoldOrInventorySpace(bool fullInventory)
	{
		OpenShop();
		Gear gear = shop.mItems[0];
		// Without the full-inventory flag the player is one gold short, for example 99 for a price
		// of 100. With it the player has the exact price but zero slots. In both cases the gold
		// must stay unchanged.
		int gold = gear.getGoldValue() - (fullInventory ? 0 : 1);
		player.Gold = gold;
		if (fullInventory) player.mMaxInvSlots = 0;
		Buy(ShowcaseOf(gear));
		Assert.Equal(gold, player.Gold);
		Assert.NotNull(ShowcaseOf(gear));
		Assert.NotNull(GameObject.Find(fullInventory ? "InvFull" : "NoMoney"));
		AssertNoErrors();
	}

	// the exchange offers: 3000 gold for 40 diamonds, 20 diamonds for 2000 gold
	[Theory]
	[InlineData(GuiList.ItemType.gold, 5000, 0)]
	[InlineData(GuiList.ItemType.diamond2, 0, 60)]
	public void ExchangeOffersTradeDiamondsAndGold(GuiList.ItemType offer, int gold, int diamonds)
	{
		OpenShop();
		// Both rows start from 2000 gold and 40 diamonds, and each offer uses up all of one of the
		// two currencies.
		player.Gold = 2000;
		player.IncreaseDiamonds(40);
		Buy(shop.GetComponentsInChildren<ShopShowcase>().First(s => s.Item.mItemType == offer));
		Assert.Equal(gold, player.Gold);
		Assert.Equal(diamonds, player.Diamond);
		AssertNoErrors();
	}

	[Fact]
	public void SellingAnItemPaysItsSellPrice()
	{
		OpenShop();
		Gear sold = shop.CreateNewShopItem(GuiList.ItemType.head, 2), kept = shop.CreateNewShopItem(GuiList.ItemType.feet, 1);
		player.PutInInventory(sold, false);
		player.PutInInventory(kept, false);
		InvOrganizer inv = Object.FindObjectOfType<InvOrganizer>();
		// Organize rebuilds the sell showcases so that they include the two items just added.
		inv.Organize();
		Engine.RunSeconds(0.3f);
		// The expected gold is computed before the sale, because the sold item is destroyed and
		// can no longer be read.
		int gold = player.Gold + (int)gm.GoldStats.GetSellPrice(sold.getGoldValue());
		inv.GetComponent<UICenterOnChild>().CenterOn(inv.GetComponentsInChildren<InvShowcase>().First(s => s.Item == sold).transform);
		Tap(GameObject.Find("Sell").GetComponent<ButtonEventCall>(), ButtonEventCall.ButtonEvent.ShopSellItem);
		Assert.Equal(gold, player.Gold);
		// Unity's == compares equal to null for a destroyed object, while Assert.Null would still
		// see a live C# reference.
		Assert.True(sold == null);
		Assert.Equal(new Item[] { kept }, inv.GetComponentsInChildren<InvShowcase>().Select(s => s.Item));
		AssertNoErrors();
	}

	// the standard skill costs gold (its name in English is not the one it is sold under), the second one diamonds
	[Fact]
	public void TheShopOffersTwoSkillsBoughtForGoldAndDiamonds()
	{
		OpenShop();
		// The language is switched after the shop is open, so the skill offers are looked up under
		// English.
		gm.SetLanguage("English");
		player.Gold = 300;
		player.IncreaseDiamonds(15);
		ShowcaseSkill[] offers = shop.GetComponentsInChildren<ShowcaseSkill>();
		Assert.Equal(2, offers.Length);
		SkillMin standard = offers[0].MSkill;
		Assert.Equal("Elementargeschoss", standard.mAnimation);
		Assert.Equal("Elementargeschoss", offers[0].mIcon.spriteName);
		Buy(offers[0]);
		// The standard skill costs StandardSkillGold in gold and leaves the diamonds untouched.
		Assert.Equal(300 - (int)gm.GoldStats.StandardSkillGold(), player.Gold);
		Assert.Equal(15, player.Diamond);
		Assert.Equal(player.mSkills, standard.transform.parent);
		Assert.Same(player, standard.SkillsOwner);
		// The skill purchase also increments this per-profile counter.
		Assert.Equal(1, PlayerPrefs.GetInt("Profile0TimesSkillBought"));

		// The offers are looked up again after the first purchase instead of reusing the earlier
		// array.
		SkillMin second = shop.GetComponentsInChildren<ShowcaseSkill>()[1].MSkill;
		Assert.Contains(second.mAnimation, new[] { "Flammenhieb", "Erdschild", "Blitzangriff" });
		Buy(shop.GetComponentsInChildren<ShowcaseSkill>()[1]);
		Assert.Equal(15 - (int)gm.GoldStats.DiamondPriceSkill(), player.Diamond);
		Assert.Equal(player.mSkills, second.transform.parent);
		AssertNoErrors();
	}

	[Fact]
	public void BuyingTheInsuranceSetsTheFlagAndRemovesTheOffer()
	{
		OpenShop();
		int price = (int)gm.GoldStats.GetInsurancePrice();
		// One gold above the price, so exactly 1 should remain after the purchase.
		player.Gold = price + 1;
		Buy(shop.GetComponentsInChildren<Showcase>().First(s => s.mIsEnsurance));
		Assert.True(player.goblinEnsurance);
		Assert.Equal(1, player.Gold);
		// The purchase also records the insurance in this profile pref.
		Assert.Equal(1, PlayerPrefs.GetInt("Profile0EnsuranceUse"));
		// After the purchase the insurance offer is gone from the shop grid.
		Assert.DoesNotContain(shop.GetComponentsInChildren<Showcase>(), s => s.mIsEnsurance);
		AssertNoErrors();
	}
}
