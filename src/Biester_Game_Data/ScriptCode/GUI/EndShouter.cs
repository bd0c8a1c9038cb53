/*
 * Hooks into the parent NGUI scroll view so the attached UICenterOnChild recenters after a drag
 * ends or after enough wheel scrolling. If a UIGrid is present, it gives the grid a custom sort
 * that orders showcase items by slot type, and consumables additionally by use effect and gold
 * value. Start assigns onDragFinished and onScroll with "=", replacing any handlers already set
 * there. The callbacks act only while this component is enabled.
 */
using UnityEngine;

public class EndShouter : MonoBehaviour
{
	/// <summary>
	/// Holds scroll deltas added up since the last recenter.
	/// </summary>
	private float scrollValue = 0f;

	private UICenterOnChild mCenterOnChild;

	private UIScrollView mScrollView;

	private void Start()
	{
		mCenterOnChild = GetComponent<UICenterOnChild>();
		mScrollView = NGUITools.FindInParents<UIScrollView>(base.gameObject);
		mScrollView.onDragFinished = OnDragFinished;
		mScrollView.onScroll = OnScroll;
		if (GetComponent<UIGrid>() != null)
		{
			GetComponent<UIGrid>().onCustomSort = Compare;
		}
	}

	private void OnDragFinished()
	{
		if (base.enabled)
		{
			mCenterOnChild.Recenter();
		}
	}

	/// <summary>
	/// Deltas add up until their magnitude reaches 0.1, then the view recenters and the sum resets.
	/// Example: three scrolls of 0.04 reach 0.12 and recenter on the third; opposite deltas cancel
	/// out.
	/// </summary>
	private void OnScroll(float delta)
	{
		if (base.enabled)
		{
			Debug.Log("Scrolling: " + delta);
			scrollValue += delta;
			if (Mathf.Abs(scrollValue) >= 0.1f)
			{
				mCenterOnChild.Recenter();
				scrollValue = 0f;
			}
		}
	}

	/// <summary>
	/// Children without InvShowcase score 10000 and sort after every item. Items score their type
	/// worth, and consumables add 200 per mUseEffect step plus gold value / 100. The result is A
	/// minus B, so lower scores come first. Example: a potion with mUseEffect 1 worth 350 gold
	/// scores 18 + 200 + 3 = 221.
	/// </summary>
	protected int Compare(Transform pContestA, Transform pContestB)
	{
		int itemValueA = 0;
		int itemValueB = 0;
		if (!pContestA.GetComponent<InvShowcase>())
			itemValueA = 10000;
		if (!pContestB.GetComponent<InvShowcase>())
			itemValueB = 10000;
		if (pContestA.GetComponent<InvShowcase>() != null)
		{
			Item itemA = pContestA.GetComponent<InvShowcase>().Item;
			itemValueA = ItemTypeWorth(itemA.getItemType());
			if (itemA is Consumable)
			{
				itemValueA += (int)((Consumable)itemA).mUseEffect * 200;
				itemValueA += itemA.getGoldValue() / 100;
			}
		}
		if (pContestB.GetComponent<InvShowcase>() != null)
		{
			Item itemB = pContestB.GetComponent<InvShowcase>().Item;
			itemValueB = ItemTypeWorth(itemB.getItemType());
			if (itemB is Consumable)
			{
				itemValueB += (int)((Consumable)itemB).mUseEffect * 200;
				itemValueB += itemB.getGoldValue() / 100;
			}
		}
		int desc = itemValueA - itemValueB;
		return desc;
	}

	/// <summary>
	/// Types with no case (all, gold and the diamond entries) get 0 and therefore sort ahead of
	/// weapons.
	/// </summary>
	private int ItemTypeWorth(GuiList.ItemType pItemType)
	{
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
        }
		return worth;
	}
}
