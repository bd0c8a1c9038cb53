/*
 * Fills a shop carousel's detail panel from whichever child is centered after scrolling. Start
 * wires the scroll view and centering component so that a finished drag, or a stop after a wheel
 * scroll, calls Recenter. When recentering finishes, ShoutOut runs. ShoutOut chooses an item,
 * skill or insurance fill path, and each path also sets the event on the ButtonEventCall found
 * above the left button. Compare gives the parent grid a custom order built from a computed worth
 * per entry.
 */
using UnityEngine;

public class UIShopShouter : MonoBehaviour
{
    public UILabel mLabelName;
    public UILabel mDesc;
    public UILabel mTier;
    public UILabel mTierVal;
    public UILabel mButtonLeft;
    public UILabel mButtonRight;
    public UILabel mTypVal;
    /// <summary>
    /// Container for the gear tier/attribute block; gear entries show it, and every other path
    /// hides it and shows mDesc instead.
    /// </summary>
    public GameObject mDescAttrib;
    /// <summary>
    /// The four value labels pair index-for-index with mAttribType1..4; SetPic decides whether each
    /// pair is shown for the gear's four attribute slots.
    /// </summary>
    public UILabel mAttribVal1;
    public UILabel mAttribVal2;
    public UILabel mAttribVal3;
    public UILabel mAttribVal4;
    public UISprite mAttribType1;
    public UISprite mAttribType2;
    public UISprite mAttribType3;
    public UISprite mAttribType4;
    public GameManager mGameManager;
    /// <summary>
    /// Cleared at the start of every ShoutOut and re-marked only on the gear path, so non-gear
    /// entries leave nothing marked.
    /// </summary>
    public UIAttributeMarkOnItem mAttributeMarking;
    /// <summary>
    /// Redisplayed after every fill so the shown money matches the newly centered entry.
    /// </summary>
    public UIDisplayMoney mMoney;
    public SkillLoca mSkillLoca;		// Reference to the SkillLoca

    private GuiSoundManager mSoundManager;
    /// <summary>
    /// Set by OnScroll and cleared by OnScrollFinished, so a stop only triggers a recenter when a
    /// wheel scroll caused the movement.
    /// </summary>
    private bool scrolling = false;
    private float scrollValue = 0;
    private UICenterOnChild mCenterOnChild;
    private UIScrollView mScrollView;
    /// <summary>
    /// Created by OnEnable as a component on this object; much of the code instead looks up
    /// GetComponent&lt;GUILoca&gt;() on the same object.
    /// </summary>
    private GUILoca mGuiLoca;

    /// <summary>
    /// Runs on every enable, but the null checks mean each reference is filled or the GUILoca added
    /// only while the field is still empty.
    /// </summary>
    void OnEnable()
    {
        if (mSoundManager == null)
        {
            mSoundManager = GuiSoundManager.Instance;
        }
        if (mGameManager == null)
        {
            mGameManager = GameManager.Instance;
        }
		if (mGuiLoca == null)
		{
			mGuiLoca = gameObject.AddComponent<GUILoca>();
		}
    }

    /// <summary>
    /// Runs once, after the first OnEnable, so mGuiLoca already exists before any callback can
    /// reach ShoutOut. The plain assignments replace any callbacks already set on these NGUI
    /// components.
    /// </summary>
    void Start()
    {
        mCenterOnChild = GetComponent<UICenterOnChild>();
        // Recenter's finish is the only route into ShoutOut shown here, so every panel fill
        // follows a recenter.
        mCenterOnChild.onFinished = ShoutOut;
        // The scroll view is looked up in the parents because this object is the centered content
        // inside it.
        mScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
        mScrollView.onDragFinished = OnDragFinished;
        mScrollView.onStoppedMoving = OnScrollFinished;
        mScrollView.onScroll = OnScroll;
        // The grid is optional; without one, children keep their own order and Compare goes
        // unused.
        if (GetComponent<UIGrid>() != null)
        {
            GetComponent<UIGrid>().onCustomSort = Compare;
        }
    }

    /// <summary>
    /// Snaps to the nearest child after a drag, which then fires ShoutOut; a disabled component
    /// leaves the view where it stopped.
    /// </summary>
    void OnDragFinished()
    {
        if (enabled)
        {
            mCenterOnChild.Recenter();
        }
    }

