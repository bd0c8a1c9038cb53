/*
 * Fills the detail panel of an NGUI inventory carousel for whichever slot is currently centered.
 * Start hooks ScreamOut to the center-on-child finish callback. It also hooks the scroll view's
 * drag, scroll and stop callbacks so that they call Recenter, which ends by calling ScreamOut
 * again. ScreamOut handles three kinds of slot: an inventory item (potion, pet or gear), an
 * insurance showcase, or a slot for buying more inventory space. For each it sets the labels,
 * attribute icons, button texts and the ButtonEvent that each button fires. When a UIGrid is
 * present, Compare orders its children by a numeric score built from ItemTypeWorth.
 */
using UnityEngine;

public class UIInvShouter : MonoBehaviour {
    public UILabel mLabelName;
    public UILabel mDesc;
    public UILabel mTier;
    public UILabel mTierVal;
    /// <summary>
    /// The two button labels sit under objects carrying UIButton (found as the label's parent) and
    /// ButtonEventCall (found in parents). ScreamOut rewrites both the text and the bound event on
    /// every change of slot.
    /// </summary>
    public UILabel mButtonLeft;
    public UILabel mButtonRight;
    public UILabel mTyp;
    public UILabel mTypVal;
    /// <summary>
    /// Container for the attribute icons and values. It is shown only for gear; potions, pets, the
    /// insurance slot, the buy slot and ResetInterface hide it.
    /// </summary>
    public GameObject mDescAttrib;
    public UILabel mAttribVal1;
    public UILabel mAttribVal2;
    public UILabel mAttribVal3;
    public UILabel mAttribVal4;
    public UISprite mAttribType1;
    public UISprite mAttribType2;
    public UISprite mAttribType3;
    public UISprite mAttribType4;
    /// <summary>
    /// Highlights attributes elsewhere in the UI. It is cleared with UnmarkAll before gear re-marks
    /// its attributes, and cleared alone for potions, the buy slot and reset.
    /// </summary>
    public UIAttributeMarkOnItem mAttributeMarking;
    /// <summary>
    /// When left unassigned in the inspector, this and mGameManager are filled from their
    /// singletons in OnEnable.
    /// </summary>
    public GuiSoundManager mSoundManager;
    public GameManager mGameManager;
    /// <summary>
    /// Optional tutorial marker. While the tutorial is active it is turned on for gear that is not
    /// equipped and turned off for gear that is equipped. Pets, potions, other slots and reset
    /// leave it unchanged.
    /// </summary>
    public GameObject tutparticle;

    /// <summary>
    /// Set by OnScroll and cleared by OnScrollFinished. When the scroll view stops moving, it
    /// triggers a recenter only if the movement came through the scroll callback. Drags are
    /// recentered by OnDragFinished instead.
    /// </summary>
    private bool scrolling = false;
    private float scrollValue = 0.0f;
    /// <summary>
    /// GUILoca on this same GameObject, used for most button and description texts. It is resolved
    /// in OnEnable, so it stays null if OnEnable threw before assigning it.
    /// </summary>
    private GUILoca loca;
    private UICenterOnChild mCenterOnChild;
    private UIScrollView mScrollView;

    /// <summary>
    /// Runs each time the component is enabled. Any exception is swallowed, so afterwards the
    /// fields may still be null and later calls then fail on them.
    /// </summary>
    private void OnEnable() {
        try {
            this.loca = GetComponent<GUILoca>();
            if (this.mSoundManager == null) {
                this.mSoundManager = GuiSoundManager.Instance;
            }

            if (this.mGameManager == null) {
                this.mGameManager = GameManager.Instance;
            }
        }
        catch {
        }
    }

    /// <summary>
    /// Needs a UICenterOnChild on this object and a UIScrollView among its parents; without either,
    /// the following lines throw. mCenterOnChild is assigned before the first ScreamOut, because
    /// ScreamOut reads its centeredObject to pick a slot.
    /// </summary>
    private void Start() {
        this.mCenterOnChild = GetComponent<UICenterOnChild>();
        // Assigning the delegate, rather than adding to it, replaces any handler set earlier. The
        // same holds for the three scroll view callbacks below.
        this.mCenterOnChild.onFinished = ScreamOut;
        // Fills the panel once for the slot centered at startup. If nothing is centered yet, this
        // resets the panel.
        this.ScreamOut();
        this.mScrollView = NGUITools.FindInParents<UIScrollView>(this.gameObject);
        this.mScrollView.onDragFinished = OnDragFinished;
        this.mScrollView.onStoppedMoving = OnScrollFinished;
        this.mScrollView.onScroll = OnScroll;
        // Compare is only installed as the grid's custom sort when a UIGrid sits on this object.
        if (GetComponent<UIGrid>() != null) {
            GetComponent<UIGrid>().onCustomSort = Compare;
        }
    }

