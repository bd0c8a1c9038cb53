/*
 * Clicking hides the assigned window by deactivating its GameObject.
 */
using UnityEngine;

public class ButtonCancel : MonoBehaviour
{
	public GameObject mWindow;

	private void OnClick()
	{
		mWindow.SetActive(false);
	}
}
