/*
 * Rescales raw attack damage. Physical becomes mPhysicPercent of itself, and magic gains
 * mPhysicToMagicPercent of the physical part, so 100/10 at 50/50 gives 50/60.
 */
using UnityEngine;

public class BuffOnAtkDmg : MonoBehaviour {
	
	public int mPhysicToMagicPercent = 50;
	public int mPhysicPercent = 50;
	
	public int[] OnAttackDamage(int[] pRawDmg)
	{
        int[] raw = new int[3];
        raw[0] = (pRawDmg[0] * mPhysicPercent / 100);
        raw[1] = (int)((float)pRawDmg[1] + ((float)pRawDmg[0] * (float)mPhysicToMagicPercent / 100.0f));
        raw[2] = pRawDmg[2];
		return raw;
	}
	
}
