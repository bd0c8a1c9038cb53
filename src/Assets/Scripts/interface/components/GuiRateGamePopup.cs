/*
 * Keeps the rate-the-game popup from showing again for a profile once it has been shown, using a
 * PlayerPrefs flag. It also fills the title, description and both button labels with localized
 * text and plays a sound.
 */
using UnityEngine;

public class GuiRateGamePopup : GuiPopupBase {
	public UILabel aDesc;
	
	[SerializeField]
	private UILabel buttonNoText;
	
	private void OnEnable () {
		
		// The flag is written on the first enable, and any later enable for the same profile
		// deactivates the popup. The rest of this method still runs in both cases.
		if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "SeenRatingPopup")) {
			gameObject.SetActive(false);
		} else {
			PlayerPrefs.SetInt("Profile" + GameManager.Profile + "SeenRatingPopup", 1);
		}
		
		// sliding, loca, title and buttonText are not declared here, so they come from
		// GuiPopupBase.
		sliding = true;
		if (loca == null) {
			loca = gameObject.AddComponent<GUILoca>() as GUILoca;
		}
		
		title.text = loca.LocaGui(GUILoca.GuiContent.RateGamePopupTitle);
		aDesc.text = loca.LocaGui(GUILoca.GuiContent.RateGamePopupDesc);
		buttonText.text = loca.LocaGui(GUILoca.GuiContent.RateGamePopupButtonYes);
		buttonNoText.text = loca.LocaGui(GUILoca.GuiContent.RateGamePopupButtonNo);
		GuiSoundManager.Instance.PlaySound(GuiList.GUISound.achievement);

	}
}
