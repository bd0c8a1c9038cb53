/*
 * One row of the achievement list. Init localizes the title and description and reads the
 * per-profile saved progress. If progress is below maxValue, it shows a bar and an "n/max" count;
 * otherwise it hides the bar and shows an accomplished label. It also shows the XP and diamond
 * rewards. Each call adds new localization components.
 */
using UnityEngine;

public class GuiAchievementEntry : MonoBehaviour
{
	public UILabel title;

	public UILabel desc;

	public UILabel progress;

	public UISlider slider;

	public UILabel xp;

	public UILabel diamonds;

	private AchievementLoca aloca;

	private GUILoca loca;

	public void Init(Achievement a)
	{
		aloca = base.gameObject.AddComponent<AchievementLoca>();
		loca = base.gameObject.AddComponent<GUILoca>();
		title.text = aloca.Localize(a.title);
		desc.text = aloca.Localize(a.descr);
		// A missing key reads as 0 and shows an empty bar.
		if (PlayerPrefs.GetInt("Profile" + GameManager.Profile + "Achievement" + a.id) < a.maxValue)
		{
			if (PlayerPrefs.GetInt("Profile" + GameManager.Profile + "Achievement" + a.id) == 0)
			{
				slider.value = 0f;
			}
			else
			{
				// Example: progress 3 with maxValue 10 gives a slider value of 0.3 and the text
				// "3/10".
				slider.value = (float)PlayerPrefs.GetInt("Profile" + GameManager.Profile + "Achievement" + a.id) / (float)a.maxValue;
			}
			progress.text = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "Achievement" + a.id) + "/" + a.maxValue;
		}
		else
		{
			slider.gameObject.SetActive(false);
			progress.text = loca.LocaGui(GUILoca.GuiContent.AchievementAccomplished);
		}
		xp.text = a.giveXP.ToString();
		diamonds.text = a.giveDiamond.ToString();
	}
}
