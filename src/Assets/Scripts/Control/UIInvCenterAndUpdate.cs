/*
 * Keeps an NGUI scroll view of inventory entries snapped so that one child sits at the panel
 * centre, and fills a detail panel with that entry's data. Recenter runs on enable, after a drag
 * of the list or its scroll bars, and after enough scroll-wheel input has built up. It picks the
 * child nearest a momentum-adjusted centre point and passes it to FocusOn. FocusOn springs the
 * panel so that child lands at the centre, records it as centeredObject and then calls ScreamOut.
 * ScreamOut plays a click and rewrites labels, attribute sprites, attribute marks and both action
 * buttons, depending on whether the centred child holds a potion, a pet, gear, no item, or has no
 * InvShowcase at all.
 */
using UnityEngine;

/// <summary>
/// Attaching this script to an object will make the scroll view constrain its content such that it's always centered on some object.
/// Example use: scrollable list of items where you want the centered item to be scaled, bolder, or have extra stuff shown.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Center On Child")]
public class UIInvCenterAndUpdate : MonoBehaviour
{
    //Inventarslots
    public UILabel mLabelName;
    /// <summary>
    /// Description label. It is shown for potions, pets and the buy-slot entry and hidden for gear;
    /// if it carries an IlluminatedLabel, text is routed through SetText instead of being assigned
    /// directly.
    /// </summary>
    public UILabel mDesc;
    public UILabel mTier;
    public UILabel mTierVal;
    public UILabel mButtonLeft;
    public UILabel mButtonRight;
    public UILabel mTyp;
    public UILabel mTypVal;
    /// <summary>
    /// Container for the four attribute rows. It is only active while a gear item is centred.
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
    /// Marks attributes on the item display. Every branch that changes the item shown clears it
    /// with UnmarkAll first, so marks from a previously centred item never linger.
    /// </summary>
    public UIAttributeMarkOnItem mAttributeMarking;
    public GuiSoundManager mSoundManager;
    public GameManager mGameManager;

    /// <summary>
    /// Cached in OnEnable from this same GameObject and used for most button and label texts, so
    /// ScreamOut depends on OnEnable having run first.
    /// </summary>
    private GUILoca loca;

    /// <summary>
    /// Strength of the spring used to snap the object to center.
    /// </summary>

    public float springStrength = 8f;

    /// <summary>
    /// Running sum of scroll-wheel deltas since the last recenter. It is reset to zero whenever the
    /// threshold in OnScroll is reached.
    /// </summary>
    float scrollValue;

    /// <summary>
    /// Callback triggered when the centering operation completes.
    /// </summary>

    public SpringPanel.OnFinished onFinished;

    /// <summary>
    /// Scroll view found in the parent chain on the first Recenter and reused afterwards. FocusOn
    /// dereferences it without a check, so FocusOn must not be called before a Recenter has
    /// succeeded.
    /// </summary>
    UIScrollView mDrag;
    /// <summary>
    /// Child chosen by the latest FocusOn, or null if the list had no children. ScreamOut reads it
    /// to decide what to display.
    /// </summary>
    GameObject mCenteredObject;

    /// <summary>
    /// The object that the collider was centered on after a drag operation.
    /// </summary>

    public GameObject centeredObject { get { return mCenteredObject; } }

    void OnEnable()
    {
		// If the component is missing, loca stays null and the ScreamOut branches that call
		// loca.Loca would throw, so this object is expected to carry a GUILoca.
		loca = gameObject.GetComponent<GUILoca>();
        if (mSoundManager == null)
            mSoundManager = GuiSoundManager.Instance;
        if(mGameManager == null)
            mGameManager = GameManager.Instance;
        // Centres immediately so that the detail panel matches the list as soon as it becomes
        // visible.
        Recenter();
    }

    /// <summary>
    /// Called by the scroll view when dragging stops.
    /// </summary>

    void OnDragFinished () { if (enabled) Recenter(); }

    void OnScroll(float delta)
    {
        if (enabled)
        {
            // Each wheel step is logged before it is accumulated.
            Debug.Log("Scrolling: " + delta);
            scrollValue += delta;
            // Small wheel steps in either direction are summed until their absolute value reaches
            // 0.1. For example, -0.06 followed by -0.06 gives -0.12, which triggers one recenter
            // and resets the sum. A single 0.04 step does nothing on its own.
            if (Mathf.Abs(scrollValue) >= 0.1f)
            {
                Recenter();
                scrollValue = 0;
            }
        }
    }

