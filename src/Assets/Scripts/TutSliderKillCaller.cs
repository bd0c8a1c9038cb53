/*
 * Each time its object is enabled, disables or re-enables the tutorial scroll view through
 * TutorialSliderKiller, according to function; that singleton must have woken first.
 */
using UnityEngine;

public class TutSliderKillCaller : MonoBehaviour {

	public enum Function {
		kill,
		revive
	}
	
	public Function function; 
	
	void OnEnable()
	{		
		if(function == Function.kill)
		{
			TutorialSliderKiller.Instance.KillSlider();
		}else{
			TutorialSliderKiller.Instance.ReviveSlider();
		}
	}
}
