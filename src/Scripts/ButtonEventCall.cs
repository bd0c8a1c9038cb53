/*
 * Maps a UI button click to one game action: the action is picked in the inspector through
 * buttonEvent, and affectedValue and mSource supply its argument and the UI object it works on.
 * OnClick forwards to ClickMe, which switches on buttonEvent and calls into the GameManager
 * singleton, its Player, Saver and GoldStats, plus components found on mSource. Most actions play
 * a GUI sound first, then change menus, currency, inventory or PlayerPrefs. PlayerPrefs keys are
 * prefixed with "Profile" plus GameManager.Profile, so each profile keeps its own flags. Start
 * localizes the child label text once, unless noLoca is set.
 */
using UnityEngine;
using System.Collections;
using System;

public class ButtonEventCall : MonoBehaviour
{
    /// <summary>
    /// When true, Start leaves the child UILabel text as authored instead of passing it through
    /// GUILoca.Loca.
    /// </summary>
    public bool noLoca;

    /// <summary>
    /// Selects which branch of ClickMe runs for this button. A value with no matching case, or with
    /// an empty case, makes a click do nothing.
    /// </summary>
    public enum ButtonEvent
    {
        noFunction,
        DoInventoryGUI,
        DoSkillsGUI,
        DoDungeonGUI,
        DoSmithyGUI,
        DoAlchemistGUI,
        StartDungeon,
        GoAssignSkills,
        StartCombat,
        EndEncounterPick,
        EndEncounterDismiss,
        DoMainMenu,
        GoPrevMenu,
        GoEquipItem,
        GoUnEquipItem,
        PickRace,
        CloseSelf,
        EndEncounter,
        ShopBuyItem,
        ShopSellItem,
        DoPostFightGUI,
        PickLanguage,
        InvSellItem,
        InvThrowItem,
        ShopBuySkill,
        ShopBuyDiamond,
        UsePotion,
        ShowMainMenu,
        DiamondShopsGoBack,
        MoreInvSlots,
        ResumeCurrentEncounter,
        PickSpecialEncounter,
        ShopBuyInsurance,
        PickProfile,
        ResetProfile,
        OpenFacebook,
        PlayClickSound,
        OpenAchievements,
        GoPrevBeforeSettings,
        ShowCredits,
        OpenSettings,
        OpenProfileSelection,
        QuitGame,
        OpenSelrania,
        OpenGartaRix,
        Retreat,
        MoreGames,
        RateGame
    }

    /// <summary>
    /// Chosen per button in the inspector and read only inside ClickMe's switch.
    /// </summary>
    public ButtonEvent buttonEvent;
    /// <summary>
    /// Numeric argument for the selector cases (race, language, profile) and the amount granted by
    /// currency purchases. The default of -1 matches no selector case, so those cases fall back to
    /// their default branch.
    /// </summary>
    public int affectedValue = -1;
    /// <summary>
    /// Only the ShowCredits case reads it. ClickMe replaces a null value with the GameManager's own
    /// GameObject before the switch runs.
    /// </summary>
    public GameObject affectedObject;

    /// <summary>
    /// UI object the item, shop and loot actions act on. They expect it to carry UICenterOnChild
    /// (whose centeredObject is the selected showcase), an organizer, LootManager or a popup
    /// activator, depending on the action.
    /// </summary>
    public GameObject mSource;

    /// <summary>
    /// Holds the centered shop showcase between lines of ShopBuyItem so its x position can be read
    /// after the purchase.
    /// </summary>
    private GameObject obj2;

    void Start()
    {
        // A GUILoca is added when missing, so the Loca call below always finds one.
        if (!(bool)GetComponent<GUILoca>())
        {
            gameObject.AddComponent<GUILoca>();
        }
        // GetComponentInChildren also searches this GameObject itself, so a label on the button
        // counts too. The text is translated once, at start.
        if ((bool)GetComponentInChildren<UILabel>() && !noLoca)
        {
            UILabel label = GetComponentInChildren<UILabel>();
            label.text = GetComponent<GUILoca>().Loca(label.text);
        }
    }

