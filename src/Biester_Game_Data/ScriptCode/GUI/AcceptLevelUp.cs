using UnityEngine;

/// <summary>
/// Grants LevelUpReward, re-saves the popup queue under numbered per-profile keys and closes the
/// popup.
/// </summary>
public class AcceptLevelUp : MonoBehaviour
{
	public GuiLevelUpPopup popup;

	private void OnClick()
	{
		// While the post-fight screen is active, the queue head is kept. The Count check keeps
		// RemoveAt from throwing on an empty list.
		if (!popup.manager.PostfightIsActive() && popup.manager.PopupEventList.Count > 0)
		{
			popup.manager.PopupEventList.RemoveAt(0);
		}
		GameManager.Instance.Player.LevelUpReward();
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
		GameManager.Instance.DeactivateLevelUpPopup();
	}
}
