/*
 * Toggles an inventory category filter on click. Clicking the active category shows the whole
 * inventory again, and clicking any other shows only that category and marks its button.
 */
using UnityEngine;

public class InvFilter : MonoBehaviour {
	
	public InvOrganizer mOrganizer;
	public UIInvSlotHandler mInvSlotHandler;
	
	public GuiList.ItemType mItemCategory;
	
	public void OnClick () {
		if (mInvSlotHandler.IsActive(mItemCategory)){
			mOrganizer.ResetType();
			mOrganizer.Organize();
			mInvSlotHandler.MarkAllDown();
		} else {
			mOrganizer.OrganizeOnly(mItemCategory);
			mInvSlotHandler.MarkUp(mItemCategory);
		}		
	}
}