    public void ClickMe()
    {
        // Fallback target for actions that read affectedObject; only ShowCredits uses it.
        if (affectedObject == null)
        {
            affectedObject = GameManager.Instance.gameObject;
        }

        SaveManager Saver = GameManager.Instance.Saver;

        // Switch sections in C# share one scope, so these locals, and later ones such as player
        // and obj, are declared once and reused by several cases. Each case assigns them before
        // use.
        GameManager gm = null;
        GoldStats gs = null;
        Item citem = null;

        switch (buttonEvent)
        {
            case ButtonEvent.noFunction:
                break;

            case ButtonEvent.DoDungeonGUI:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                GameManager.Instance.ShowDungeonMenu();
                break;

            case ButtonEvent.DoInventoryGUI:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                GameManager.Instance.ShowInventoryMenu();
                break;

            case ButtonEvent.DoPostFightGUI:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                GameManager.Instance.ShowPostfightMenu();
                break;

            case ButtonEvent.DoSmithyGUI:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);

                // The market flag is written before the tutorial shop opens. Only the first visit
                // per profile gets the tutorial shop; every later visit opens the normal one.
                if (!PlayerPrefs.HasKey("Profile" + GameManager.Profile + "DialogMarket"))
                {
                    Debug.Log("MarketDialog unseen. starting tutorial shop");
                    PlayerPrefs.SetInt("Profile" + GameManager.Profile + "DialogMarket", 1);
                    GameManager.Instance.ShowTutorialShopMenu();
                }
                else
                {
                    Debug.Log("Market dialog seen. starting normal shop");
                    GameManager.Instance.ShowShopMenu();
                }
                break;

            case ButtonEvent.StartDungeon:
                break;

            case ButtonEvent.StartCombat:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.fight);
                // The current encounter's Combat is completed before the combat coroutine starts.
                GameManager.Instance.Encounter.GetComponent<Combat>().CompleteTheSet();
                // The coroutine runs on the GameManager, not on this button. Hiding or
                // deactivating the button's menu therefore does not stop it.
                GameManager.Instance.StartCoroutine(GameManager.Instance.StartCombat());
                break;

            case ButtonEvent.GoAssignSkills:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                GameManager.Instance.ShowPreFightMenu();
                break;

            // The selected showcase's item is equipped. Weapons get the sword sound and other gear
            // the generic equip sound. Organize then receives the item, so the organizer can lay
            // the grid out around it.
            case ButtonEvent.GoEquipItem:

                //mSource should be the Gear Choice Button
                Item item = mSource.GetComponent<UICenterOnChild>().centeredObject.GetComponent<InvShowcase>().Item;

                if (item.GetComponent<Gear>().mItemType == GuiList.ItemType.weapon)
                {
                    GuiSoundManager.Instance.PlaySound(GuiList.GUISound.equipSword);
                }
                else
                {
                    GuiSoundManager.Instance.PlaySound(GuiList.GUISound.equip);
                }

                GameManager.Instance.Player.EquipGear(item.GetComponent<Gear>());
                Debug.Log(item.getName());
                mSource.GetComponent<InvOrganizer>().Organize(item);
                break;

            // Mirrors GoEquipItem, except that Organize receives the showcase transform.
            case ButtonEvent.GoUnEquipItem:

                //mSource should be the Gear Choice Button
                Item item2 = mSource.GetComponent<UICenterOnChild>().centeredObject.GetComponent<InvShowcase>().Item;
                // The showcase object is kept so the organizer can re-center on the same entry
                // after unequipping.
                GameObject gOItem = mSource.GetComponent<UICenterOnChild>().centeredObject;

                if (item2.GetComponent<Gear>().mItemType == GuiList.ItemType.weapon)
                {
                    GuiSoundManager.Instance.PlaySound(GuiList.GUISound.equipSword);
                }
                else
                {
                    GuiSoundManager.Instance.PlaySound(GuiList.GUISound.equip);
                }

                GameManager.Instance.Player.UnEquipGear(mSource.GetComponent<UICenterOnChild>().centeredObject.GetComponent<InvShowcase>().Item.GetComponent<Gear>());
                mSource.GetComponent<InvOrganizer>().Organize(gOItem.transform);
                break;

