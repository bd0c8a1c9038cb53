/*
 * Each frame, when no popup is showing and the game manager's popup event list is not empty, this
 * opens a popup for the first entry. A value of 0 or more opens the achievement popup for that
 * value and plays a sound; a negative value opens the level-up popup. This class never removes the
 * entry or clears showing, so no further popup opens until something else does.
 */
using UnityEngine;

public class PopupEventWorker : PopupWorkerBase
{
	#region Fields
	
	public GuiAchievementPopup prefAchievement;
	public GuiLevelUpPopup prefLevelUp;
	public GuiSoundManager sound;
	
	public GuiPopupBase currentPopup;
	
	#endregion
	
	#region Parents Methods
	
	private void Start()
	{
		showing = false;
		manager = GameManager.Instance;
		
		sound = LoadManager.Instance.SoundManager;
		
	}
	
	private void Update()
	{
		if (manager != null && !showing && manager.PopupEventList.Count != 0)
		{	
			if (manager.PopupEventList[0].GetValue() >= 0)
			{
				currentPopup = prefAchievement;
				((GuiAchievementPopup)currentPopup).SetAchievement(manager.PopupEventList[0].GetValue());

				sound.PlaySound(GuiList.GUISound.achievement);
			}
			else
			{
				Debug.Log("Now the Level Up should be celebrated!");
				currentPopup = prefLevelUp;
			}
			
			currentPopup.gameObject.SetActive(true);
			
			showing = true;
		}
		
	}
	
	#endregion
}
