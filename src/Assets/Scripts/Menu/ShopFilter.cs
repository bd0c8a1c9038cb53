/*
 * Category filter button that toggles the shop view. When its category isn't marked, it shows only
 * that category and marks it. Otherwise it shows everything and unmarks all categories.
 */
using UnityEngine;

public class ShopFilter : MonoBehaviour 
{
	public ShopOrganizer mOrganizer;
	public UIInvSlotHandler mInvSlotHandler;
    public GuiList.ItemType mItemCategory;

    public void OnClick()
    {
        if (!mInvSlotHandler.IsActive(mItemCategory))
        {
            mOrganizer.OrganizeOnly(mItemCategory);
            mInvSlotHandler.MarkUp(mItemCategory);
        }
        else
        {
            mOrganizer.Organize();
            mInvSlotHandler.MarkAllDown();
        }
    }

}
