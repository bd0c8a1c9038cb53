/*
 * Button handler that writes a fixed string value into the game manager's globals under a set key.
 * It updates the value when the key already exists and creates the global otherwise.
 */
using UnityEngine;

public class GlobalsButton : MonoBehaviour {

	public GameManager manager;
	public string condition;
	public string conditionValue;
	
	// Use this for initialization
	void Start () {
		if (manager==null)	manager = GameManager.Instance;
	}

	void OnClick () {
		if (manager.Globals.HasGlobal(condition)){
			manager.Globals.SetGlobal(condition,conditionValue);
			Debug.Log(condition+" exists. Setting value");
		}else{
			manager.Globals.CreateNewGlobal(condition,conditionValue);
			Debug.Log(condition+" noexistant. Creating new global");
		}
	}
}