            // Loot whose item type is none is currency. Its diamond or gold value is credited and
            // the loot object destroyed. Any other item goes to the inventory when there is space;
            // otherwise a popup opens and the encounter stays open.
            case ButtonEvent.EndEncounterPick:
                if (mSource.GetComponent<LootManager>().mShowcase.Item.getItemType() == GuiList.ItemType.none)
                {
                    GuiSoundManager.Instance.PlaySound(GuiList.GUISound.sell);

                    //Get Gold from the golditem;
                    if (mSource.GetComponent<LootManager>().mShowcase.Item.mDiamond)
                    {
                        GameManager.Instance.Player.IncreaseDiamonds(mSource.GetComponent<LootManager>().mShowcase.Item.getDiamondValue());
                    }
                    else
                    {
                        GameManager.Instance.Player.IncreaseGold(mSource.GetComponent<LootManager>().mShowcase.Item.getGoldValue(), true);
                    }
                    Destroy(mSource.GetComponent<LootManager>().mShowcase.Item.gameObject);

                    // The post-fight state decides the argument to EndEncounter: true after a
                    // battle, false otherwise.
                    if (GameManager.Instance.PostfightMenu.GetComponent<UIPostfightState>().state == UIPostfightState.PostFightState.AfterBattle)
                    {
                        GameManager.Instance.EndEncounter(true);
                    }
                    else
                    {
                        GameManager.Instance.EndEncounter(false);
                    }

                    // Runs after EndEncounter so a fountain, merchant or treasure menu may replace
                    // the menu shown next.
                    CheckForSpecialEncounter();

                    // During the tutorial, items, equipment and gold are written to storage right
                    // away, with gold under the per-profile PlayerGold key.
                    if (GameManager.Instance.TutorialIsActive())
                    {
                        GameManager.Instance.Saver.SavePlayerItems();
                        GameManager.Instance.Saver.SaveEquipment();
                        PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerGold", GameManager.Instance.Player.Gold);
                    }
                }
                else
                {
                    // The space check comes before anything changes, so on a full inventory the
                    // loot item is kept and only the popup appears.
                    if (GameManager.Instance.Player.HasInvSpace())
                    {
                        //transfer item to player
                        if (mSource.GetComponent<LootManager>().mShowcase.Item.getItemType() == GuiList.ItemType.weapon)
                        {
                            GuiSoundManager.Instance.PlaySound(GuiList.GUISound.equipSword);
                        }
                        else
                        {
                            GuiSoundManager.Instance.PlaySound(GuiList.GUISound.equip);
                        }
                        GameManager.Instance.Player.PutInInventory(mSource.GetComponent<LootManager>().mShowcase.Item.GetComponent<Item>(), true);
                        // In the tutorial, the picked item is no longer marked pending.
                        if (GameManager.Instance.TutorialIsActive())
                        {
                            mSource.GetComponent<LootManager>().mShowcase.Item.pending = false;
                        }

                        if (GameManager.Instance.PostFightState.state == UIPostfightState.PostFightState.AfterBattle)
                        {
                            GameManager.Instance.EndEncounter(true);
                        }
                        else
                        {
                            GameManager.Instance.EndEncounter(false);
                        }

                        CheckForSpecialEncounter();

                        if (GameManager.Instance.TutorialIsActive())
                        {
                            GameManager.Instance.Saver.SavePlayerItems();
                            GameManager.Instance.Saver.SaveEquipment();
                            PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PlayerGold", GameManager.Instance.Player.Gold);
                        }
                    }
                    else
                    {
                        //open popup and wait for player decsion, a sell and leave button
                        mSource.GetComponent<PopupActivator>().ActivateTarget();
                    }
                }
                break;

