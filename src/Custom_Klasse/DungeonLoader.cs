/*
 * Exposes an inspector-assigned array of Dungeon objects read-only.
 */
using UnityEngine;

public class DungeonLoader : MonoBehaviour {
	

	[SerializeField]
	private Dungeon[] dungeons;

	public Dungeon[] Dungeons
	{
		get {
			return dungeons;
		}
	}



}
