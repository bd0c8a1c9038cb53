/*
 * Linear experience rules: each value is a base plus a per-level amount times the level.
 */
using UnityEngine;

public class PlayerGlobalInfo : MonoBehaviour {

	public int mXpForVictoryBase=20;
	public int mXpForVictoryPerLevel=10;
	public int mNeededXpBase=50;
	public int mNeededXpPerLevel=50;
	
	public int GetXpForVictory(int pLevel) {
		return mXpForVictoryBase+mXpForVictoryPerLevel*pLevel;
	}
	
	public int NeededXpForLevel(int pLevel) {
		// With the defaults, level 3 needs 50 + 50*3 = 200.
		return mNeededXpBase+mNeededXpPerLevel*pLevel;
	}
}