    /// <summary>
    /// Only a stop that follows a wheel scroll recenters here. A stop after a drag leaves the flag
    /// false, because OnDragFinished already recentered.
    /// </summary>
    void OnScrollFinished()
    {
        if (scrolling)
        {
            scrolling = false;
            mCenterOnChild.Recenter();
        }
    }

    /// <summary>
    /// The delta is ignored; the method only records that a wheel scroll is in progress.
    /// </summary>
    void OnScroll(float delta)
    {
        if (!scrolling)
        {
            scrolling = true;
        }
    }

    /// <summary>
    /// Both buttons are re-enabled first, because ResetInterface disables them.
    /// </summary>
    void ShoutOut()
    {
        mButtonRight.transform.parent.GetComponent<UIButton>().isEnabled = true;
        mButtonLeft.transform.parent.GetComponent<UIButton>().isEnabled = true;

        GameObject lCentered = null;

        // The centered object may be null, for example before any recenter has finished; then
        // nothing is filled and no sound plays.
        if (mCenterOnChild != null && mCenterOnChild.centeredObject != null)
        {
            lCentered = mCenterOnChild.centeredObject;
        }

        // Fill information
        if (lCentered != null)
        {
            // Disable attribute marking
            mAttributeMarking.UnmarkAll();

            // Only a ShopShowcase that holds an Item takes the item path. A ShopShowcase without
            // one goes on to the skill check.
            if (lCentered.GetComponent<ShopShowcase>() != null && lCentered.GetComponent<ShopShowcase>().Item != null)
            {
                ShoutForItem();
            }
            else if (lCentered.GetComponent<ShowcaseSkill>() != null)
            {
                ShoutForSkill();
            }
            else
            {
                // Any centered child that is neither an item showcase nor a ShowcaseSkill is shown
                // as the insurance offer.
                ShoutForInsurance();
            }

            // Money refresh
            mMoney.ReDisplay();

            // The sound manager is fetched again here in case it was still missing when OnEnable
            // ran.
            if (mSoundManager == null)
            {
                mSoundManager = GuiSoundManager.Instance;
            }
            mSoundManager.PlaySound(GuiList.GUISound.click);
        }
    }

