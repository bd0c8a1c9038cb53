/*
 * Holds a post-fight state: after a battle, or after a special.
 */
using UnityEngine;

public class UIPostfightState : MonoBehaviour
{
	public enum PostFightState
	{
		AfterBattle,
		AfterSpecial
	}

	public PostFightState state;
}
