/*
 * Holds four tier XP settings; GetMaxXp returns 4 for any tier.
 */
using UnityEngine;

public class SkillGlobalInfo : MonoBehaviour {

	public int mXpTier1=5;
	public int mXpTier2=7;
	public int mXpTier3=10;
	public int mXpTier4=13;
	
	public int GetMaxXp(SkillList.Tier pTier) {
		return 4;
	}
}