    /// <summary>
    /// A recenter ends in onFinished, which calls ScreamOut again, so finishing a drag refreshes
    /// the panel for the newly centered slot. This is skipped while the component is disabled.
    /// </summary>
    private void OnDragFinished() {
        if (enabled) {
            this.mCenterOnChild.Recenter();
        }
    }

    private void OnScrollFinished() {
        if (this.scrolling) {
            this.scrolling = false;
            this.mCenterOnChild.Recenter();
        }
    }

    /// <summary>
    /// The delta is ignored; only the fact that a scroll happened is recorded.
    /// </summary>
    private void OnScroll(float delta) {
        if (!this.scrolling) {
            this.scrolling = true;
        }
    }

    /// <summary>
    /// Picks the centered object and branches on what it carries. A slot with InvShowcase is an
    /// item. A Showcase with mIsEnsurance is the insurance slot. Any other slot is treated as the
    /// buy-more-slots entry. With no centered object the panel is reset.
    /// </summary>
    public void ScreamOut() {
        GameObject go = null;
        // Both buttons are re-enabled first. Only the insurance branch and ResetInterface disable
        // them again, so every other branch leaves them clickable.
        this.mButtonLeft.transform.parent.GetComponent<UIButton>().isEnabled = true;
        this.mButtonRight.transform.parent.GetComponent<UIButton>().isEnabled = true;

        if (this.mCenterOnChild != null &&
            this.mCenterOnChild.centeredObject != null) {
            go = this.mCenterOnChild.centeredObject;
        }

        if (go != null) {
            // A click sound plays on every refresh that has a centered object, including the call
            // from Start.
            mSoundManager.PlaySound(GuiList.GUISound.click);
            if (go.GetComponent<InvShowcase>()) {
                if (go.GetComponent<InvShowcase>().Item != null) {
                    mLabelName.text = go.GetComponent<InvShowcase>().Item.getName();
                    mTierVal.text = "" + go.GetComponent<InvShowcase>().Item.mItemLevel;
                    mTypVal.gameObject.SetActive(true);
                    mTyp.gameObject.SetActive(true);
                    this.mDescAttrib.gameObject.SetActive(false);
                    // The ButtonEventCall found here decides what a click does. Each item branch
                    // below overwrites its buttonEvent, so a value from a previously shown slot
                    // never carries over.
                    ButtonEventCall buttonEventCallLeft = NGUITools.FindInParents<ButtonEventCall>(mButtonLeft.gameObject);
                    ButtonEventCall buttonEventCallRight = NGUITools.FindInParents<ButtonEventCall>(mButtonRight.gameObject);
                    UIButton uiButton = NGUITools.FindInParents<UIButton>(buttonEventCallLeft.gameObject);
                    // During the tutorial the left button is not re-activated here, so it keeps
                    // whatever active state it had.
                    if (!mGameManager.TutorialIsActive()) {
                        uiButton.gameObject.SetActive(true);
                        mButtonLeft.gameObject.SetActive(true);
                    }
                    switch (go.GetComponent<InvShowcase>().Item.getItemType()) {
                        case GuiList.ItemType.potion:
                            this.mTier.gameObject.SetActive(false);
                            this.mTierVal.gameObject.SetActive(false);
                            this.mDescAttrib.gameObject.SetActive(false);
                            this.mDesc.gameObject.SetActive(true);
                            this.mAttributeMarking.UnmarkAll();
                            // The name set above is replaced by the localized potion kind. The
                            // kind also selects the description key in the switch below.
                            this.mLabelName.text = GetComponent<GUILoca>().LocaGui(go.GetComponent<InvShowcase>().Item.GetComponent<Consumable>().mKindOfPotion);
                            // GeneralOk is the fallback description key for any potion kind not
                            // listed in the switch.
                            GUILoca.GuiContent descContent = GUILoca.GuiContent.GeneralOk;
                            switch (go.GetComponent<InvShowcase>().Item.GetComponent<Consumable>().mKindOfPotion) {
                                case GUILoca.GuiContent.PotionEnergy1:
                                    descContent = GUILoca.GuiContent.PotionEnergy1Desc;
                                    break;
                                case GUILoca.GuiContent.PotionEnergy2:
                                    descContent = GUILoca.GuiContent.PotionEnergy2Desc;
                                    break;
                                case GUILoca.GuiContent.PotionEnergy3:
                                    descContent = GUILoca.GuiContent.PotionEnergy3Desc;
                                    break;
                                case GUILoca.GuiContent.PotionHeal1:
                                    descContent = GUILoca.GuiContent.PotionHeal1Desc;
                                    break;
                                case GUILoca.GuiContent.PotionHeal2:
                                    descContent = GUILoca.GuiContent.PotionHeal2Desc;
                                    break;
                                case GUILoca.GuiContent.PotionHeal3:
                                    descContent =  GUILoca.GuiContent.PotionHeal3Desc;
                                    break;
                                case GUILoca.GuiContent.PotionMana1:
                                    descContent = GUILoca.GuiContent.PotionMana1Desc;
                                    break;
                                case GUILoca.GuiContent.PotionMana2:
                                    descContent = GUILoca.GuiContent.PotionMana2Desc;
                                    break;
                                case GUILoca.GuiContent.PotionMana3:
                                    descContent = GUILoca.GuiContent.PotionMana3Desc;
                                    break;
                                case GUILoca.GuiContent.PotionGod:
                                    descContent = GUILoca.GuiContent.PotionGodDesc;
                                    break;
                            }
                            // The description goes through IlluminatedLabel when the label has
                            // one; otherwise it is written straight to the label. The other
                            // branches use the same pattern.
                            if (this.mDesc.GetComponent<IlluminatedLabel>() != null) {
                                this.mDesc.GetComponent<IlluminatedLabel>().SetText(GetComponent<GUILoca>().LocaGui(descContent));
                            }
                            else {
                                mDesc.text = GetComponent<GUILoca>().LocaGui(descContent);
                            }

                            mTypVal.text = mTypVal.GetComponent<GUILoca>().Loca("Trank");
                            mButtonLeft.text = loca.Loca("Trinken");
                            buttonEventCallLeft.buttonEvent = ButtonEventCall.ButtonEvent.UsePotion;
                            // The right button sells when there is no NewDungeon or when the last
                            // menu was the shop; otherwise it throws the item away. The pet and
                            // gear cases repeat this same rule.
                            if (mGameManager.NewDungeon == null || mGameManager.LastMenuEqualsShop()) {
                                mButtonRight.text = loca.Loca("Verkaufen");
                                buttonEventCallRight.buttonEvent = ButtonEventCall.ButtonEvent.InvSellItem;
                            }
                            else {
                                mButtonRight.text = loca.Loca("Wegwerfen");
                                buttonEventCallRight.buttonEvent = ButtonEventCall.ButtonEvent.InvThrowItem;
                            }
                            break;

                        case GuiList.ItemType.pet:
                            this.mTier.gameObject.SetActive(false);
                            this.mTierVal.gameObject.SetActive(false);
                            this.mDescAttrib.gameObject.SetActive(false);
                            this.mDesc.gameObject.SetActive(true);
                            if (this.mDesc.GetComponent<IlluminatedLabel>() != null) {
                                this.mDesc.GetComponent<IlluminatedLabel>().SetText("");
                            }
                            else {
                                mDesc.text = "";
                            }
                            // The pet type label is localized through its GuiLocaHandler.
                            // ExtraUpdate is called after changing mContent so the new key shows
                            // at once.
                            this.mTypVal.GetComponent<GuiLocaHandler>().mContent = GUILoca.GuiContent.EquipmentPet;
                            this.mTypVal.GetComponent<GuiLocaHandler>().ExtraUpdate();
                            mButtonLeft.text = loca.Loca("Anleinen");
                            buttonEventCallLeft.buttonEvent = ButtonEventCall.ButtonEvent.GoEquipItem;
                            if (mGameManager.NewDungeon == null || mGameManager.LastMenuEqualsShop()) {
                                mButtonRight.text = loca.Loca("Verkaufen");
                                buttonEventCallRight.buttonEvent = ButtonEventCall.ButtonEvent.InvSellItem;
                            }
                            else {
                                mButtonRight.text = loca.Loca("Wegwerfen");
                                buttonEventCallRight.buttonEvent = ButtonEventCall.ButtonEvent.InvThrowItem;
                            }
                            break;

                        case GuiList.ItemType.head:
                        case GuiList.ItemType.shoulder:
                        case GuiList.ItemType.breast:
                        case GuiList.ItemType.hands:
                        case GuiList.ItemType.legs:
                        case GuiList.ItemType.feet:
                        case GuiList.ItemType.weapon:
                            // Gear shows tier and attribute icons in place of the text
                            // description.
                            mTier.gameObject.SetActive(true);
                            mTierVal.gameObject.SetActive(true);
                            this.mDescAttrib.gameObject.SetActive(true);
                            this.mDesc.gameObject.SetActive(false);
                            // This raw enum name is overwritten by the localized name in the
                            // switch further down, for each of the seven gear types listed.
                            mTypVal.text = go.GetComponent<InvShowcase>().Item.getItemType().ToString();
                            // The left button toggles with equip state: unequipped gear offers
                            // equip, equipped gear offers unequip.
                            if (!mGameManager.Player.IsEpuipped(go.GetComponent<InvShowcase>().Item)) {
                                mButtonLeft.text = loca.Loca("Anlegen");
                                buttonEventCallLeft.buttonEvent = ButtonEventCall.ButtonEvent.GoEquipItem;
                                if (mGameManager.TutorialIsActive() && tutparticle != null) {
                                    tutparticle.SetActive(true);
                                }
                            }
                            else {
                                mButtonLeft.text = loca.Loca("Ausziehen");
                                buttonEventCallLeft.buttonEvent = ButtonEventCall.ButtonEvent.GoUnEquipItem;
                                if (mGameManager.TutorialIsActive() && tutparticle != null) {
                                    tutparticle.SetActive(false);
                                }
                            }
                            if (mGameManager.NewDungeon == null || mGameManager.LastMenuEqualsShop()) {
                                mButtonRight.text = loca.Loca("Verkaufen");
                                buttonEventCallRight.buttonEvent = ButtonEventCall.ButtonEvent.InvSellItem;
                            }
                            else {
                                mButtonRight.text = loca.Loca("Wegwerfen");
                                buttonEventCallRight.buttonEvent = ButtonEventCall.ButtonEvent.InvThrowItem;
                            }

                            mAttribVal1.gameObject.SetActive(true);
                            mAttribType1.gameObject.SetActive(true);
                            Weapon weapon = null;
                            GUILoca typeLoca = null;
                            // Reuses this object's GUILoca, or adds one if it is absent.
                            if (gameObject.GetComponent<GUILoca>()) {
                                typeLoca = gameObject.GetComponent<GUILoca>();
                            }
                            else {
                                typeLoca = gameObject.AddComponent<GUILoca>();
                            }
                            // Stays empty unless the item is a weapon. For a weapon with minDamage
                            // 5 and maxDamage 9 it becomes "5 - 9".
                            string attribWeaponDmg = string.Empty;
                            switch (go.GetComponent<InvShowcase>().Item.getItemType()) {
                                case GuiList.ItemType.breast:
                                    this.mTypVal.text = typeLoca.Loca("Brustpanzer");
                                    break;

                                case GuiList.ItemType.feet:
                                    this.mTypVal.text = typeLoca.Loca("Schuhe");
                                    break;

                                case GuiList.ItemType.hands:
                                    this.mTypVal.text = typeLoca.Loca("Handschuhe");
                                    break;

                                case GuiList.ItemType.head:
                                    this.mTypVal.text = typeLoca.Loca("Helm");
                                    break;

                                case GuiList.ItemType.legs:
                                    this.mTypVal.text = typeLoca.Loca("Hose");
                                    break;

                                case GuiList.ItemType.shoulder:
                                    this.mTypVal.text = typeLoca.Loca("Schulter");
                                    break;

                                case GuiList.ItemType.weapon:
                                    this.mTypVal.text = typeLoca.Loca("Waffe");
                                    // Assumes the weapon item carries a Weapon component; the next
                                    // line reads its damage range.
                                    weapon = go.GetComponent<InvShowcase>().Item.GetComponent<Weapon>();
                                    attribWeaponDmg = weapon.minDamage.ToString() + " - " + weapon.maxDamage.ToString();
                                    break;
                            }
                            // Clears earlier marks before re-marking, so highlights from the
                            // previously centered item do not remain. The as Gear casts pass null
                            // when the item is not a Gear.
                            this.mAttributeMarking.UnmarkAll();

                            this.mAttributeMarking.Mark(GuiList.Attrib.Staerke, go.GetComponent<InvShowcase>().Item as Gear);
                            this.mAttributeMarking.Mark(GuiList.Attrib.Intelligenz, go.GetComponent<InvShowcase>().Item as Gear);
                            this.mAttributeMarking.Mark(GuiList.Attrib.Initiative, go.GetComponent<InvShowcase>().Item as Gear);
                            this.mAttributeMarking.Mark(GuiList.Attrib.Ausdauer, go.GetComponent<InvShowcase>().Item as Gear);
                            this.mAttributeMarking.Mark(GuiList.Attrib.Ruestung, go.GetComponent<InvShowcase>().Item as Gear);
                            this.mAttributeMarking.Mark(GuiList.Attrib.Resistenz, go.GetComponent<InvShowcase>().Item as Gear);
                            this.mAttributeMarking.Mark(GuiList.Attrib.Schaden, go.GetComponent<InvShowcase>().Item as Gear);
                            Gear gear = go.GetComponent<InvShowcase>().Item.GetComponent<Gear>();
                            // SetPic returns false only for none, so each value label is shown
                            // exactly when SetPic reports an icon for that slot.
                            if (this.SetPic(gear.mAttrib1, this.mAttribType1)) {
                                this.mAttribVal1.gameObject.SetActive(true);
                            }
                            else {
                                this.mAttribVal1.gameObject.SetActive(false);
                            }
                            if (this.SetPic(gear.mAttrib2, this.mAttribType2)) {
                                this.mAttribVal2.gameObject.SetActive(true);
                            }
                            else {
                                this.mAttribVal2.gameObject.SetActive(false);
                            }
                            if (this.SetPic(gear.mAttrib3, this.mAttribType3)) {
                                this.mAttribVal3.gameObject.SetActive(true);
                            }
                            else {
                                this.mAttribVal3.gameObject.SetActive(false);
                            }
                            if (this.SetPic(gear.mAttrib4, this.mAttribType4)) {
                                this.mAttribVal4.gameObject.SetActive(true);
                            }
                            else {
                                this.mAttribVal4.gameObject.SetActive(false);
                            }
                            // All four slots show the same GetAttribAmount value; only the first
                            // slot can show the damage range instead. For example, an amount of 12
                            // gives "+ 12" in each visible slot. A weapon whose first attribute is
                            // Schaden shows something like "5 - 9".
                            int amount = gear.GetAttribAmount();
                            if (gear.mAttrib1 == GuiList.Attrib.Schaden) {
                                this.mAttribVal1.text = attribWeaponDmg;
                            }
                            else {
                                this.mAttribVal1.text = "+ " + amount;
                            }
                            this.mAttribVal2.text = "+ " + amount;
                            this.mAttribVal3.text = "+ " + amount;
                            this.mAttribVal4.text = "+ " + amount;
                            break;
                    }
                }

                // The right button is activated for every InvShowcase slot, including one whose
                // Item is null. In that case none of the item fields above were updated.
                ButtonEventCall buttonEventCallRight2 = NGUITools.FindInParents<ButtonEventCall>(mButtonRight.gameObject);
                UIButton uiButton2 = NGUITools.FindInParents<UIButton>(buttonEventCallRight2.gameObject);
                uiButton2.gameObject.SetActive(true);
            }
            else if (go.GetComponent<Showcase>().mIsEnsurance) {
                if (this.mDesc.GetComponent<IlluminatedLabel>() != null) {
                    this.mDesc.GetComponent<IlluminatedLabel>().SetText(this.loca.LocaGui(GUILoca.GuiContent.GoblinInsuranceDesc));
                }
                else {
                    mDesc.text = this.loca.LocaGui(GUILoca.GuiContent.GoblinInsuranceDesc);
                }
                mLabelName.text = this.loca.LocaGui(GUILoca.GuiContent.GoblinInsuranceName);
                mTypVal.text = this.loca.LocaGui(GUILoca.GuiContent.CategorySpecial);
                this.mButtonLeft.transform.parent.GetComponent<UIButton>().isEnabled = false;
                this.mButtonRight.transform.parent.GetComponent<UIButton>().isEnabled = false;
                this.mButtonLeft.text = string.Empty;
                this.mButtonRight.text = string.Empty;
                this.mDesc.gameObject.SetActive(true);
                this.mDescAttrib.gameObject.SetActive(false);
            }
            else {
                // In the buy-slot branch the right button is hidden and the left one is bound to
                // MoreInvSlots. The left button was already enabled at the top of ScreamOut.
                ButtonEventCall buttonEventCallLeft3 = NGUITools.FindInParents<ButtonEventCall>(mButtonLeft.gameObject);
                ButtonEventCall buttonEventCallRight3 = NGUITools.FindInParents<ButtonEventCall>(mButtonRight.gameObject);
                UIButton uiButton3 = NGUITools.FindInParents<UIButton>(buttonEventCallRight3.gameObject);
                uiButton3.gameObject.SetActive(false);
                mLabelName.text = loca.Loca("InventarSlot Kaufen");
                mTier.gameObject.SetActive(false);
                this.mTierVal.gameObject.SetActive(false);
                this.mDescAttrib.gameObject.SetActive(false);
                mTyp.gameObject.SetActive(false);
                mTypVal.gameObject.SetActive(false);
                this.mDesc.gameObject.SetActive(true);
                if (mDesc.GetComponent<IlluminatedLabel>() != null) {
                    mDesc.GetComponent<IlluminatedLabel>().SetText(loca.Loca("Kaufe dir jetzt neuen Platz im Inventar"));
                }
                else {
                    mDesc.text = loca.Loca("Kaufe dir jetzt neuen Platz im Inventar");
                }
                this.mAttributeMarking.UnmarkAll();
                mButtonLeft.text = loca.Loca("Kaufen");
                buttonEventCallLeft3.buttonEvent = ButtonEventCall.ButtonEvent.MoreInvSlots;
            }
        }
        else {
            ResetInterface();
        }
    }