            // Destroys the shown loot and then ends the encounter the same way the pick case does,
            // including the special-encounter roll.
            case ButtonEvent.EndEncounterDismiss:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);

                Destroy(mSource.GetComponent<LootManager>().mShowcase.Item.gameObject);
                if (GameManager.Instance.PostFightState.state == UIPostfightState.PostFightState.AfterBattle)
                {
                    GameManager.Instance.EndEncounter(true);
                }
                else
                {
                    GameManager.Instance.EndEncounter(false);
                }

                CheckForSpecialEncounter();

                break;

            case ButtonEvent.EndEncounter:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);

                GameManager.Instance.EndEncounter(true);
                break;

            // A stored value of 1 for the boss-down dialog flag means the credits are due. Setting
            // it to 2 makes them appear only once per profile; later clicks clear the dungeon and
            // show the main menu.
            case ButtonEvent.ShowMainMenu:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);

                if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "Catacombs100BossDownDialog") && PlayerPrefs.GetInt("Profile" + GameManager.Profile + "Catacombs100BossDownDialog") == 1)
                {
                    Debug.Log("Player has seen the Catacombs100BossDownDialog. Credits loading");
                    GameManager.Instance.ShowCredits(true);
                    PlayerPrefs.SetInt("Profile" + GameManager.Profile + "Catacombs100BossDownDialog", 2);
                }
                else
                {
                    GameManager.Instance.ClearDungeon();
                    GameManager.Instance.ShowMainMenu(false);
                }
                break;

            // Both branches end the dungeon with EndOfDungeon(true, true). In the tutorial this
            // happens after a 1.5 second wait.
            case ButtonEvent.DoMainMenu:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);

                // DelayedMainMenu runs as a coroutine on this component, so it stops if this
                // GameObject is deactivated before the wait ends.
                if (GameManager.Instance.TutorialIsActive())
                {
                    StartCoroutine(DelayedMainMenu(1.5f));
                }
                else
                {
                    GameManager.Instance.NewDungeon.StartCoroutine(GameManager.Instance.NewDungeon.EndOfDungeon(true, true));
                }
                break;

            case ButtonEvent.DoSkillsGUI:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                GameManager.Instance.ShowSkillMenu();
                break;

            // The menu switches first; skills, items and equipment are then saved.
            case ButtonEvent.GoPrevMenu:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                GameManager.Instance.ShowPreviousMenu();
                Saver.SavePlayerSkills();
                Saver.SavePlayerItems();
                Saver.SaveEquipment();
                break;

            case ButtonEvent.GoPrevBeforeSettings:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                GameManager.Instance.ShowPreviousMenuBeforeSettings();
                Saver.SavePlayerSkills();
                Saver.SavePlayerItems();
                Saver.SaveEquipment();
                break;

            case ButtonEvent.DiamondShopsGoBack:
                break;

            // affectedValue 1, 2 or 3 picks the "Mensch", "Elf" or "Zwerg" prefab from Resources.
            // Any other value, including the default -1, gets the "Mensch" prefab. The race name
            // is stored per profile.
            case ButtonEvent.PickRace:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);

                Player newPlayer;

                switch (affectedValue)
                {
                    case 1:
                        newPlayer = Instantiate(Resources.Load("Mensch", typeof(Player))) as Player;
                        PlayerPrefs.SetString("Profile" + GameManager.Profile + "CharacterRace", "Mensch");
                        break;
                    case 2:
                        newPlayer = Instantiate(Resources.Load("Elf", typeof(Player))) as Player;
                        PlayerPrefs.SetString("Profile" + GameManager.Profile + "CharacterRace", "Elf");
                        break;
                    case 3:
                        newPlayer = Instantiate(Resources.Load("Zwerg", typeof(Player))) as Player;
                        PlayerPrefs.SetString("Profile" + GameManager.Profile + "CharacterRace", "Zwerg");
                        break;
                    default:
                        newPlayer = Instantiate(Resources.Load("Mensch", typeof(Player))) as Player;
                        PlayerPrefs.SetString("Profile" + GameManager.Profile + "CharacterRace", "Mensch");
                        break;
                }
                // A new character always starts at level 1, and the new instance becomes the
                // GameManager's player before the main menu opens.
                PlayerPrefs.SetInt("Profile" + GameManager.Profile + "CharacterLevel", 1);
                GameManager.Instance.Player = newPlayer;

                GameManager.Instance.ShowMainMenu(true);

                break;

            case ButtonEvent.CloseSelf:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                // Deactivates the whole hierarchy this button sits in, not just the button.
                transform.root.gameObject.SetActive(false);
                break;

            case ButtonEvent.RateGame:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
                break;

            // Currency packs are priced in fixed amounts and grant affectedValue. Any other item
            // is bought from the centered showcase at its gold value, or converted to a diamond
            // price when the showcase is marked diamond.
            case ButtonEvent.ShopBuyItem:
                gm = GameManager.Instance;
                gs = gm.GoldStats;
                Player player = gm.Player;
                citem = mSource.GetComponent<UICenterOnChild>().centeredObject.GetComponent<ShopShowcase>().Item;
                obj2 = mSource.GetComponent<UICenterOnChild>().centeredObject;

                if (gm != null)
                {
                    Debug.Log("Buying " + citem.name);
                    Debug.Log("Buying itemType " + citem.mItemType);

                    // On a failed Purchase, calls with true show ShowNoCurrency window 1, and
                    // calls with false show window 0.
                    switch (citem.mItemType)
                    {
                        // A gold pack costs 40 through Purchase(..., true) and adds affectedValue
                        // gold.
                        case GuiList.ItemType.gold:

                            if (player.Purchase(40, true))
                            {
                                player.IncreaseGold(affectedValue, false);
                                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.buy);
                            }
                            else
                            {
                                GetComponent<ShowNoCurrency>().ShowWindowForNo(1);
                            }
                            break;

                        // The three diamond tiers cost 500, 2000 and 5000 through Purchase(...,
                        // false). Each adds affectedValue diamonds.
                        case GuiList.ItemType.diamond1:

                            if (player.Purchase(500, false))
                            {
                                player.IncreaseDiamonds(affectedValue);
                                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.buy);
                            }
                            else
                            {
                                GetComponent<ShowNoCurrency>().ShowWindowForNo(0);
                            }
                            break;

                        case GuiList.ItemType.diamond2:
                            if (player.Purchase(2000, false))
                            {
                                player.IncreaseDiamonds(affectedValue);
                                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.buy);
                            }
                            else
                            {
                                GetComponent<ShowNoCurrency>().ShowWindowForNo(0);
                            }
                            break;

                        case GuiList.ItemType.diamond3:
                            if (player.Purchase(5000, false))
                            {
                                player.IncreaseDiamonds(affectedValue);
                                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.buy);
                            }
                            else
                            {
                                GetComponent<ShowNoCurrency>().ShowWindowForNo(0);
                            }
                            break;

                        default:
                            // A full inventory skips the purchase and opens the popup on mSource.
                            if (player.HasInvSpace())
                            {
                                if (mSource.GetComponent<UICenterOnChild>().centeredObject.GetComponent<ShopShowcase>().mDiamond)
                                {
                                    int cost = 0;
                                    // The gold value is converted by PrizeToDiamond and truncated
                                    // toward zero by the int cast, so a converted price of 3.9
                                    // costs 3.
                                    cost = (int)gs.PrizeToDiamond(citem.getGoldValue());
                                    if (player.Purchase(cost, true))
                                    {
                                        // A consumable is copied with Instantiate. The copy goes
                                        // into the inventory and the shop's showcase object stays
                                        // as it is.
                                        if (citem.GetComponent<Consumable>() != null)
                                        {
                                            citem = (Instantiate(citem) as Item);
                                        }
                                        player.PutInInventory(citem, false);
                                        // The x position is read before RemoveItem so ReOrganize
                                        // can keep the shop scrolled near the bought entry.
                                        float staticX = obj2.transform.localPosition.x;
                                        mSource.GetComponent<ShopOrganizer>().RemoveItem(citem);
                                        mSource.GetComponent<ShopOrganizer>().ReOrganize(staticX);
                                        GuiSoundManager.Instance.PlaySound(GuiList.GUISound.buy);
                                    }
                                    else
                                    {
                                        GetComponent<ShowNoCurrency>().ShowWindowForNo(1);
                                    }
                                }
                                else
                                {
                                    if (player.Purchase(citem.getGoldValue(), false))
                                    {
                                        player.PutInInventory(citem, false);
                                        float staticX = obj2.transform.localPosition.x;
                                        mSource.GetComponent<ShopOrganizer>().RemoveItem(citem);
                                        mSource.GetComponent<ShopOrganizer>().ReOrganize(staticX);
                                        GuiSoundManager.Instance.PlaySound(GuiList.GUISound.buy);
                                    }
                                    else
                                    {
                                        GetComponent<ShowNoCurrency>().ShowWindowForNo(0);
                                        GuiSoundManager.Instance.PlaySound(GuiList.GUISound.nogold);
                                    }
                                }
                            }
                            else
                            {
                                //do something, inv is full
                                mSource.GetComponent<PopupActivator>().ActivateTarget();
                            }

                            // Runs on every click that reaches the default branch, including
                            // failed purchases and a full inventory.
                            mSource.GetComponent<ShopOrganizer>().ResetItemsArrayAfterPurchase();

                            break;
                    }
                }
                break;

            // Credits the sell price, removes the sold unit and re-centers the inventory grid on
            // the entry nearest the sold one.
            case ButtonEvent.ShopSellItem:
                gm = GameManager.Instance;
                gs = gm.GoldStats;
                citem = mSource.GetComponent<UICenterOnChild>().centeredObject.GetComponent<InvShowcase>().Item;
                GameObject obj1 = mSource.GetComponent<UICenterOnChild>().centeredObject;

                if (gm != null)
                {
                    // GetSellPrice is applied to the gold value and truncated to int before it is
                    // credited.
                    gm.Player.IncreaseGold((int)gs.GetSellPrice(citem.getGoldValue()), false);
                }

                // A consumable loses one unit through Sell(1). Other items are destroyed outright.
                if (citem is Consumable)
                {
                    ((Consumable)citem).Sell(1);
                    Debug.Log("Sold Consumable");
                }
                else
                {
                    Debug.Log("Sold Other Item");
                    // Destroy only takes effect later in the frame, so detaching first takes the
                    // item out of its parent's children right away, before the grid is organized.
                    citem.transform.parent = null;
                    Destroy(citem.gameObject);
                }

                // FindClosest picks, among the grid's current children, the one nearest the sold
                // showcase, and the organizer centers on it.
                mSource.GetComponent<InvOrganizer>().Organize(InvOrganizer.FindClosest(obj1, mSource.GetComponent<UIGrid>().GetChildList()).transform);

                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.sell);

                break;

            // Refuses a potion whose effect would be wasted and plays the no-gold sound instead.
            case ButtonEvent.UsePotion:
                GameObject obj = mSource.GetComponent<UICenterOnChild>().centeredObject;
                Consumable cItem = mSource.GetComponent<UICenterOnChild>().centeredObject.GetComponent<InvShowcase>().Item.GetComponent<Consumable>();
                gm = GameManager.Instance;

                // plusAP is blocked at full action points, plusHP at full HP and plusMana at full
                // mana. plusAuHP is blocked only when HP and action points are both full. With
                // full HP and 2 of 5 action points, plusAuHP is used but plusHP is refused.
                if (!(cItem.mUseEffect == Consumable.UseEffect.plusAP && gm.Player.actionPoints >= gm.Player.maxActionPoints) &&
                    !(cItem.mUseEffect == Consumable.UseEffect.plusHP && gm.Player.HPNow >= gm.Player.GetMaxHP()) &&
                    !(cItem.mUseEffect == Consumable.UseEffect.plusMana && gm.Player.ManaNow >= gm.Player.totalManaPoints()) &&
                    !(cItem.mUseEffect == Consumable.UseEffect.plusAuHP && gm.Player.HPNow >= gm.Player.GetMaxHP() && gm.Player.actionPoints >= gm.Player.maxActionPoints))
                {
                    cItem.UsePotion();
                    mSource.GetComponent<InvOrganizer>().Organize(obj.transform.localPosition.x);

                    GuiSoundManager.Instance.PlaySound(GuiList.GUISound.drink);
                }
                else
                {
                    GuiSoundManager.Instance.PlaySound(GuiList.GUISound.nogold);
                }

                break;

            case ButtonEvent.ShopBuySkill:
                SkillMin skill = mSource.GetComponent<UICenterOnChild>().centeredObject.GetComponent<ShowcaseSkill>().MSkill;
                gm = GameManager.Instance;

                // Without free skill space, the skill popup opens and nothing is bought.
                if (gm.Player.HasSkillSpace())
                {
                    if (mSource.GetComponent<ShopOrganizer>().BuySkill(skill, this))
                    {                        
                        GuiSoundManager.Instance.PlaySound(GuiList.GUISound.sell);
                    }
                    else
                    {
                        GuiSoundManager.Instance.PlaySound(GuiList.GUISound.nogold);

                        // A failed purchase shows window 1 unless the skill's mAnimation equals
                        // "Elementargeschoss", which shows window 0.
                        if (!skill.mAnimation.Equals("Elementargeschoss"))
                        {
                            GetComponent<ShowNoCurrency>().ShowWindowForNo(1);
                        }
                        else
                        {
                            GetComponent<ShowNoCurrency>().ShowWindowForNo(0);
                        }
                    }
                }
                else
                {
                    mSource.GetComponent<SkillPopupActivator>().ActivateTarget();
                }

                break;

            case ButtonEvent.ShopBuyDiamond:
                // Adds affectedValue diamonds directly, with no Purchase call.
                GameManager.Instance.Player.Diamond += affectedValue;
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.sell);
                break;

            case ButtonEvent.PickLanguage:
                string lang;

                // affectedValue 0 to 4 selects a language name. Any other value falls back to
                // "Deutsch".
                switch (affectedValue)
                {
                    case 0:
                        lang = "Deutsch";
                        break;
                    case 1:
                        lang = "English";
                        break;
                    case 2:
                        lang = "SwedishChef";
                        break;
                    case 3:
                        lang = "Dothraki";
                        break;
                    case 4:
                        lang = "Germanish";
                        break;
                    default:
                        lang = "Deutsch";
                        break;
                }

                // After the language is set, equipment is saved and the current profile is stored
                // under ProfileLoaded. The PreLoad1 scene is then loaded from scratch through the
                // legacy LoadLevel API.
                GameManager.Instance.SetLanguage(lang);
                GameManager.Instance.Saver.SaveEquipment();
                PlayerPrefs.SetInt("ProfileLoaded", GameManager.Profile);
                Application.LoadLevel("PreLoad1");
                break;

            // Items that are not equipped are sold like ShopSellItem, but the grid is organized by
            // the showcase's x position. Equipped items are handed to IsEquippedSell.AskFor with
            // false.
            case ButtonEvent.InvSellItem:
                citem = mSource.GetComponent<UICenterOnChild>().centeredObject.GetComponent<InvShowcase>().Item;
                obj = mSource.GetComponent<UICenterOnChild>().centeredObject;
                gm = GameManager.Instance;

                if (!gm.Player.IsEpuipped(citem))
                {
                    gs = gm.GoldStats;
                    int resolved = 0;

                    if (gm != null)
                    {
                        resolved = (int)gs.GetSellPrice(citem.getGoldValue());
                        gm.Player.IncreaseGold(resolved, false);

                        if (citem is Consumable)
                        {
                            ((Consumable)citem).Sell(1);
                        }
                        else
                        {
                            citem.transform.parent = null;
                            Destroy(citem.gameObject);
                        }

                        mSource.GetComponent<InvOrganizer>().Organize(obj.transform.localPosition.x);
                    }

                    GuiSoundManager.Instance.PlaySound(GuiList.GUISound.sell);
                }
                else
                {
                    GetComponent<IsEquippedSell>().AskFor(citem, false);
                }

                break;

            // Same flow as InvSellItem without any payment. An equipped item goes to AskFor with
            // true.
            case ButtonEvent.InvThrowItem:
                citem = mSource.GetComponent<UICenterOnChild>().centeredObject.GetComponent<InvShowcase>().Item;
                obj = mSource.GetComponent<UICenterOnChild>().centeredObject;
                gm = GameManager.Instance;

                if (!gm.Player.IsEpuipped(citem))
                {
                    // Detached before Destroy, for the same reason as in ShopSellItem.
                    citem.transform.parent = null;
                    Destroy(citem.gameObject);

                    mSource.GetComponent<InvOrganizer>().Organize(obj.transform.localPosition.x);

                    GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                }
                else
                {
                    GetComponent<IsEquippedSell>().AskFor(citem, true);
                }

                break;

            case ButtonEvent.MoreInvSlots:
                // The no-gold sound plays before the purchase is attempted, whatever the outcome.
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.nogold);
                gm = GameManager.Instance;
                gs = gm.GoldStats;
                player = gm.Player;

                // The slot price is truncated to int and paid through Purchase(..., true).
                int cost2 = (int)gs.mDiamondPriceInvSlot;

                if (player.Purchase(cost2, true))
                {
                    // Each successful purchase adds 5 inventory slots. FocusOnEnd is set before
                    // the inventory menu is shown again.
                    player.mMaxInvSlots += 5;
                    gm.FocusOnEnd = true;
                    gm.ShowInventoryMenu();
                }
                else
                {
                    // A failed purchase activates the target of DeactivateOther on mSource.
                    mSource.GetComponent<DeactivateOther>().ActivateTarget();
                }
                break;

            case ButtonEvent.ResumeCurrentEncounter:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                gm = GameManager.Instance;
                gm.ResumeCurrentEncounter();
                // Setting NewShopItems to 1 and MerchantActive to false marks the merchant visit
                // as over once the encounter resumes.
                PlayerPrefs.SetInt("Profile" + GameManager.Profile + "NewShopItems", 1);
                gm.MerchantActive = false;
                break;

            case ButtonEvent.PickSpecialEncounter:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                GameManager.Instance.ShowPostfightMenu();
                break;

            case ButtonEvent.ShopBuyInsurance:
                gm = GameManager.Instance;
                // The insurance price is truncated to int and paid through Purchase(..., false). A
                // success sets goblinEnsurance and redraws the shop.
                int insCost = (int)gm.GoldStats.GetInsurancePrice();

                if (gm.Player.Purchase(insCost, false))
                {
                    GuiSoundManager.Instance.PlaySound(GuiList.GUISound.buy);
                    gm.Player.goblinEnsurance = true;
                    mSource.GetComponent<ShopOrganizer>().ReOrganize();

                    // PlayerPrefs.GetInt returns 0 for a missing key, so the first purchase stores
                    // 1 and each later one adds 1.
                    PlayerPrefs.SetInt("Profile" + GameManager.Profile + "EnsuranceUse", PlayerPrefs.GetInt("Profile" + GameManager.Profile + "EnsuranceUse") + 1);
                }
                else
                {
                    GuiSoundManager.Instance.PlaySound(GuiList.GUISound.nogold);
                    GetComponent<ShowNoCurrency>().ShowWindowForNo(0);
                }

                break;

            case ButtonEvent.PickProfile:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);

                // affectedValue 1 to 3 selects the profile. Any other value selects profile 1.
                switch (affectedValue)
                {
                    case 1:
                        GameManager.Profile = 1;
                        break;
                    case 2:
                        GameManager.Profile = 2;
                        break;
                    case 3:
                        GameManager.Profile = 3;
                        break;
                    default:
                        GameManager.Profile = 1;
                        break;
                }

                // A profile without the TutorialDone key is reset before use, so an unfinished
                // tutorial starts over.
                if (!PlayerPrefs.HasKey("Profile" + GameManager.Profile + "TutorialDone"))
                {
                    Debug.Log("Loading the profile caused it to reset because the tut wasnt completely done");
                    GameManager.Instance.ResetProfile();
                }

                // The manager is restarted only after Profile is set, so it works under the
                // selected profile's keys.
                GameManager.Instance.JumpStartManager();

                break;

            case ButtonEvent.ResetProfile:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);

                // Same profile mapping as PickProfile, but the reset always runs.
                switch (affectedValue)
                {
                    case 1:
                        GameManager.Profile = 1;
                        break;
                    case 2:
                        GameManager.Profile = 2;
                        break;
                    case 3:
                        GameManager.Profile = 3;
                        break;
                    default:
                        GameManager.Profile = 1;
                        break;
                }

                GameManager.Instance.ResetProfile();

                GameManager.Instance.JumpStartManager();

                break;

            case ButtonEvent.OpenFacebook:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                Application.OpenURL("http://facebook.com/ExamplePublisher");
                break;

            case ButtonEvent.OpenSelrania:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                Application.OpenURL("http://www.publisher.example");
                break;

            case ButtonEvent.OpenGartaRix:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                Application.OpenURL("http://www.studio.example");
                break;

            case ButtonEvent.MoreGames:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                ChartboostSDK.Chartboost.showMoreApps(ChartboostSDK.CBLocation.Default);
                break;

            case ButtonEvent.PlayClickSound:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                break;

            case ButtonEvent.OpenAchievements:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                GameManager.Instance.ShowAchievementsMenu();
                break;

            case ButtonEvent.ShowCredits:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                affectedObject.GetComponent<Credits>().ShowCredits(false);
                break;

            case ButtonEvent.OpenSettings:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                GameManager.Instance.ShowSettingsMenu();
                break;

            case ButtonEvent.OpenProfileSelection:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                GameManager.Instance.BlankMusic();
                Application.LoadLevel("PreLoad1");
                break;

            case ButtonEvent.QuitGame:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                SaveManager saver = GameManager.Instance.Saver;
                // The player is saved before Application.Quit, which has no effect inside the
                // editor.
                saver.SavePlayer();
                Application.Quit();
                break;

            // PlayerRetreated and the securing of pending items are both done before EndOfDungeon
            // starts. A started coroutine runs up to its first yield immediately, so it already
            // sees both changes.
            case ButtonEvent.Retreat:
                GuiSoundManager.Instance.PlaySound(GuiList.GUISound.click);
                GameManager.Instance.PlayerRetreated = true;
                GameManager.Instance.Player.SecurePendingItems();
                GameManager.Instance.NewDungeon.StartCoroutine(GameManager.Instance.NewDungeon.EndOfDungeon(true, true));
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Rolls for at most one special encounter after loot is resolved. A roll happens only after a
    /// battle, and only when the area progress is neither 0 nor 10.
    /// </summary>
    private void CheckForSpecialEncounter()
    {
        GameManager gm = GameManager.Instance;
        if (gm.NewDungeon.AreaProgress != 0 && gm.PostFightState.state == UIPostfightState.PostFightState.AfterBattle && gm.NewDungeon.AreaProgress != 10)
        {
            // Random.Range with int bounds excludes the maximum, so each roll is 1 to 100. With
            // ChanceOfFountain 20, a roll from 1 to 20 shows the fountain.
            int pick100 = UnityEngine.Random.Range(1, 101);

            // The merchant and treasure checks each draw a fresh roll, and only when the earlier
            // checks failed. With fountain 20 and merchant 25, the merchant appears 0.8 × 0.25 =
            // 20% of the time.
            if (pick100 <= gm.NewDungeon.ChanceOfFountain)
            {
                gm.ShowFountainMenu();
            }
            else if (UnityEngine.Random.Range(1, 101) <= gm.NewDungeon.ChanceOfMerchant)
            {
                // Treasure can also follow, except when AreaProgress equals AreaSize - 1.
                gm.ShowMerchantMenu();
            }
            else if (UnityEngine.Random.Range(1, 101) <= gm.NewDungeon.ChanceOfTreasure && GameManager.Instance.NewDungeon.AreaProgress != GameManager.Instance.NewDungeon.AreaSize - 1)
            {
                gm.ShowTreasureMenu();
            }
        }
    }

    /// <summary>
    /// Unity UI event handler; every click runs the same ClickMe path.
    /// </summary>
    void OnClick()
    {
        ClickMe();
    }

    /// <summary>
    /// Waits for delay seconds of scaled game time, then makes the same EndOfDungeon call as the
    /// non-tutorial main-menu branch.
    /// </summary>
    private IEnumerator DelayedMainMenu(float delay)
    {
        yield return new WaitForSeconds(delay);
        GameManager.Instance.NewDungeon.StartCoroutine(GameManager.Instance.NewDungeon.EndOfDungeon(true, true));
    }

    private IEnumerator WaitForEncounter()
    {
        while (GameManager.Instance.Encounter == null)
        {
            yield return null;
        }
        GameManager.Instance.Encounter.GetComponent<Combat>().CompleteTheSet();
        yield return null;
    }
}
