/*
 * Singleton that switches one scroll view component on or off; each Awake overwrites instance, so
 * the last copy to wake wins.
 */
using UnityEngine;

public class TutorialSliderKiller : MonoBehaviour {

	[SerializeField]
	UIScrollView theSlider;
	
	static TutorialSliderKiller instance;
	
	public static TutorialSliderKiller Instance
    {
		get
        {
			return instance;
		}
	}
	
	void Awake () 
	{
		instance = this;	
	}
	
	public void KillSlider(){
		theSlider.enabled=false;
	}
	
	public void ReviveSlider(){
		theSlider.enabled=true;
	}
}
