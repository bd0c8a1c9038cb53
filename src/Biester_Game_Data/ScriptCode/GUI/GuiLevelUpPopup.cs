/*
 * On enable, starts the base slide, fills the labels with localized text and a fixed "+10", and
 * plays the level-up sound. The button reuses the achievement popup's text.
 */
using UnityEngine;

public class GuiLevelUpPopup : GuiPopupBase
{
	public UILabel aDesc;

	public UILabel ap;
	
	private void OnEnable()
	{
		sliding = true;
		if (loca == null)
		{
			loca = base.gameObject.AddComponent<GUILoca>();
		}
		title.text = loca.LocaGui(GUILoca.GuiContent.LevelUpPopupTitle);
		aDesc.text = loca.LocaGui(GUILoca.GuiContent.LevelUpPopupDesc);
		buttonText.text = loca.LocaGui(GUILoca.GuiContent.AchievementPopupButton);
		ap.text = "+10";
		GuiSoundManager gsm = GuiSoundManager.Instance;
		gsm.PlaySound(GuiList.GUISound.levelUp);
	}
}
