/*
 * Runs one debug action, chosen by debugEvent, when the button receives an OnClick message.
 */
using UnityEngine;

public class DebugButtons : MonoBehaviour 
{
	public enum DebugEvent {DoDungeonEncounter, DoCombat, ShowPlayerInventory, PickLanguage, DoNothing, LoadDungeonWorkshop}
	public GameObject otherButton;
	public DebugEvent debugEvent;
	public GameObject affectedObject;

	private void OnClick()
	{
		switch(debugEvent)
		{
			case DebugEvent.DoDungeonEncounter:
				affectedObject.GetComponent<Dungeon>().DoNextEncounter(true);
				// Swaps which button is showing: otherButton appears and this one hides.
				otherButton.SetActive(true);
				gameObject.SetActive(false);
				break;
			case DebugEvent.DoCombat:
				affectedObject.GetComponent<Combat>().Fight();
				gameObject.SetActive(false);
				break;
			case DebugEvent.ShowPlayerInventory:
				affectedObject.GetComponent<Player>().ShowInventory();
				break;
			case DebugEvent.PickLanguage:
				// Stores the text of the first child UILabel as this profile's language, e.g.
				// under the key Profile2Language when Profile is 2.
				PlayerPrefs.SetString("Profile" + GameManager.Profile + "Language", GetComponentInChildren<UILabel>().text);
				break;
			case DebugEvent.LoadDungeonWorkshop:
				Application.LoadLevel("DungeonWorkshop");
				break;
			// DoNothing has no case of its own, so it lands here and logs the error.
			default:
				Debug.LogError("Something went wrong with this debug button!");
				break;
		}

	}


}
