/*
 * Shows and hides the level-up popup object and keeps the inherited showing flag in step with it.
 * PopupIsActive reads the popup's own active state rather than that flag.
 */
using UnityEngine;

public class LevelUpWorker : PopupWorkerBase
{
	#region Fields
	
	public GuiLevelUpPopup popup;
	
	#endregion
	
	#region Parents Methods
	
	private void Start()
	{
		showing = false;
		manager = GameManager.Instance;
	}
	
	#endregion
	
	#region Public Methods
	
	public void ShowPopup()
	{
		showing = true;
		popup.gameObject.SetActive(true);
	}
	
	public void HidePopup()
	{
		showing = false;
		popup.gameObject.SetActive(false);
	}
	
	public bool PopupIsActive()
	{
		if (popup.gameObject.activeSelf == true)
			return true;
		
		return false;
	}
	
	#endregion
}
