/*
 * Holds one dungeon area's monster level range and its encounter list, both set in the inspector
 * and exposed read-only.
 */
using UnityEngine;

public class DungeonArea : MonoBehaviour {
	[SerializeField] int minMonsterLevel;
	[SerializeField] int maxMonsterLevel;
	[SerializeField] [Tooltip("Last Monster is Boss!")] Encounter[] encounters;

	// Access these properties
	public int MinMonsterLevel {
		get {
			return minMonsterLevel;
		}
	}
	public int MaxMonsterLevel {
		get {
			return maxMonsterLevel;
		}
	}
	/// <summary>
	/// Returns the serialized array itself, so callers can still replace its elements.
	/// </summary>
	public Encounter[] Encounters {
		get {
			return encounters;
		}
	}
}
