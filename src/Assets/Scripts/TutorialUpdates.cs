using UnityEngine;

public class TutorialUpdates : MonoBehaviour
{
	public GameManager manager;
	public UIRoot prefight;
	public UIRoot postfight;

	// in the tutorial a death belongs to the story: no death menu follows
	public bool CheckTutDeath()
	{
		return manager.TutorialIsActive();
	}
}