    /// <summary>
    /// Recenter the draggable list on the center-most child.
    /// </summary>

    public void Recenter()
    {
        // Figure out the difference between the chosen child and the panel's center in local coordinates
        if (mDrag == null)
        {
            // Resolved lazily here rather than in OnEnable, so Recenter can also be called from
            // outside before OnEnable has run.
            mDrag = NGUITools.FindInParents<UIScrollView>(gameObject);

            if (mDrag == null)
            {
                Debug.LogWarning(GetType() + " requires " + typeof(UIScrollView) + " on a parent object in order to work", this);
                // With no scroll view the component disables itself. After that OnScroll and
                // OnDragFinished ignore input, but a later OnEnable retries the lookup.
                enabled = false;
                return;
            }

            // These are plain assignments, so any handler already set on the scroll view or its
            // scroll bars is replaced by this component's handler.
            mDrag.onScroll = OnScroll;
            mDrag.onDragFinished = OnDragFinished;

            if (mDrag.horizontalScrollBar != null)
                mDrag.horizontalScrollBar.onDragFinished = OnDragFinished;

            if (mDrag.verticalScrollBar != null)
                mDrag.verticalScrollBar.onDragFinished = OnDragFinished;
        }

        // Without a panel there is no clip region to centre on, so the current selection is kept
        // unchanged.
        if (mDrag.panel == null) return;

        // Calculate the panel's center in world coordinates
        Vector4 clip = mDrag.panel.baseClipRegion;
        Transform pt = mDrag.panel.cachedTransform;
        Vector3 panelCenter = pt.localPosition;

        // The clip region's x and y are its centre offset within the panel. Adding them to the
        // panel's local position and converting through the parent gives the visible centre in
        // world space, which is comparable with the children's world positions.
        panelCenter.x += clip.x;
        panelCenter.y += clip.y;
        panelCenter = pt.parent.TransformPoint(panelCenter);

        // Offset this value by the momentum
        float mMagnitude = float.MaxValue;
        Transform mChild = null;
        
        // Determine the most centered object
        Transform trans = transform;
        // The point is moved against the drag momentum so the choice anticipates where the list
        // was heading. For example, momentum (2,0,0) with momentumAmount 35 gives a factor of 3.5,
        // so the point sits 7 units left of the centre.
        Vector3 pickingPoint = panelCenter - mDrag.currentMomentum * (mDrag.momentumAmount * 0.1f);
        // Momentum is cleared so the scroll view stops coasting and the spring started in FocusOn
        // fully controls the motion.
        mDrag.currentMomentum = Vector3.zero;

        // Linear search by squared distance, which avoids a square root and keeps the ordering.
        // Because the comparison is strict, the first child in hierarchy order wins a tie. With
        // zero children mChild stays null, and FocusOn then clears the selection.
        for (int i = 0, imax = trans.childCount; i < imax; ++i)
        {
            Transform child = transform.GetChild(i);
            float mDistance = Vector3.SqrMagnitude(child.position - pickingPoint);

            if (mDistance < mMagnitude)
            {
                mMagnitude = mDistance;
                mChild = child;
            }
        }
        FocusOn(mChild);
    }

