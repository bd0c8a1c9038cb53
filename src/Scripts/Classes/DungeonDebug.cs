/*
 * Holds debug selection state and four dungeon references; at startup it only sets the dungeon
 * index to 1.
 */
using UnityEngine;

public class DungeonDebug : MonoBehaviour {
	bool showInterface;

	int dungeonToLoad;
	int areaToLoad;

	string thisArea = "1";

	public Dungeon wald;
	public Dungeon hoehle;
	public Dungeon verlies;
	public Dungeon debug;

	int loadMe;

	void Start() {
		dungeonToLoad =  1;
	}

}
