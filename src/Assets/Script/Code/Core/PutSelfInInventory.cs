using UnityEngine;

public class PutSelfInInventory : MonoBehaviour {
	[SerializeField]
	Item me;
	// Use this for initialization
	void Start () {
		GameManager.Instance.Player.PutInInventory(me, false);
	}
}
