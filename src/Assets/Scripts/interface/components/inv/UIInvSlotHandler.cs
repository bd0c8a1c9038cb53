/*
 * Highlights the filter tab whose type matches the active item type and gives every other tab the
 * plain background. MarkAllDown passes none, so only a tab filtering none would stay highlighted.
 */
using UnityEngine;

public class UIInvSlotHandler : MonoBehaviour {
	
	public GuiList.ItemType mActiveType = GuiList.ItemType.none;
	
	// die Filter-Reiter und der Typ, den jeder filtert
	public UISprite[] mSlots;
	public GuiList.ItemType[] mSlotTypes;
	
	public string mBackground;
	public string mBackgroundHighlighted;
	
	public bool IsActive(GuiList.ItemType pItemType){
		return mActiveType == pItemType;
	}
	
	public void MarkUp(GuiList.ItemType pItemType){
		mActiveType = pItemType;
		for (int i = 0; i < mSlots.Length; i++){
			// mSlotTypes is read by the same index, so it needs at least as many entries as
			// mSlots.
			mSlots[i].spriteName = (mSlotTypes[i] == pItemType) ? mBackgroundHighlighted : mBackground;
		}
	}
	
	public void MarkAllDown(){
		MarkUp(GuiList.ItemType.none);
	}
}
