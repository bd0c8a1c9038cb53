/*
 * Centers a scroll view on the child of this object nearest the panel's view center, then fills
 * the headline, description and diamond amount for the centered diamond offer. Recenter runs on
 * enable, after every drag or scrollbar drag ends, and from UIDiamondGrid after it lays out the
 * children. The scroll view is found lazily in the parents and its drag-finished callbacks are
 * pointed back here. centeredObject exposes the last pick to other components.
 */
using UnityEngine;

public class UIDiamondCenterAndUpdate : MonoBehaviour
{
    public UILabel mLabelName;
    public UILabel mDesc;
    public GameManager mGameManager;
    public UIDisplayMoney mMoney;
    /// <summary>
    /// Receives the centered offer's diamond amount as its affectedValue.
    /// </summary>
    public ButtonEventCall mBECall;

    /// <summary>
    /// Passed on to each SpringPanel started by Recenter, so it fires when the centering motion
    /// ends.
    /// </summary>
    public SpringPanel.OnFinished onFinished;
    

    public float springStrength = 8f;
    
    UIScrollView mDrag;

    /// <summary>
    /// Set only by Recenter; null when the grid has no children.
    /// </summary>
    GameObject mCenteredObject = null;
    

    public GameObject centeredObject
    {
        get
        {
                return mCenteredObject;
        }
    }

    void OnEnable() { mGameManager = GameManager.Instance; Recenter(); }

    void OnDragFinished()
    {
        if (enabled) Recenter();

    }

    /// <summary>
    /// If no UIScrollView is found in the parents, logs a warning and disables this component,
    /// which also stops OnDragFinished from recentering.
    /// </summary>
    public void Recenter()
    {
        if (mDrag == null)
        {
            mDrag = NGUITools.FindInParents<UIScrollView>(gameObject);

            if (mDrag == null)
            {
                Debug.LogWarning(GetType() + " requires " + typeof(UIScrollView) + " on a parent object in order to work", this);
                enabled = false;
                return;
            }

            mDrag.onDragFinished = OnDragFinished;

            if (mDrag.horizontalScrollBar != null) mDrag.horizontalScrollBar.onDragFinished = OnDragFinished;
            if (mDrag.verticalScrollBar != null) mDrag.verticalScrollBar.onDragFinished = OnDragFinished;
        }
        // Figure out the difference between the panel's position and the position of the object we are supposed to center on
        
        if (mDrag.panel == null) return;
        
        // The view center is the panel's local position shifted by the clip region offset, then
        // converted to world space through the panel's parent.
        Vector4 lPanelClipReg = mDrag.panel.finalClipRegion;
        Transform lClipTrans = mDrag.panel.cachedTransform;

        Vector3 lPanelPos = lClipTrans.localPosition;
        lPanelPos.x += lPanelClipReg.x;
        lPanelPos.y += lPanelClipReg.y;

        lPanelPos = lClipTrans.parent.TransformPoint(lPanelPos);

        // Aims ahead along the current drag momentum, scaled by momentumAmount times 0.1, so a
        // flick lands on the child it was heading to; momentum is then zeroed so the scroll view
        // stops coasting against the spring.
        Vector3 lDeltaPos = lPanelPos - mDrag.currentMomentum * (mDrag.momentumAmount * 0.1f);
        mDrag.currentMomentum = Vector3.zero;

        float lMinDist = float.MaxValue;
        Transform lTarg = null;

        Transform lGridTrans = transform;

        for (int I = 0, lObjCount = lGridTrans.childCount; I < lObjCount; I++)
        {
            Transform lCurrChild = lGridTrans.GetChild(I);

            // Squared distance picks the same nearest child as true distance without a square
            // root; on ties the earlier child is kept.
            float lCurrDist = Vector3.SqrMagnitude(lCurrChild.position - lDeltaPos);

            if (lCurrDist < lMinDist)
            {
                lMinDist = lCurrDist;
                lTarg = lCurrChild;
            }
        }

        if (lTarg != null)
        {
            mCenteredObject = lTarg.gameObject;

            Vector3 lPointTarg = lClipTrans.InverseTransformPoint(lTarg.position);
            Vector3 lPointPanel = lClipTrans.InverseTransformPoint(lPanelPos);
            Vector3 lDifference = lPointTarg - lPointPanel;
            
            // Axes the scroll view does not move along (scale 0) are zeroed so centering never
            // shifts the panel on them.
            if (mDrag.scale.x == 0f) lDifference.x = 0f;
            if (mDrag.scale.y == 0f) lDifference.y = 0f;
            if (mDrag.scale.z == 0f) lDifference.z = 0f;

            // Springs the panel so the picked child sits at the view center, moving at
            // springStrength.
            SpringPanel.Begin(mDrag.gameObject, lClipTrans.localPosition - lDifference, springStrength).onFinished = onFinished;
        }
        else mCenteredObject = null;

        // Only children with ShowcaseDiamonds update the text; qualities 1 to 6 each pick their
        // own localized headline and description, e.g. quality 3 uses HeadLineDiamondsQ3 and
        // DescDiamondsQ3.
        if (mCenteredObject != null && mCenteredObject.GetComponent<ShowcaseDiamonds>() != null)
        {
            ShowcaseDiamonds showcaseDiamondsObject = mCenteredObject.GetComponent<ShowcaseDiamonds>();

            string lDesc = " ";

            switch (showcaseDiamondsObject.mQuality)
            {
                case 1:
                    {

                        mLabelName.text = GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.HeadLineDiamondsQ1);

                        lDesc = GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.DescDiamondsQ1);

                        break;
                    }
                case 2:
                    {

                        mLabelName.text = GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.HeadLineDiamondsQ2);

                        lDesc = GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.DescDiamondsQ2);

