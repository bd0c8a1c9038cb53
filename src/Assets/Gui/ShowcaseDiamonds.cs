/*
 * Holds a quality and a diamond count for a showcase; there is no logic.
 */
using UnityEngine;

public class ShowcaseDiamonds : MonoBehaviour
{
	public int mQuality;
	public int mAmountOfDiamonds;
}
