using UnityEngine;

/// <summary>
/// Each time the component is enabled, it heals the GameManager's player, plays Idle and removes
/// any StayDead component. It then saves the player through Saver when one exists, and otherwise
/// logs an error.
/// </summary>
public class HealPlayer : MonoBehaviour {

	GameManager manager;

	void OnEnable() {
		// Looks up the manager only on the first enable and reuses it afterwards.
		if(manager == null) {
			manager = GameManager.Instance;
		}
		Debug.Log ("Healing Player");
		manager.Player.HealMe();
		manager.Player.animation.Play("Idle");
		if (manager.Player.GetComponent<StayDead>()) {
			Destroy(manager.Player.GetComponent<StayDead>());
		}
		
		if (manager.Saver != null) {
			Debug.Log ("Saved player");
			manager.Saver.SavePlayer();
		}
		else {
			Debug.LogError ("WAAAAAAAAAAAAAAAAAAAAAAAAH");
		}
	}

}