                        break;
                    }
                case 3:
                    {

                        mLabelName.text = GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.HeadLineDiamondsQ3);

                        lDesc = GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.DescDiamondsQ3);

                        break;
                    }
                case 4:
                    {

                        mLabelName.text = GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.HeadLineDiamondsQ4);

                        lDesc = GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.DescDiamondsQ4);

                        break;
                    }
                case 5:
                    {

                        mLabelName.text = GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.HeadLineDiamondsQ5);

                        lDesc = GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.DescDiamondsQ5);

                        break;
                    }
                case 6:
                    {

                        mLabelName.text = GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.HeadLineDiamondsQ6);

                        lDesc = GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.DescDiamondsQ6);

                        break;
                    }
                // Any other quality puts the unknown text in the headline and leaves the
                // description as a single space.
                default:
                    {
                        mLabelName.text = GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.DescDiamondsUnknown);
                        break;
                    }
            }

            mDesc.GetComponent<IlluminatedLabel>().SetText(lDesc);

            // The offer's amount goes to the button's event call, and the money display is
            // redrawn.
            mBECall.affectedValue = showcaseDiamondsObject.mAmountOfDiamonds;

            mMoney.ReDisplay();

        }
    }

    /// <summary>
    /// Sets pSprite to the icon name of an attribute and shows it; for none it hides the sprite and
    /// returns false, and for an unhandled value it leaves the sprite untouched and returns true.
    /// </summary>
    bool SetPic(GuiList.Attrib pAttrib, UISprite pSprite)
    {
        bool lReturn = true;

        switch (pAttrib)
        {
            case GuiList.Attrib.Ausdauer: 
                {
                    pSprite.spriteName = "Sta";
                    pSprite.gameObject.SetActive(true);
                    break;
                }
            case GuiList.Attrib.Initiative:
                {
                    pSprite.spriteName = "Ini";
                    pSprite.gameObject.SetActive(true);
                    break;
                }
            case GuiList.Attrib.Intelligenz:
                {
                    pSprite.spriteName = "Int";
                    pSprite.gameObject.SetActive(true);
                    break;
                }
            case GuiList.Attrib.Resistenz:
                {
                    pSprite.spriteName = "Res";
                    pSprite.gameObject.SetActive(true);
                    break;
                }
            case GuiList.Attrib.Ruestung:
                {
                    pSprite.spriteName = "Arm";
                    pSprite.gameObject.SetActive(true);
                    break;
                }
            case GuiList.Attrib.Staerke:
                {
                    pSprite.spriteName = "Str";
                    pSprite.gameObject.SetActive(true);
                    break;
                }
            case GuiList.Attrib.Schaden:
                {
                    pSprite.spriteName = "Dmg";
                    pSprite.gameObject.SetActive(true);
                    break;
                }
            case GuiList.Attrib.none:
                {
                    pSprite.gameObject.SetActive(false);
                    lReturn = false;
                    break;
                }
            default:
                break;
        }

        return lReturn;
    }

}
