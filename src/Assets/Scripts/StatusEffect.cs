/*
 * Plain data component holding stat modifiers, burn and freeze flags, a start delay and a duration
 * that defaults to 1; it has no behaviour here.
 */
using UnityEngine;

public class StatusEffect : MonoBehaviour 
{		
	public int armorVariance;
	public int weaponVariance;
	public int strengthVariance;
	public int intelligenceVariance;
	public int dexterityVariance;
	public int enduranceVariance;
	public int resistanceVariance;

	public bool causeBurning;
	public bool causeFreeze;

    public int startDelay;
	public int duration = 1;
}