    /// <summary>
    /// Blanks the panel when nothing is centered. It hides tier, attributes and description, clears
    /// the marks, empties the texts and disables both buttons. It leaves the mTyp label and the
    /// tutorial marker unchanged.
    /// </summary>
    public void ResetInterface() {
        Debug.Log("resetting interface");
        this.mTier.gameObject.SetActive(false);
        this.mTierVal.gameObject.SetActive(false);
        this.mDescAttrib.gameObject.SetActive(false);
        this.mDesc.gameObject.SetActive(false);
        this.mAttributeMarking.UnmarkAll();
        mTypVal.text = string.Empty;
        mLabelName.text = string.Empty;
        this.mButtonLeft.transform.parent.GetComponent<UIButton>().isEnabled = false;
        this.mButtonRight.transform.parent.GetComponent<UIButton>().isEnabled = false;
        this.mButtonLeft.text = string.Empty;
        this.mButtonRight.text = string.Empty;
    }

    /// <summary>
    /// Maps an attribute to its sprite name and shows the sprite. For none it hides the sprite and
    /// returns false. Any other value leaves the sprite as it was and still returns true.
    /// </summary>
    private bool SetPic(GuiList.Attrib pAttrib, UISprite pSprite) {
        bool retVal = true;
        switch (pAttrib) {
            case GuiList.Attrib.Ausdauer:
                pSprite.spriteName = "Sta";
                pSprite.gameObject.SetActive(true);
                break;

            case GuiList.Attrib.Initiative:
                pSprite.spriteName = "Ini";
                pSprite.gameObject.SetActive(true);
                break;

            case GuiList.Attrib.Intelligenz:
                pSprite.spriteName = "Int";
                pSprite.gameObject.SetActive(true);
                break;

            case GuiList.Attrib.Resistenz:
                pSprite.spriteName = "Res";
                pSprite.gameObject.SetActive(true);
                break;

            case GuiList.Attrib.Ruestung:
                pSprite.spriteName = "Arm";
                pSprite.gameObject.SetActive(true);
                break;

            case GuiList.Attrib.Staerke:
                pSprite.spriteName = "Str";
                pSprite.gameObject.SetActive(true);
                break;

            case GuiList.Attrib.Schaden:
                pSprite.spriteName = "Dmg";
                pSprite.gameObject.SetActive(true);
                break;

            case GuiList.Attrib.none:
                pSprite.gameObject.SetActive(false);
                retVal = false;
                break;
        }
        return retVal;
    }

