/*
 * Each time it is enabled, it runs LoadManager's FillTutorial coroutine on this object.
 */
using UnityEngine;

public class TutorialFiller : MonoBehaviour 
{
	void OnEnable()
	{
        print("Filling Tutorial with external trigger");
		StartCoroutine(LoadManager.Instance.FillTutorial());
	}
}