    /// <summary>
    /// Fills the panel for a ShopShowcase item. A first switch sets the name and currency amount,
    /// then a second switch lays out the panel by item type. Later cases can overwrite the name set
    /// earlier, as the potion case does.
    /// </summary>
    private void ShoutForItem()
    {
        GameObject lCentered = null;

        if (mCenterOnChild != null && mCenterOnChild.centeredObject != null
            && mCenterOnChild.centeredObject.GetComponent<ShopShowcase>() != null)
        {
            lCentered = mCenterOnChild.centeredObject;
        }

        mTierVal.text = "" + lCentered.GetComponent<ShopShowcase>().Item.mItemLevel;
        // The left button's ButtonEventCall carries the purchase. This method sets its event, and
        // its amount for currency entries.
        ButtonEventCall lEventCall = NGUITools.FindInParents<ButtonEventCall>(mButtonLeft.gameObject);

        // Currency entries prefix the name with a fixed amount and store that amount on the
        // button. For example, diamond2 shows "20 " plus the localized name and sets affectedValue
        // to 20. Gold uses getName() without localization.
        switch (lCentered.GetComponent<ShopShowcase>().Item.mItemType)
        {
            case GuiList.ItemType.gold:
                mLabelName.text =
                    "3000 " + lCentered.GetComponent<ShopShowcase>().Item.getName();
                lEventCall.affectedValue = 3000;
                break;
            case GuiList.ItemType.diamond1:
                mLabelName.text =
                    "5 " + GetComponent<GUILoca>().Loca(lCentered.GetComponent<ShopShowcase>().Item.getName());
                lEventCall.affectedValue = 5;
                break;
            case GuiList.ItemType.diamond2:
                mLabelName.text =
                    "20 " + GetComponent<GUILoca>().Loca(lCentered.GetComponent<ShopShowcase>().Item.getName());
                lEventCall.affectedValue = 20;
                break;
            case GuiList.ItemType.diamond3:
                mLabelName.text =
                    "50 " + GetComponent<GUILoca>().Loca(lCentered.GetComponent<ShopShowcase>().Item.getName());
                lEventCall.affectedValue = 50;
                break;
            default:
                mLabelName.text =
                    lCentered.GetComponent<ShopShowcase>().Item.getName();
                break;
        }

        // Every item purchase goes through the same button event, whatever its type.
        lEventCall.buttonEvent = ButtonEventCall.ButtonEvent.ShopBuyItem;

        // Fill information by ItemType
        switch (lCentered.GetComponent<ShopShowcase>().Item.getItemType())
        {
            // Potions hide tier and attributes and show a description. The name from the first
            // switch is replaced by the localized potion kind.
            case GuiList.ItemType.potion:
                mTier.gameObject.SetActive(false);
                mTierVal.gameObject.SetActive(false);
                mDescAttrib.gameObject.SetActive(false);
                mDesc.gameObject.SetActive(true);
                if (GetComponent<GUILoca>() == null)
                {
                    gameObject.AddComponent<GUILoca>();
                }
                mLabelName.text = GetComponent<GUILoca>().LocaGui(lCentered.GetComponent<ShopShowcase>().Item
                    .GetComponent<Consumable>().mKindOfPotion);
                // GeneralOk is the fallback description for a potion kind that has no case below.
                GUILoca.GuiContent lTheDesc = GUILoca.GuiContent.GeneralOk;
                // Maps each potion kind to the GuiContent entry of its own description.
                switch (lCentered.GetComponent<ShopShowcase>().Item
                    .GetComponent<Consumable>().mKindOfPotion)
                {
                    case GUILoca.GuiContent.PotionEnergy1:
                        lTheDesc = GUILoca.GuiContent.PotionEnergy1Desc;
                        break;
                    case GUILoca.GuiContent.PotionEnergy2:
                        lTheDesc = GUILoca.GuiContent.PotionEnergy2Desc;
                        break;
                    case GUILoca.GuiContent.PotionEnergy3:
                        lTheDesc = GUILoca.GuiContent.PotionEnergy3Desc;
                        break;
                    case GUILoca.GuiContent.PotionHeal1:
                        lTheDesc = GUILoca.GuiContent.PotionHeal1Desc;
                        break;
                    case GUILoca.GuiContent.PotionHeal2:
                        lTheDesc = GUILoca.GuiContent.PotionHeal2Desc;
                        break;
                    case GUILoca.GuiContent.PotionHeal3:
                        lTheDesc = GUILoca.GuiContent.PotionHeal3Desc;
                        break;
                    case GUILoca.GuiContent.PotionMana1:
                        lTheDesc = GUILoca.GuiContent.PotionMana1Desc;
                        break;
                    case GUILoca.GuiContent.PotionMana2:
                        lTheDesc = GUILoca.GuiContent.PotionMana2Desc;
                        break;
                    case GUILoca.GuiContent.PotionMana3:
                        lTheDesc = GUILoca.GuiContent.PotionMana3Desc;
                        break;
                    case GUILoca.GuiContent.PotionGod:
                        lTheDesc = GUILoca.GuiContent.PotionGodDesc;
                        break;
                    default:
                        break;
                }
                // An IlluminatedLabel on the description takes the text through SetText when
                // present; otherwise the text is set on the label directly. The same choice
                // repeats on every path.
                if (mDesc.GetComponent<IlluminatedLabel>() != null)
                {
                    mDesc.GetComponent<IlluminatedLabel>().SetText(GetComponent<GUILoca>().LocaGui(lTheDesc));
                }
                else
                {
                    mDesc.text = GetComponent<GUILoca>().LocaGui(lTheDesc);
                }
                mTypVal.text = GetComponent<GUILoca>().Loca("Trank");
                mButtonLeft.text = mGuiLoca.Loca("Kaufen");

                break;
            // Pets have no description text, so the label is cleared rather than left showing the
            // previous entry's text.
            case GuiList.ItemType.pet:
                mTier.gameObject.SetActive(false);
                mTierVal.gameObject.SetActive(false);
                mDescAttrib.gameObject.SetActive(false);
                mDesc.gameObject.SetActive(true);
                if (mDesc.GetComponent<IlluminatedLabel>() != null)
                {
                    mDesc.GetComponent<IlluminatedLabel>().SetText("");
                }
                else
                {
                    mDesc.text = "";
                }
                mTypVal.text = GetComponent<GUILoca>().Loca("Pet");
                mButtonLeft.text = mGuiLoca.Loca("Anleinen");
                break;
            case GuiList.ItemType.gold:
                mTier.gameObject.SetActive(false);
                mTierVal.gameObject.SetActive(false);
                mDescAttrib.gameObject.SetActive(false);
                mDesc.gameObject.SetActive(true);
                if (GetComponent<GUILoca>() == null)
                {
                    gameObject.AddComponent<GUILoca>();
                }
                mTypVal.text = GetComponent<GUILoca>().Loca("Gold");
                if (mDesc.GetComponent<IlluminatedLabel>() != null)
                {
                    mDesc.GetComponent<IlluminatedLabel>().SetText(GetComponent<GUILoca>().Loca("GoldDescShop"));
                }
                else
                {
                    mDesc.text = GetComponent<GUILoca>().Loca("GoldDescShop");
                }
                break;
            // All three diamond sizes share one type label and description; only the amount set
            // earlier differs.
            case GuiList.ItemType.diamond1:
            case GuiList.ItemType.diamond2:
            case GuiList.ItemType.diamond3:
                mTier.gameObject.SetActive(false);
                mTierVal.gameObject.SetActive(false);
                mDescAttrib.gameObject.SetActive(false);
                mDesc.gameObject.SetActive(true);
                if (GetComponent<GUILoca>() == null)
                {
                    gameObject.AddComponent<GUILoca>();
                }
                mTypVal.text = GetComponent<GUILoca>().Loca("Diamanten");
                if (mDesc.GetComponent<IlluminatedLabel>() != null)
                {
                    mDesc.GetComponent<IlluminatedLabel>().SetText(GetComponent<GUILoca>().Loca("DiamantDescShop"));
                }
                else
                {
                    mDesc.text = GetComponent<GUILoca>().Loca("DiamantDescShop");
                }
                break;
            // Gear shows the tier and attribute block instead of the description, and its right
            // button is labelled for the inventory.
            case GuiList.ItemType.head:
            case GuiList.ItemType.shoulder:
            case GuiList.ItemType.breast:
            case GuiList.ItemType.hands:
            case GuiList.ItemType.legs:
            case GuiList.ItemType.feet:
            case GuiList.ItemType.weapon:
                mTier.gameObject.SetActive(true);
                mTierVal.gameObject.SetActive(true);
                mDescAttrib.gameObject.SetActive(true);
                mDesc.gameObject.SetActive(false);

                if (!mGameManager.Player.IsEpuipped(lCentered.GetComponent<ShopShowcase>().Item))
                {
					mButtonLeft.text = mGuiLoca.Loca("Kaufen");
                }
                else
                {
					mButtonLeft.text = mGuiLoca.Loca("Kaufen");
                }
                mButtonRight.text = mGuiLoca.Loca("Inventar");
                mTierVal.text = lCentered.GetComponent<ShopShowcase>().Item.mItemLevel.ToString();

                mAttribVal1.gameObject.SetActive(true);
                mAttribType1.gameObject.SetActive(true);

                // Damage if weapon is the first attribute
                Weapon lMe = null;
                // Stays empty unless the item is a weapon, whose min-max range is built below.
                string lDmg = string.Empty;
                switch (lCentered.GetComponent<ShopShowcase>().Item.getItemType())
                {
                    case GuiList.ItemType.breast:
                        mTypVal.text = GetComponent<GUILoca>().Loca("Brust");
                        break;
                    case GuiList.ItemType.feet:
                        mTypVal.text = GetComponent<GUILoca>().Loca("Schuhe");
                        break;
                    case GuiList.ItemType.hands:
                        mTypVal.text = GetComponent<GUILoca>().Loca("Haende");
                        break;
                    case GuiList.ItemType.head:
                        mTypVal.text = GetComponent<GUILoca>().Loca("Helm");
                        break;
                    case GuiList.ItemType.legs:
                        mTypVal.text = GetComponent<GUILoca>().Loca("Hose");
                        break;
                    case GuiList.ItemType.shoulder:
                        mTypVal.text = GetComponent<GUILoca>().Loca("Schulter");
                        break;
                    case GuiList.ItemType.weapon:
                        mTypVal.text = GetComponent<GUILoca>().Loca("Waffe");
                        lMe = lCentered.GetComponent<ShopShowcase>().Item.GetComponent<Weapon>();
                        // For example, minDamage 4 and maxDamage 9 give "4 - 9".
                        lDmg = lMe.minDamage.ToString() + " - " + lMe.maxDamage.ToString();
                        break;
                    default:
                        break;
                }

                // Each of the seven attributes is marked against this gear; the marking component
                // was cleared in ShoutOut.
                mAttributeMarking.Mark(GuiList.Attrib.Staerke, (Gear)lCentered.GetComponent<ShopShowcase>().Item);
                mAttributeMarking.Mark(GuiList.Attrib.Intelligenz, (Gear)lCentered.GetComponent<ShopShowcase>().Item);
                mAttributeMarking.Mark(GuiList.Attrib.Initiative, (Gear)lCentered.GetComponent<ShopShowcase>().Item);
                mAttributeMarking.Mark(GuiList.Attrib.Ausdauer, (Gear)lCentered.GetComponent<ShopShowcase>().Item);
                mAttributeMarking.Mark(GuiList.Attrib.Ruestung, (Gear)lCentered.GetComponent<ShopShowcase>().Item);
                mAttributeMarking.Mark(GuiList.Attrib.Resistenz, (Gear)lCentered.GetComponent<ShopShowcase>().Item);
                mAttributeMarking.Mark(GuiList.Attrib.Schaden, (Gear)lCentered.GetComponent<ShopShowcase>().Item);

                Gear lGear = lCentered.GetComponent<ShopShowcase>().Item
                    .GetComponent<Gear>();
                // SetPic shows or hides each slot's icon, and the matching value label follows its
                // result. A slot with attribute none hides both.
                if (SetPic(lGear.mAttrib1, mAttribType1))
                {
                    mAttribVal1.gameObject.SetActive(true);
                }
                else
                {
                    mAttribVal1.gameObject.SetActive(false);
                }
                if (SetPic(lGear.mAttrib2, mAttribType2))
                {
                    mAttribVal2.gameObject.SetActive(true);
                }
                else
                {
                    mAttribVal2.gameObject.SetActive(false);
                }
                if (SetPic(lGear.mAttrib3, mAttribType3))
                {
                    mAttribVal3.gameObject.SetActive(true);
                }
                else
                {
                    mAttribVal3.gameObject.SetActive(false);
                }
                if (SetPic(lGear.mAttrib4, mAttribType4))
                {
                    mAttribVal4.gameObject.SetActive(true);
                }
                else
                {
                    mAttribVal4.gameObject.SetActive(false);
                }

                // One amount from the gear is shown for every attribute slot.
                int lAmount =
                    lCentered.GetComponent<ShopShowcase>().Item
                        .GetComponent<Gear>().GetAttribAmount();
                // A damage attribute in the first slot shows the weapon range instead. For
                // example, a weapon with Schaden first and amount 12 shows "4 - 9", then "+ 12" in
                // the other slots.
                if (lGear.mAttrib1 == GuiList.Attrib.Schaden)
                {
                    mAttribVal1.text = lDmg;
                }
                else
                {
                    mAttribVal1.text = "+ " + lAmount;
                }
                mAttribVal2.text = "+ " + lAmount;
                mAttribVal3.text = "+ " + lAmount;
                mAttribVal4.text = "+ " + lAmount;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Blanks the name, type and button texts, hides every section and disables both buttons. The
    /// next ShoutOut re-enables the buttons; description and attribute texts are only hidden, not
    /// cleared.
    /// </summary>
    public void ResetInterface()
    {
        mLabelName.text = string.Empty;
        mButtonRight.text = string.Empty;
        mButtonLeft.text = string.Empty;
        mTypVal.text = string.Empty;
        mTier.gameObject.SetActive(false);
        mTierVal.gameObject.SetActive(false);
        mDescAttrib.gameObject.SetActive(false);
        mDesc.gameObject.SetActive(false);
        mButtonRight.transform.parent.GetComponent<UIButton>().isEnabled = false;
        mButtonLeft.transform.parent.GetComponent<UIButton>().isEnabled = false;
    }

    /// <summary>
    /// Fills the panel for a ShowcaseSkill. Both name and description come from mSkillLoca, keyed
    /// by the skill's mAnimation value, and the button event becomes ShopBuySkill.
    /// </summary>
    private void ShoutForSkill()
    {
        GameObject lCentered = null;

        if (mCenterOnChild != null && mCenterOnChild.centeredObject != null
            && mCenterOnChild.centeredObject.GetComponent<ShowcaseSkill>() != null)
        {
            lCentered = mCenterOnChild.centeredObject;
        }

        ButtonEventCall lEventCall = NGUITools.FindInParents<ButtonEventCall>(mButtonLeft.gameObject);
        lEventCall.buttonEvent = ButtonEventCall.ButtonEvent.ShopBuySkill;

        mTier.gameObject.SetActive(false);
        mTierVal.gameObject.SetActive(false);
        mDescAttrib.gameObject.SetActive(false);
        mDesc.gameObject.SetActive(true);

        if (lCentered.GetComponent<ShowcaseSkill>() != null)
        {
            if (mDesc.GetComponent<IlluminatedLabel>() != null)
            {
                mDesc.GetComponent<IlluminatedLabel>().SetText(mSkillLoca.LocaSkillDesc(
                    lCentered.GetComponent<ShowcaseSkill>().MSkill.mAnimation));
            }
            else
            {
                mDesc.text = mSkillLoca.LocaSkillDesc(
                    lCentered.GetComponent<ShowcaseSkill>().MSkill.mAnimation);				
            }
        }
        
        mLabelName.text = mSkillLoca.
                Loca(lCentered.GetComponent<ShowcaseSkill>().MSkill.mAnimation);
        
        // The type label is localized through a GUILoca on the mTypVal object, not the one on this
        // object.
        mTypVal.text =
            mTypVal.GetComponent<GUILoca>().Loca("Skill");
        mButtonLeft.text = mGuiLoca.Loca("Kaufen");
    }

    /// <summary>
    /// Fills the panel from fixed GUILoca entries and sets the button event to ShopBuyInsurance.
    /// Nothing about the centered object is read.
    /// </summary>
    private void ShoutForInsurance()
    {
        ButtonEventCall lEventCall = NGUITools.FindInParents<ButtonEventCall>(mButtonLeft.gameObject);
        lEventCall.buttonEvent = ButtonEventCall.ButtonEvent.ShopBuyInsurance;

        mTier.gameObject.SetActive(false);
        mTierVal.gameObject.SetActive(false);
        mDescAttrib.gameObject.SetActive(false);
        mDesc.gameObject.SetActive(true);
        if (mDesc.GetComponent<IlluminatedLabel>() != null)
        {
            mDesc.GetComponent<IlluminatedLabel>().SetText(mGuiLoca.LocaGui(GUILoca.GuiContent.GoblinInsuranceDesc));
        }
        else
        {
            mDesc.text = mGuiLoca.LocaGui(GUILoca.GuiContent.GoblinInsuranceDesc);
        }
        mLabelName.text = mGuiLoca.LocaGui(GUILoca.GuiContent.GoblinInsuranceName);
        mTypVal.text = mGuiLoca.LocaGui(GUILoca.GuiContent.CategorySpecial);
        mButtonLeft.text = mGuiLoca.Loca("Kaufen");
    }

    /// <summary>
    /// Sets the icon sprite for an attribute and reports whether it has one. Only none hides the
    /// sprite and returns false. An attribute with no case keeps the old sprite name and still
    /// returns true.
    /// </summary>
    private bool SetPic(GuiList.Attrib pAttrib, UISprite pSprite)
    {
        bool hasAttrib = true;

        switch (pAttrib)
        {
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
                hasAttrib = false;
                break;
            default:
                break;
        }

        return hasAttrib;
    }

    /// <summary>
    /// Compare method for sorting of UIGrid.
    /// </summary>
    /// <param name="pContestA">Contester A.</param>
    /// <param name="pContestB">Contestant B.</param>
    /// <returns>Difference of the worth of A and B</returns>
    public int Compare(Transform pContestA, Transform pContestB)
    {
        int lRatingA = 0;
        int lRatingB = 0;
        
        lRatingA = ShowcaseWorth(pContestA);
        lRatingB = ShowcaseWorth(pContestB);
        
        return lRatingA - lRatingB;
    }

    /// <summary>
    /// Worth is the item type's base band, plus 10000 if the player has the item equipped, minus
    /// its item level, plus consumable bonuses. Skills and showcases without an item score 0.
    /// </summary>
    private int ShowcaseWorth(Transform pContestant){
        int pWorth = 0;
        Item lItem = null;

        if (pContestant.GetComponent<ShopShowcase>() == null
            && pContestant.GetComponent<ShowcaseSkill>() == null)
        {
            // Children with neither showcase component get a value above every band, so they sort
            // after all shop entries.
            return 10000000;
        }

        if (pContestant.GetComponent<ShopShowcase>() != null)
        {
            lItem = pContestant.GetComponent<ShopShowcase>().Item;
        }

        if (lItem != null)
        {
            // Get item type constant
            pWorth = ItemTypeWorth(lItem.getItemType());

            // Bonus for items player currently uses
            if (gameObject.GetComponent<ShopOrganizer>().GetPlayer().IsEpuipped(lItem))
            {
                pWorth += 10000;
            }

            // Lower item level -> lower value
            pWorth -= lItem.mItemLevel;

            // Sub types worth
            if (lItem.GetComponent<Consumable>() != null)
            {
                Consumable lCons = lItem.GetComponent<Consumable>();

                switch (lCons.mUseEffect)
                {
                    case Consumable.UseEffect.plusHP:
                        pWorth += 1000;
                        break;
                    case Consumable.UseEffect.plusAP:
                        pWorth += 2000;
                        break;
                    case Consumable.UseEffect.plusXP:
                        pWorth += 3000;
                        break;
                    case Consumable.UseEffect.plusAuHP:
                        pWorth += 4000;
                        break;
                    default:
                        break;
                }

                // Integer division, so a gold value of 250 adds 2.
                pWorth += lCons.getGoldValue() / 100;
            }

        }
        else
        {
            // Entries without an item start at 0, below every item band.
            pWorth = ItemTypeWorth(GuiList.ItemType.none);

            if (pContestant.GetComponent<ShowcaseSkill>() != null
                && pContestant.GetComponent<ShowcaseSkill>().MSkill.mSkillName.Equals("Elementargeschoss"))
            {
                // One skill name is lowered by one so it sorts ahead of the other skills, which
                // all tie at 0.
                pWorth--;
            }
        }

        return pWorth;
    }

    /// <summary>
    /// Bands are 20000 apart, so the 10000 equipped bonus and small level deductions cannot push an
    /// item into another type's band. Types without a case, including the diamond types, get 0.
    /// </summary>
    private int ItemTypeWorth(GuiList.ItemType pItemType)
    {
        int lTypeWorth = 0;
        switch (pItemType)
        {
            case GuiList.ItemType.weapon:
                lTypeWorth = 20000;
                break;
            case GuiList.ItemType.head:
                lTypeWorth = 40000;
                break;
            case GuiList.ItemType.shoulder:
                lTypeWorth = 60000;
                break;
            case GuiList.ItemType.breast:
                lTypeWorth = 80000;
                break;
            case GuiList.ItemType.hands:
                lTypeWorth = 100000;
                break;
            case GuiList.ItemType.legs:
                lTypeWorth = 120000;
                break;
            case GuiList.ItemType.feet:
                lTypeWorth = 140000;
                break;
            case GuiList.ItemType.potion:
                lTypeWorth = 160000;
                break;
            case GuiList.ItemType.pet:
                lTypeWorth = 180000;
                break;
            case GuiList.ItemType.gold:
                lTypeWorth = 200000;
                break;
            case GuiList.ItemType.none:
                lTypeWorth = 0;
                break;
        }

        return lTypeWorth;
    }
}