    /// <summary>
    /// Can also be called directly to centre a specific child. Passing null clears centeredObject,
    /// and ScreamOut then shows nothing new.
    /// </summary>
    public void FocusOn(Transform pToCenter)
    {
        if (pToCenter != null)
        {
            mCenteredObject = pToCenter.gameObject;

            // Calculate the panel's center in world coordinates
            Vector4 clip = mDrag.panel.baseClipRegion;
            Transform pt = mDrag.panel.cachedTransform;
            Vector3 panelCenter = pt.localPosition;
            panelCenter.x += clip.x;
            panelCenter.y += clip.y;
            // The panel centre is recomputed here because FocusOn may be called without going
            // through Recenter.
            panelCenter = pt.parent.TransformPoint(panelCenter);

            // Offset is the difference in world positions
            Vector3 localOffset = pt.InverseTransformPoint(pToCenter.position);
            Vector3 localCenter = pt.InverseTransformPoint(panelCenter);
            // Both points are converted into the panel's local space, so the offset is in the same
            // units as pt.localPosition. Subtracting it moves the child onto the centre.
            Vector3 offset = localOffset - localCenter;

            // Restrict the calculation along disabled axes
            if (mDrag.scale.x == 0f) offset.x = 0f;
            // An axis whose drag scale is zero cannot be scrolled, so its offset is dropped to
            // keep the panel from sliding along it.
            if (mDrag.scale.y == 0f) offset.y = 0f;
            if (mDrag.scale.z == 0f) offset.z = 0f;
            // The spring animates the panel to the target position. The public onFinished callback
            // is attached to this run, so it fires when the snap completes.
            SpringPanel.Begin(mDrag.gameObject, pt.localPosition - offset, springStrength).onFinished = onFinished;
        }
        else mCenteredObject = null;
        // Runs for both a real child and null, so the detail panel is refreshed after every focus.
        ScreamOut();
    }
    /// <summary>
    /// Shows the icon for one gear attribute slot and reports whether that slot is used. It returns
    /// false only for none, which also hides the sprite. An attribute value not listed in the
    /// switch leaves the sprite untouched and returns true.
    /// </summary>
    private bool SetPic(GuiList.Attrib pAttrib, UISprite pSprite)
    {
        bool pReturnBool = true;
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
                pReturnBool = false;
                break;
        }
        return pReturnBool;
    }

    void ScreamOut()
    {
        Debug.Log("ScreamOut now!!");
        if (mCenteredObject != null)
        {
            // The click plays on every focus change, including focus produced by drags and
            // scrolling.
            mSoundManager.PlaySound(GuiList.GUISound.click);

            if (mCenteredObject.GetComponent<InvShowcase>())
            {
                // An InvShowcase without an Item skips all of the detail updates. Only the
                // right-hand button is reactivated below.
                if (mCenteredObject.GetComponent<InvShowcase>().Item != null)
                {
                    mLabelName.text = mCenteredObject.GetComponent<InvShowcase>().Item.getName();
                    // Tier is written for every item type, but it is only visible for gear because
                    // the potion and pet branches hide it.
                    mTierVal.text = "" + mCenteredObject.GetComponent<InvShowcase>().Item.mItemLevel;
                    mTypVal.gameObject.SetActive(true);
                    mTyp.gameObject.SetActive(true);

                    ButtonEventCall mButtonLeftEvent = NGUITools.FindInParents<ButtonEventCall>(mButtonLeft.gameObject);
                    ButtonEventCall mButtonRightEvent = NGUITools.FindInParents<ButtonEventCall>(mButtonRight.gameObject);
                    // The left UIButton is found from the left ButtonEventCall's parents. It is
                    // only re-shown when no tutorial is active; otherwise its current visibility
                    // is kept.
                    UIButton mButton = NGUITools.FindInParents<UIButton>(mButtonLeftEvent.gameObject);
                    if(!mGameManager.TutorialIsActive())
                    {
                        mButton.gameObject.SetActive(true);
                        mButtonLeft.gameObject.SetActive(true);
                    }

                    switch (mCenteredObject.GetComponent<InvShowcase>().Item.getItemType())
                    {
                        case GuiList.ItemType.potion:
                            mTier.gameObject.SetActive(false);
                            mTierVal.gameObject.SetActive(false);
                            mDescAttrib.gameObject.SetActive(false);
                            mDesc.gameObject.SetActive(true);
                            mAttributeMarking.UnmarkAll();

                            // The potion's mKindOfPotion serves both as the localisation key for
                            // its name and as the selector for its description below.
                            mLabelName.text = gameObject.GetComponent<GUILoca>().LocaGui(mCenteredObject.GetComponent<InvShowcase>().Item.GetComponent<Consumable>().mKindOfPotion);
                            // Each listed potion kind maps to its matching description entry. Any
                            // other kind falls back to GeneralOk.
                            GUILoca.GuiContent mGuiContet = GUILoca.GuiContent.GeneralOk;
                            switch (mCenteredObject.GetComponent<InvShowcase>().Item.GetComponent<Consumable>().mKindOfPotion)
                            {
                                case GUILoca.GuiContent.PotionEnergy1:
                                    mGuiContet = GUILoca.GuiContent.PotionEnergy1Desc;
                                    break;
                                case GUILoca.GuiContent.PotionEnergy2:
                                    mGuiContet = GUILoca.GuiContent.PotionEnergy2Desc;
                                    break;
                                case GUILoca.GuiContent.PotionEnergy3:
                                    mGuiContet = GUILoca.GuiContent.PotionEnergy3Desc;
                                    break;
                                case GUILoca.GuiContent.PotionHeal1:
                                    mGuiContet = GUILoca.GuiContent.PotionHeal1Desc;
                                    break;
                                case GUILoca.GuiContent.PotionHeal2:
                                    mGuiContet = GUILoca.GuiContent.PotionHeal2Desc;
                                    break;
                                case GUILoca.GuiContent.PotionHeal3:
                                    mGuiContet = GUILoca.GuiContent.PotionHeal3Desc;
                                    break;
                                case GUILoca.GuiContent.PotionMana1:
                                    mGuiContet = GUILoca.GuiContent.PotionMana1Desc;
                                    break;
                                case GUILoca.GuiContent.PotionMana2:
                                    mGuiContet = GUILoca.GuiContent.PotionMana2Desc;
                                    break;
                                case GUILoca.GuiContent.PotionMana3:
                                    mGuiContet = GUILoca.GuiContent.PotionMana3Desc;
                                    break;
                                case GUILoca.GuiContent.PotionGod:
                                    mGuiContet = GUILoca.GuiContent.PotionGodDesc;
                                    break;
                            }

                            if (mDesc.GetComponent<IlluminatedLabel>() != null)
                                mDesc.GetComponent<IlluminatedLabel>().SetText(gameObject.GetComponent<GUILoca>().LocaGui(mGuiContet));
                            else
                                mDesc.text = gameObject.GetComponent<GUILoca>().LocaGui(mGuiContet);

                            // This label is localised through its own GUILoca component rather
                            // than the cached loca.
                            mTypVal.text = mTypVal.GetComponent<GUILoca>().Loca("Trank");
                            mButtonLeft.text = loca.Loca("Trinken");
                            mButtonLeftEvent.buttonEvent = ButtonEventCall.ButtonEvent.UsePotion;

                            // The right button sells when no dungeon is set or the previous menu
                            // was the shop; otherwise it discards the item. The same rule is
                            // repeated for pets and gear.
                            if (mGameManager.NewDungeon == null || mGameManager.LastMenuEqualsShop())
                            {
                                mButtonRight.text = loca.Loca("Verkaufen");
                                mButtonRightEvent.buttonEvent = ButtonEventCall.ButtonEvent.InvSellItem;
                            }
                            else
                            {
                                mButtonRight.text = loca.Loca("Wegwerfen");
                                mButtonRightEvent.buttonEvent = ButtonEventCall.ButtonEvent.InvThrowItem;
                            }
                            break;
                        case GuiList.ItemType.pet:
                            mTier.gameObject.SetActive(false);
                            mTierVal.gameObject.SetActive(false);
                            mDescAttrib.gameObject.SetActive(false);
                            mDesc.gameObject.SetActive(true);
                            if (mDesc.GetComponent<IlluminatedLabel>() != null)
                                mDesc.GetComponent<IlluminatedLabel>().SetText("");
                            else
                                mDesc.text = "";

                            // Pets are labelled through the label's GuiLocaHandler, and
                            // ExtraUpdate applies the new content immediately.
                            mTypVal.GetComponent<GuiLocaHandler>().mContent = GUILoca.GuiContent.EquipmentPet;
                            mTypVal.GetComponent<GuiLocaHandler>().ExtraUpdate();

                            mButtonLeft.text = loca.Loca("Anleinen");
                            mButtonLeftEvent.buttonEvent = ButtonEventCall.ButtonEvent.GoEquipItem;
                            if (mGameManager.NewDungeon == null || mGameManager.LastMenuEqualsShop())
                            {
                                mButtonRight.text = loca.Loca("Verkaufen");
                                mButtonRightEvent.buttonEvent = ButtonEventCall.ButtonEvent.InvSellItem;
                            }
                            else
                            {
                                mButtonRight.text = loca.Loca("Wegwerfen");
                                mButtonRightEvent.buttonEvent = ButtonEventCall.ButtonEvent.InvThrowItem;
                            }
                            break;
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
                            
                            // The enum name is only a placeholder; the switch below overwrites it
                            // with a localised name for each gear type.
                            mTypVal.text = mCenteredObject.GetComponent<InvShowcase>().Item.getItemType().ToString();
                            // The left button toggles between equipping and unequipping, depending
                            // on whether the player currently wears this item.
                            if (!mGameManager.Player.IsEpuipped(mCenteredObject.GetComponent<InvShowcase>().Item))
                            {
                                mButtonLeft.text = loca.Loca("Anlegen");
                                mButtonLeftEvent.buttonEvent = ButtonEventCall.ButtonEvent.GoEquipItem;
                            }
                            else
                            {
                                mButtonLeft.text = loca.Loca("Ausziehen");
                                mButtonLeftEvent.buttonEvent = ButtonEventCall.ButtonEvent.GoUnEquipItem;
                            }
                            if (mGameManager.NewDungeon == null || mGameManager.LastMenuEqualsShop())
                            {
                                mButtonRight.text = loca.Loca("Verkaufen");
                                mButtonRightEvent.buttonEvent = ButtonEventCall.ButtonEvent.InvSellItem;
                            }
                            else
                            {
                                mButtonRight.text = loca.Loca("Wegwerfen");
                                mButtonRightEvent.buttonEvent = ButtonEventCall.ButtonEvent.InvThrowItem;
                            }

                            mAttribVal1.gameObject.SetActive(true);
                            mAttribType1.gameObject.SetActive(true);

                            Weapon mWeapon = null;
                            GUILoca mGUILoca = null;
                            // A GUILoca is added if none exists, so this branch never works with a
                            // null localiser.
                            if (gameObject.GetComponent<GUILoca>())
                                mGUILoca = gameObject.GetComponent<GUILoca>();
                            else
                                mGUILoca = gameObject.AddComponent<GUILoca>();

                            string mDmgString = string.Empty;
                            switch (mCenteredObject.GetComponent<InvShowcase>().Item.getItemType())
                            {
                                case GuiList.ItemType.breast:
                                    mTypVal.text = mGUILoca.Loca("Brustpanzer");
                                    break;
                                case GuiList.ItemType.feet:
                                    mTypVal.text = mGUILoca.Loca("Schuhe");
                                    break;
                                case GuiList.ItemType.hands:
                                    mTypVal.text = mGUILoca.Loca("Handschuhe");
                                    break;
                                case GuiList.ItemType.head:
                                    mTypVal.text = mGUILoca.Loca("Helm");
                                    break;
                                case GuiList.ItemType.legs:
                                    mTypVal.text = mGUILoca.Loca("Hose");
                                    break;
                                case GuiList.ItemType.shoulder:
                                    mTypVal.text = mGUILoca.Loca("Schulter");
                                    break;
                                case GuiList.ItemType.weapon:
                                    mTypVal.text = mGUILoca.Loca("Waffe");
                                    mWeapon = mCenteredObject.GetComponent<InvShowcase>().Item.GetComponent<Weapon>();
                                    // Only weapons build a damage range, formatted as "min - max".
                                    // For example, minDamage 3 and maxDamage 7 give "3 - 7". For
                                    // other gear the string stays empty.
                                    mDmgString = mWeapon.minDamage + " - " + mWeapon.maxDamage;
                                    break;
                            }

                            //Alle Attribute neu markieren
                            mAttributeMarking.UnmarkAll();
                            // All seven attributes are marked against the item after clearing.
                            // These casts require the centred item to be a Gear.
                            mAttributeMarking.Mark(GuiList.Attrib.Staerke, (Gear)mCenteredObject.GetComponent<InvShowcase>().Item);
                            mAttributeMarking.Mark(GuiList.Attrib.Intelligenz, (Gear)mCenteredObject.GetComponent<InvShowcase>().Item);
                            mAttributeMarking.Mark(GuiList.Attrib.Initiative, (Gear)mCenteredObject.GetComponent<InvShowcase>().Item);
                            mAttributeMarking.Mark(GuiList.Attrib.Ausdauer, (Gear)mCenteredObject.GetComponent<InvShowcase>().Item);
                            mAttributeMarking.Mark(GuiList.Attrib.Ruestung, (Gear)mCenteredObject.GetComponent<InvShowcase>().Item);
                            mAttributeMarking.Mark(GuiList.Attrib.Resistenz, (Gear)mCenteredObject.GetComponent<InvShowcase>().Item);
                            mAttributeMarking.Mark(GuiList.Attrib.Schaden, (Gear)mCenteredObject.GetComponent<InvShowcase>().Item);
                            
                            Gear mGear = mCenteredObject.GetComponent<InvShowcase>().Item.GetComponent<Gear>();
                            // Each slot's value label follows its icon, so a slot set to none
                            // hides both the icon and the value.
                            if (SetPic(mGear.mAttrib1, mAttribType1)) mAttribVal1.gameObject.SetActive(true);
                            else mAttribVal1.gameObject.SetActive(false);
                            if (SetPic(mGear.mAttrib2, mAttribType2)) mAttribVal2.gameObject.SetActive(true);
                            else mAttribVal2.gameObject.SetActive(false);
                            if (SetPic(mGear.mAttrib3, mAttribType3)) mAttribVal3.gameObject.SetActive(true);
                            else mAttribVal3.gameObject.SetActive(false);
                            if (SetPic(mGear.mAttrib4, mAttribType4)) mAttribVal4.gameObject.SetActive(true);
                            else mAttribVal4.gameObject.SetActive(false);

                            // All four slots show the same "+ N" amount. For example,
                            // GetAttribAmount returning 5 gives "+ 5" in every visible slot. Only
                            // slot 1 switches to the damage range when its attribute is Schaden,
                            // and for non-weapon gear that text is empty.
                            int mAttribValue = mGear.GetAttribAmount();
                            if (mGear.mAttrib1 == GuiList.Attrib.Schaden)
                                mAttribVal1.text = mDmgString;
                            else
                                mAttribVal1.text = "+ " + mAttribValue;
                            mAttribVal2.text = "+ " + mAttribValue;
                            mAttribVal3.text = "+ " + mAttribValue;
                            mAttribVal4.text = "+ " + mAttribValue;
                            break;
                    }
                }

                // This runs for any InvShowcase, with or without an Item, so the right-hand button
                // is always visible for inventory entries.
                ButtonEventCall mButtonRightCall = NGUITools.FindInParents<ButtonEventCall>(mButtonRight.gameObject);
                UIButton mUiButton = NGUITools.FindInParents<UIButton>(mButtonRightCall.gameObject);
                mUiButton.gameObject.SetActive(true);
            }
            else
            {
                ButtonEventCall mButtonLeftEvent = NGUITools.FindInParents<ButtonEventCall>(mButtonLeft.gameObject);
                ButtonEventCall mButtonRightEvent = NGUITools.FindInParents<ButtonEventCall>(mButtonRight.gameObject);
                UIButton mButton = NGUITools.FindInParents<UIButton>(mButtonRightEvent.gameObject);
                // A child without InvShowcase is treated as the purchase entry for more inventory
                // space. The right button is hidden and every item-specific label is turned off.
                mButton.gameObject.SetActive(false);

                mLabelName.text = loca.Loca("InventarSlot Kaufen");
                mTier.gameObject.SetActive(false);
                mTierVal.gameObject.SetActive(false);
                mDescAttrib.gameObject.SetActive(false);
                mTyp.gameObject.SetActive(false);
                mTypVal.gameObject.SetActive(false);
                mDesc.gameObject.SetActive(true);
 
                if (mDesc.GetComponent<IlluminatedLabel>() != null)
                    mDesc.GetComponent<IlluminatedLabel>().SetText(loca.Loca("Kaufe dir jetzt neuen Platz im Inventar"));
                else
                    mDesc.text = loca.Loca("Kaufe dir jetzt neuen Platz im Inventar");
                mAttributeMarking.UnmarkAll();

                mButtonLeft.text = loca.Loca("Kaufen");
                // The left button is repurposed to buy slots. Its UIButton's visibility is not
                // changed here, so it keeps whatever state the previous entry left.
                mButtonLeftEvent.buttonEvent = ButtonEventCall.ButtonEvent.MoreInvSlots;
            }
        }
    }
}
