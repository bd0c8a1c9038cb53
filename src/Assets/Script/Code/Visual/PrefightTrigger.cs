/*
 * Opens the prefight menu through GameManager each time this object is enabled.
 */
using UnityEngine;

public class PrefightTrigger : MonoBehaviour {

	void OnEnable()
	{
		GameManager.Instance.ShowPreFightMenu();

	}
}
