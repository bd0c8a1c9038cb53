/*
 * Lays out this object's child transforms as a grid of fixed-size cells and then picks which child
 * the sibling UIInvCenterAndUpdate should center on. Reposition places the children either in
 * their hierarchy order or, when sorted is set, in the order given by TransItemTypeComp. It then
 * refreshes the parent scroll view and resolves focus from mFocusItem, the FocusOnEnd flag on
 * GameManager, or the first sorted entry. A call made before Start, or any call through
 * repositionNow, is deferred and handled in the next Update.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


[AddComponentMenu("NGUI/Interaction/Grid")]
[ExecuteInEditMode]
public class UIInvGrid : MonoBehaviour
{
  public enum Arrangement
  {
    Horizontal,
    Vertical,
  }

  public Arrangement arrangement  = Arrangement.Horizontal;
  /// <summary>
  /// Number of cells per row (or per column when vertical) before wrapping. With zero or less the
  /// counter never wraps, so all children go on one line.
  /// </summary>
  public int  maxPerLine         = 0;
  public float cellWidth          = 0;
  /// <summary>
  /// Negated in the layout, so each new line moves down by this amount.
  /// </summary>
  public float cellHeight         = 300f;
  public bool hideInactive        = true;
  public bool repositionNow       = false;
  public bool sorted              = false;
  /// <summary>
  /// Item to center on at the next Reposition. Reposition clears it after use, so each FocusOn call
  /// applies only once.
  /// </summary>
  public Item mFocusItem;

  /// <summary>
  /// Set in Start. Until then Reposition only raises repositionNow, so layout waits until the
  /// component has started.
  /// </summary>
  private bool mStarted;

  void Start () 
  {
    mStarted = true;
    Reposition();
  }

  
  /// <summary>
  /// Because of ExecuteInEditMode this also runs in the editor, so ticking repositionNow in the
  /// inspector re-lays the grid there.
  /// </summary>
  void Update ()
  {
    if (repositionNow)
    {
      repositionNow = false;
      Reposition();
    }
  }

  public static int SortByName (Transform a, Transform b) { return String.Compare(a.name, b.name); }

  public void Reposition()
  {
    Debug.Log("Reposition called WITHOUT paramter");

    if (!mStarted)
    {
      repositionNow = true;
      return;
    }

    Transform myTrans = transform;
    int x = 0;
    int y = 0;

    List<Transform>  tempList = new List<Transform>();

    if (sorted)
    {
      // SortList fills tempList and already sorts it, so the SortItems call that follows sorts the
      // list a second time.
      tempList = SortList(tempList);
      SortItems(tempList);

      for (int i = 0, imax = tempList.Count; i < imax; ++i)
      {
        Transform t = tempList[i];

        if (!NGUITools.GetActive(t.gameObject) && hideInactive)
        {
          continue;
        }

        float depth = t.localPosition.z;
        // Example: horizontal, maxPerLine 3, cellWidth 100, cellHeight 300. The fourth child gets
        // x=0, y=1 and lands at (0, -300). Vertical swaps the roles, giving (300, 0) for the same
        // child. The existing z is kept.
        t.localPosition = (arrangement == Arrangement.Horizontal) ? new Vector3(cellWidth * x, -cellHeight * y, depth) : new Vector3(cellWidth * y, -cellHeight * x, depth);

        // Pre-increment means the wrap happens right after the maxPerLine-th child is placed.
        if (++x >= maxPerLine && maxPerLine > 0)
        {
          x = 0;
          ++y;
        }
      }
    }
    else
    {
      for (int i = 0; i < myTrans.childCount; ++i)
      {
        Transform t = myTrans.GetChild(i);

        if (!NGUITools.GetActive(t.gameObject) && hideInactive)
        {
          continue;
        }

        float depth = t.localPosition.z;
        t.localPosition = (arrangement == Arrangement.Horizontal) ? new Vector3(cellWidth * x, -cellHeight * y, depth) : new Vector3(cellWidth * y, -cellHeight * x, depth);

        if (++x >= maxPerLine && maxPerLine > 0)
        {
          x = 0;
          ++y;
        }
      }
    }

    // tempList is filled only in sorted mode, so the default focus on the first entry and the
    // FocusOnEnd branch below apply only when sorted. Unsorted grids with no focus item fall
    // through to Recenter.
    if (tempList.Count > 0 && mFocusItem == null && !GameManager.Instance.FocusOnEnd) 
    {
      try
      {
        if(tempList[0].GetComponent<InvShowcase>() != null)
          mFocusItem = tempList[0].GetComponent<InvShowcase>().Item;
        else
          mFocusItem = null;
      }
      catch{}
    }

    UIScrollView Scrollbar = NGUITools.FindInParents<UIScrollView>(gameObject);

    if (Scrollbar != null)
    {
      Scrollbar.UpdateScrollbars(true);
    }

    if(mFocusItem != null)
    {
      // If no child shows mFocusItem, focus falls back to the first showcase found. A grid with no
      // showcases gets no focus call at all.
      InvShowcase[] itemList1 = this.transform.GetComponentsInChildren<InvShowcase>();
      InvShowcase lastEquipedItem = null;

      if(itemList1.Length > 0)
      {
        foreach(InvShowcase item in itemList1)
        {
          if(item.Item == mFocusItem)
            lastEquipedItem = item;
        }

        if(lastEquipedItem != null)
          GetComponent<UIInvCenterAndUpdate>().FocusOn(lastEquipedItem.transform);
        else
          GetComponent<UIInvCenterAndUpdate>().FocusOn(itemList1[0].transform);
      }

      mFocusItem = null;
    }
    else if(tempList.Count > 0)
    {
      GameManager gm = GameManager.Instance;

      if(gm.FocusOnEnd)
      {
        GetComponent<UIInvCenterAndUpdate>().FocusOn(tempList[tempList.Count - 1].transform);
        // The flag is reset here, so focusing on the last entry happens once per request.
        gm.FocusOnEnd = false;
      }
      else
      {
        GetComponent<UIInvCenterAndUpdate>().FocusOn(tempList[0].transform);
      }
    }
    else
    {
      GetComponent<UIInvCenterAndUpdate>().Recenter();
    }

    repositionNow = false;
  }

  /// <summary>
  /// Appends the qualifying children to pList and returns that same list, sorted. A child is added
  /// if it is still alive and either inactive children are allowed or the child is active.
  /// </summary>
  public List<Transform> SortList (List<Transform> pList)
  {
    for (int i = 0; i < transform.childCount; ++i)
    {
      Transform t = transform.GetChild(i);

      if (t)
      {
        if (!hideInactive || NGUITools.GetActive(t.gameObject))
        {
          pList.Add(t);
        }
      }
    }

    SortItems(pList);

    return pList;
  }

  /// <summary>
  /// Returns the item after pItem, or the item before it if pItem is last. Example: with A, B, C,
  /// asking for B gives C and asking for C gives B. If pItem is absent, the last item is returned,
  /// and an empty grid returns null.
  /// </summary>
  public Item ClosestItem(Item pItem)
  {
    List<Transform> tempList = new List<Transform>();

    if(sorted)
      tempList = SortList(tempList);

    Item result = null;
    InvShowcase[] itemList1 = sorted ? tempList.ConvertAll(t => t.GetComponent<InvShowcase>()).FindAll(s => s != null).ToArray() : this.transform.GetComponentsInChildren<InvShowcase>();
    bool found = false;
    bool foundNext = true;

    foreach(InvShowcase item in itemList1)
    {
      if(!found)
      {
        if(item.Item == pItem)
          found = true;
        else
          result = item.Item;
      }
      else if(foundNext)
      {
        foundNext = false;
        result = item.Item;
      }
    }

    return result;
  }

  public void FocusOn(Item pItem)
  {
    mFocusItem = pItem;
  }

  private void SortItems(List<Transform>  pList)
  {
    pList.Sort(TransItemTypeComp);
  }

  /// <summary>
  /// Both showcases give the difference of their levels. If only one side has a showcase, that
  /// side's level is returned, and if neither does the result is 1.
  /// </summary>
  public int TransItemComp(Transform pContestA, Transform pContestB)
  {
    if(pContestA.GetComponent<InvShowcase>() && pContestB.GetComponent<InvShowcase>())
    {
      Item itemA = pContestA.GetComponent<InvShowcase>().Item;
      Item itemB = pContestB.GetComponent<InvShowcase>().Item;

      return itemA.mItemLevel - itemB.mItemLevel;
    }
    else if(!pContestA.GetComponent<InvShowcase>() && pContestB.GetComponent<InvShowcase>())
    {
      Item itemB = pContestB.GetComponent<InvShowcase>().Item;

      return itemB.mItemLevel;
    }
    else if(pContestA.GetComponent<InvShowcase>() && !pContestB.GetComponent<InvShowcase>())
    {
      Item itemA = pContestA.GetComponent<InvShowcase>().Item;

      return itemA.mItemLevel;
    }
    else
    {
      return 1;
    }
  }

  /// <summary>
  /// Children without a showcase rank 10000 and sort after all others. Equipped items rank one
  /// below their type, so an equipped head (3) sorts before an unequipped head (4). A consumable
  /// adds its use effect's enum value times 200 plus its gold value divided by 100.
  /// </summary>
  public int TransItemTypeComp(Transform pContestA, Transform pContestB)
  {
    int itemTypeNumberA = 0;
    int itemTypeNumberB = 0;

    if(!pContestA.GetComponent<InvShowcase>())
      itemTypeNumberA = 10000;

    if(!pContestB.GetComponent<InvShowcase>())
      itemTypeNumberB = 10000;

    if(pContestA.GetComponent<InvShowcase>() != null)
    {
      Item itemA = pContestA.GetComponent<InvShowcase>().Item;
      itemTypeNumberA = ItemTypeWorth(itemA.getItemType());
      
      if(gameObject.GetComponent<InvOrganizer>().GetPlayer().IsEpuipped(itemA))
        itemTypeNumberA--;

      if(itemA is Consumable)
      {
        itemTypeNumberA += (int)((Consumable)itemA).mUseEffect * 200;
        itemTypeNumberA += itemA.getGoldValue() / 100;
      }
    }
    if(pContestB.GetComponent<InvShowcase>() != null)
    {
      Item itemB = pContestB.GetComponent<InvShowcase>().Item;
      itemTypeNumberB = ItemTypeWorth(itemB.getItemType());

      if(gameObject.GetComponent<InvOrganizer>().GetPlayer().IsEpuipped(itemB))
        itemTypeNumberB--;

      if(itemB is Consumable)
      {
        itemTypeNumberB += (int)((Consumable)itemB).mUseEffect * 200;
        itemTypeNumberB += itemB.getGoldValue() / 100;
      }
    }

    return itemTypeNumberA - itemTypeNumberB;
  }

  private int ItemTypeWorth(GuiList.ItemType pItemType)
  {
    // Weights are spaced two apart so the equipped minus-one never reaches the previous type.
    // Types not listed keep 0 and sort before weapons.
    int worth = 0;

    switch (pItemType)
    {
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

      default:
        break;
    }

    return worth;
  }
}
