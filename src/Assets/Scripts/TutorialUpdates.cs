using UnityEngine;

public class TutorialUpdates : MonoBehaviour
{
	public GameManager manager;
	public UIRoot prefight;
	public UIRoot postfight;

	// in the tutorial a death belongs to the story: the running steps that wait for it go on, no death menu follows
	public bool CheckTutDeath()
	{
		if (!manager.TutorialIsActive())
		{
			return false;
		}
		foreach (SEMConditioner condition in GetComponentsInChildren<SEMConditioner>())
		{
			condition.ConditionMet = true;
		}
		return true;
	}
}
