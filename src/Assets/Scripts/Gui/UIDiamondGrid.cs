/*
 * Lays the active children of this object out in a grid of cellWidth by cellHeight cells,
 * optionally sorted by diamond quality, and then lets the parent scroll view and
 * UIDiamondCenterAndUpdate adjust to the new layout. Layout happens once in Start and again on any
 * later frame where repositionNow is set. Calls to Reposition before Start only set that flag, so
 * the first layout never runs before the component has started.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("NGUI/Interaction/Grid")]
[ExecuteInEditMode]
public class UIDiamondGrid : MonoBehaviour
{
    /// <summary>
	/// How the grid is oriented -- horizontally, or vertically.
	/// </summary>

    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    public Arrangement arrangement;
    public bool hideInactive = true;
    /// <summary>
    /// Items per row, or per column when vertical; 0 or less means a single unbroken line.
    /// </summary>
    public int maxPerLine = 0;
    public float cellWidth = 0;
    public float cellHeight = 300f;
    public bool repositionNow = false;
    public bool sorted = false;

    bool mStarted = false;

    void Start() { mStarted = true; Reposition(); }

    void Update() { if (repositionNow) { repositionNow = false; Reposition(); } }

    public static int SortByName(Transform a, Transform b)
    {
        return string.Compare(a.name, b.name);
    }

    public void Reposition()
    {
        if (!mStarted) { repositionNow = true; return; }

        Transform myTrans = transform;
        int x = 0, y = 0;

        List<Transform> lPlTransList = new List<Transform>();
        

        // Sorted mode collects the children first, only active ones when hideInactive is set, and
        // orders them by ascending quality through TransItemComp; otherwise hierarchy order is
        // used.
        if (sorted)
        {
            for (int I = 0; I < myTrans.childCount; I++)
            {
                Transform currChild = myTrans.GetChild(I);

                if (currChild)
                {
                    if (!hideInactive || (NGUITools.GetActive(currChild.gameObject)))
                    {
                        lPlTransList.Add(currChild);
                    }
                }
            }

            lPlTransList.Sort(TransItemComp);
           
            for (int I = 0, lTransItemCount = lPlTransList.Count; I < lTransItemCount; I++)
            {
                Transform lCurrentTransItem = lPlTransList[I];

                if (!NGUITools.GetActive(lCurrentTransItem.gameObject) && hideInactive) continue;

                float depth = lCurrentTransItem.localPosition.z;

                // Horizontal puts x along the width and rows downward; Vertical swaps them, and z
                // is kept for depth. With maxPerLine 3, the fourth item wraps to x 0, y 1.
                lCurrentTransItem.localPosition = (arrangement == Arrangement.Horizontal) ?
                    new Vector3(cellWidth * x, -cellHeight * y, depth) :
                    new Vector3(cellWidth * y, -cellHeight * x, depth);

                if (++x >= maxPerLine && maxPerLine > 0)
                {
                    x = 0;
                    ++y;
                }
            }
        }
        else
        {
            for (int I = 0; I < myTrans.childCount; I++)
            {
                Transform lCurrentTransItem = myTrans.GetChild(I);

                if (!NGUITools.GetActive(lCurrentTransItem.gameObject) && hideInactive) continue;

                float depth = lCurrentTransItem.localPosition.z;


                lCurrentTransItem.localPosition = (arrangement == Arrangement.Horizontal) ?
                    new Vector3(cellWidth * x, -cellHeight * y, depth) :
                    new Vector3(cellWidth * y, -cellHeight * x, depth);

                if (++x >= maxPerLine && maxPerLine > 0)
                {
                    x = 0;
                    ++y;
                }
            }
        }
        // Re-position the panel so that elements don't go beyond its boundaries
        UIScrollView lScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);

        // Needs UIDiamondCenterAndUpdate on this same object whenever a parent scroll view exists.
        if (lScrollView != null)
        {
            lScrollView.UpdateScrollbars(true);
            GetComponent<UIDiamondCenterAndUpdate>().Recenter();
        }
    }

    /// <summary>
    /// Orders by mQuality ascending; if either transform lacks ShowcaseDiamonds, both count as 0
    /// and compare equal.
    /// </summary>
    public int TransItemComp(Transform pContestA, Transform pContestB)
    {
        int lATransItemQuality = 0;
        int lBTransItemQuality = 0;

        if(pContestA.GetComponent<ShowcaseDiamonds>() != null && pContestB.GetComponent<ShowcaseDiamonds>() != null)
        {
            lATransItemQuality = pContestA.GetComponent<ShowcaseDiamonds>().mQuality;
            lBTransItemQuality = pContestB.GetComponent<ShowcaseDiamonds>().mQuality;
        }

        return (lATransItemQuality - lBTransItemQuality);
    }
}
