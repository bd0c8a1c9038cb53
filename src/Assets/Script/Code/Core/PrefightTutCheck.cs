/*
 * Runs the tutorial flow the first time each profile sees these screens. A prefight object records
 * that the goblin fight is done, starts combat through GameManager and disables itself. A none
 * object only records the flag, and a postfight object disables itself. Separately, a postfight
 * object disables itself once when FirstPostFightDone is first recorded.
 */
using UnityEngine;

public class PrefightTutCheck : MonoBehaviour {

	[SerializeField]
	UIButton button;

	public GuiType guiType;

	public enum GuiType
	{
		prefight,
		postfight,
		none,

	};
	void OnEnable()
	{
		if(!PlayerPrefs.HasKey("Profile" + GameManager.Profile + "GoblinFightDone"))
		{
			if(guiType == GuiType.prefight)
			{
				PlayerPrefs.SetInt("Profile" + GameManager.Profile + "GoblinFightDone", 1);
				GameManager.Instance.StartCoroutine(GameManager.Instance.StartCombat());
			}
			if(guiType == GuiType.none)
			{
				PlayerPrefs.SetInt("Profile" + GameManager.Profile + "GoblinFightDone", 1);
			}
			else
			{
				gameObject.SetActive(false);
			}
		}
		if(guiType == GuiType.postfight && !PlayerPrefs.HasKey("Profile" + GameManager.Profile + "FirstPostFightDone"))
		{
			PlayerPrefs.SetInt("Profile" + GameManager.Profile + "FirstPostFightDone", 1);
			gameObject.SetActive(false);
		}
	}
}
