using UnityEngine;
using UnityEngine.UI;

public class DungeonMakeStrings : MonoBehaviour {
	
	public void TurnEncountersToStrings() {

	}
}
