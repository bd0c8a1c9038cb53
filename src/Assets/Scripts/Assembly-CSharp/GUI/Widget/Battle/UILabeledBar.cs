/*
 * Holds references to two labels, a slider and the game manager, with no behaviour.
 */
using UnityEngine;

public class UILabeledBar : MonoBehaviour
{
	public UILabel mActLife;

	public UILabel mMaxLife;

	public UISlider mSlider;

	public GameManager mGameManager;
}
