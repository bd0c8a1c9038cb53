/*
 * Opens the rate-game popup whenever this object is enabled. On the first enable OnEnable runs
 * before Start, so Start sets showing back to false.
 */
using UnityEngine;

public class RateMeWorker : PopupWorkerBase
{	
	#region Fields
	
	[SerializeField]
	private GuiRateGamePopup popup;
	
	#endregion
	
	#region Parents Methods
	
	private void Start()
	{
		showing = false;
	}
	
	private void OnEnable()
	{
		ShowPopup();
	}
	
	#endregion
	
	#region Public Methods
	
	public void ShowPopup()
	{
		showing = true;
		popup.gameObject.SetActive(true);
	}
	
	#endregion
}
