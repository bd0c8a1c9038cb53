/*
 * Pays out the XP, gold and diamonds of the achievement at the head of the popup queue, then
 * removes that entry, rewrites the saved queue and closes the popup. The queue must not be empty.
 */
using UnityEngine;

public class AcceptAchievement : MonoBehaviour
{
	public GuiAchievementPopup popup;

	private void OnClick()
	{
		Achievement achievement = AchievementManager.Instance().achievements[popup.manager.PopupEventList[0].GetValue()];
		popup.manager.Player.GetExperience(achievement.giveXP);
		popup.manager.Player.Gold += achievement.giveGold;
		popup.manager.Player.Diamond += achievement.giveDiamond;
		popup.manager.PopupEventList.RemoveAt(0);
		// Old numbered keys are deleted before the rewrite so a shorter queue leaves no stale
		// trailing entries; deletion stops at the first missing index.
		int j = 0;
		while (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "PopupEventList" + j))
		{
			PlayerPrefs.DeleteKey("Profile" + GameManager.Profile + "PopupEventList" + j);
			j++;
		}
		j = 0;
		foreach (PopupEvent pe in popup.manager.PopupEventList)
		{
			PlayerPrefs.SetInt("Profile" + GameManager.Profile + "PopupEventList" + j++, pe.GetValue());
		}
		popup.Disable();
	}
}
