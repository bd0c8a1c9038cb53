/*
 * Popup showing one achievement's localized title and description and its XP and diamond rewards.
 * SetAchievement must be called before the object is enabled, because OnEnable reads the stored
 * achievement. Enabling also starts the base class slide.
 */
using UnityEngine;

public class GuiAchievementPopup : GuiPopupBase
{
	public UILabel aTitle;

	public UILabel aDesc;

	public UILabel xp;

	public UILabel diamonds;

	private AchievementLoca aloca;

	private Achievement achievement;
	
	private void OnEnable()
	{
		sliding = true;
		// Localization components are added on the first enable and reused after that.
		if (loca == null)
		{
			loca = base.gameObject.AddComponent<GUILoca>();
		}
		if (aloca == null)
		{
			aloca = base.gameObject.AddComponent<AchievementLoca>();
		}
		title.text = loca.LocaGui(GUILoca.GuiContent.AchievementPopupTitle);
		aTitle.text = aloca.Localize(achievement.title);
		aDesc.text = aloca.Localize(achievement.descr);
		buttonText.text = loca.LocaGui(GUILoca.GuiContent.AchievementPopupButton);
		xp.text = achievement.giveXP.ToString();
		diamonds.text = achievement.giveDiamond.ToString();
	}

	public void SetAchievement(int a)
	{
		achievement = AchievementManager.Instance().achievements[a];
	}
}