    /// <summary>
    /// Custom sort for the grid, which orders by ascending score: a negative result puts A first. A
    /// transform without InvShowcase scores 10000. An item scores its type worth, minus 1 if the
    /// player has it equipped, plus extra for consumables.
    /// </summary>
    protected int Compare(Transform pContestA, Transform pContestB) {
        int scoreA = 0;
        int scoreB = 0;
        if (pContestA.GetComponent<InvShowcase>()) {
            scoreA = 0;
        }
        else {
            scoreA = 10000;
        }
        if (pContestB.GetComponent<InvShowcase>()) {
            scoreB = 0;
        }
        else {
            scoreB = 10000;
        }
        // For an item, the type worth replaces the 0 set above. The item score needs an
        // InvOrganizer on this object to reach the player.
        if (pContestA.GetComponent<InvShowcase>() != null) {
            Item itemA = pContestA.GetComponent<InvShowcase>().Item;
            scoreA = this.ItemTypeWorth(itemA.getItemType());
            if (this.gameObject.GetComponent<InvOrganizer>().GetPlayer().IsEpuipped(itemA)) {
                // Type worths are two apart, so subtracting 1 moves an equipped item ahead of
                // unequipped items of the same type without passing the type before it. For
                // example, an equipped helmet scores 3, ahead of an unequipped helmet at 4 and
                // behind an unequipped weapon at 2.
                scoreA -= 1;
            }
            if (itemA is Consumable) {
                // For a consumable, the score adds the use effect's enum value times 200, plus the
                // gold value divided by 100 and truncated. A potion with worth 18, use effect 2
                // and gold value 450 scores 18 + 400 + 4 = 422.
                scoreA += (int)((Consumable)itemA).mUseEffect * 200;
                scoreA += (int)(itemA.getGoldValue() / 100);
            }
        }
        if (pContestB.GetComponent<InvShowcase>() != null) {
            Item itemB = pContestB.GetComponent<InvShowcase>().Item;
            scoreB = this.ItemTypeWorth(itemB.getItemType());
            if (this.gameObject.GetComponent<InvOrganizer>().GetPlayer().IsEpuipped(itemB)) {
                scoreB -= 1;
            }
            if (itemB is Consumable) {
                scoreB += (int)((Consumable)itemB).mUseEffect * 200;
                scoreB += (int)(itemB.getGoldValue() / 100);
            }
        }
        // Returns the plain difference of the two scores: zero keeps the pair tied, and a positive
        // value places B before A.
        return scoreA - scoreB;
    }

    /// <summary>
    /// Worth rises in steps of two from weapon (2) to none (20). That order groups items by slot
    /// type in the sort, and any type not listed gets 0.
    /// </summary>
    private int ItemTypeWorth(GuiList.ItemType pItemType) {
        int worth = 0;
        switch (pItemType) {
            case GuiList.ItemType.weapon:
                worth = 2;
                break;
            case GuiList.ItemType.head:
                worth = 4;
                break;
            case GuiList.ItemType.shoulder:
                worth = 6;
                break;
            case GuiList.ItemType.breast:
                worth = 8;
                break;
            case GuiList.ItemType.hands:
                worth = 10;
                break;
            case GuiList.ItemType.legs:
                worth = 12;
                break;
            case GuiList.ItemType.feet:
                worth = 14;
                break;
            case GuiList.ItemType.pet:
                worth = 16;
                break;
            case GuiList.ItemType.potion:
                worth = 18;
                break;
            case GuiList.ItemType.none:
                worth = 20;
                break;
        }
        return worth;
    }
}
