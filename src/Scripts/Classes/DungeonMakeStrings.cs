/*
 * Component exposing a single public, parameterless method that other code can call.
 */
using UnityEngine;

public class DungeonMakeStrings : MonoBehaviour {
	
	public void TurnEncountersToStrings() {

	}
}
