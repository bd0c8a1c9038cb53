/*
 * Routes clicks and hover changes to the fight organizer, which shows or hides the skill buff's
 * tooltip.
 */
using UnityEngine;

public class UITooltipStarter : MonoBehaviour {

	public GUIFightOrganizer mCallTo;
	public SkillBuff mSkillBuff;

	void OnClick () 
	{
		mCallTo.StartTooltip(mSkillBuff);
	}
	
	void OnHover (bool hover)
	{
		if(hover)
		{
			mCallTo.StartTooltip(mSkillBuff);
		}
		else
		{
			mCallTo.EndTooltip();
		}
	}
}
