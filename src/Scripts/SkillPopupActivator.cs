/*
 * Fills the target popup with localized skill-slot texts, adding GUILoca if it is missing, then
 * activates the popup.
 */
using UnityEngine;

public class SkillPopupActivator : MonoBehaviour
{
	public GameObject mTarget;
	public UILabel mTitle;
	public UILabel mDesc;
	
	// kein Platz fuer weitere Skills
	public void ActivateTarget()
	{
		if (GetComponent<GUILoca>() == null)
		{
			gameObject.AddComponent<GUILoca>();
		}
		mTitle.text = GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.SkillInventarSlot);
		mDesc.text = GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.SkillInventarSlotDesc);
		mTarget.SetActive(true);
	}
}
