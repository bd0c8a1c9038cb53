/*
 * Opens the postfight menu through GameManager each time this object is enabled.
 */
using UnityEngine;

public class PostfightTrigger : MonoBehaviour {
	void OnEnable()
	{
		GameManager.Instance.ShowPostfightMenu();
	}
}
