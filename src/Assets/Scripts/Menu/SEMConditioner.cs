/*
 * Holds a single boolean flag that other components read and set.
 */
using UnityEngine;

public class SEMConditioner : MonoBehaviour {

	private bool met;
	
	public bool ConditionMet {
		get { return met; }
		set { met = value; }
	}
}
