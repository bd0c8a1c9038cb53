/*
 * Sets which tutorial and menu buttons can be used each time this object is enabled. Buttons are
 * enabled by turning their collider on and tinting a sprite white, and disabled by turning the
 * collider off and tinting it grey. The two inspector-filled arrays are handled first. The paired
 * bool flags then do the same for fixed buttons reached through the TutShopLinker and
 * MainMenuLinker singletons.
 */
using UnityEngine;

public class ButtonManager : MonoBehaviour {

	[SerializeField]
	private UIButton[] enable;
	[SerializeField]
	private UIButton[] disable;

	[SerializeField]
	private bool enableTutShopLeft;
	[SerializeField]
	private bool disableTutShopLeft;
	
	[SerializeField]
	private bool enableTutShopLeftOlli;
	[SerializeField]
	private bool disableTutShopLeftOlli;

	[SerializeField]
	private bool enableMainMenuDungeon;
	[SerializeField]
	private bool disableMainMenuDungeon;

	[SerializeField]
	private bool enableMainMenuSkills;
	[SerializeField]
	private bool disableMainMenuSkills;

	[SerializeField]
	private bool enableMainMenuInventory;
	[SerializeField]
	private bool disableMainMenuInventory;

	[SerializeField]
	private bool enableMainMenuMarket;
	[SerializeField]
	private bool disableMainMenuMarket;
	
	[SerializeField]
	private bool enableMainMenuMarketOlli;
	[SerializeField]
	private bool disableMainMenuMarketOlli;

	void OnEnable () {
		// Enabling runs before disabling, so a button listed in both arrays ends up disabled.
		Enablebuttons ();
		DisableButtons ();
		SkilltreeLoadFixSpecific ();
	}

	private void DisableButtons(){
		foreach (UIButton button in disable) {		
			Debug.Log("Disabling button "+button.name);

			if (button.GetComponent<Collider> ()) {
				Debug.Log(button.name+"'scollider is going off");
				button.GetComponent<BoxCollider> ().enabled = false;
			}
			// GetComponentInChildren also looks at the button's own object before its children, so
			// only the first UISprite found is tinted.
			if (button.transform.GetComponentInChildren <UISprite> ()) {
				Debug.Log(button.name+"'s background sprite is going grey");
				button.transform.GetComponentInChildren <UISprite> ().color = Color.grey;
			}
		}
	}

	private void Enablebuttons(){
		foreach (UIButton button in enable) {
			
			if (button.GetComponent<BoxCollider> ()) {
				button.GetComponent<BoxCollider> ().enabled = true;
			}
			if (button.transform.GetComponentInChildren <UISprite> ()) {
				button.transform.GetComponentInChildren <UISprite> ().color = Color.white;
			}
		}
	}

	private void SkilltreeLoadFixSpecific(){
		// In each pair the enable flag wins: the disable flag counts only when enable is false.
		// With both false, that button is left as it is.
		if (enableTutShopLeft) {
			TutShopLinker.Instance.ButtonLeftCollider.enabled = true;
			TutShopLinker.Instance.ButtonLeftSprite.color = Color.white;
		} else if (disableTutShopLeft) {
			TutShopLinker.Instance.ButtonLeftCollider.enabled = false;
			TutShopLinker.Instance.ButtonLeftSprite.color = Color.grey;
		}

		// This button is switched by activating its whole GameObject, not by collider and colour.
		if(enableTutShopLeftOlli){
			TutShopLinker.Instance.ButtonLeftOlli.SetActive(true);
		} else if (disableTutShopLeftOlli){
			TutShopLinker.Instance.ButtonLeftOlli.SetActive(false);
		}

		if (enableMainMenuDungeon) {
			MainMenuLinker.Instance.ButtonDungeonCollider.enabled = true;
			MainMenuLinker.Instance.ButtonDungeonSprite.color = Color.white;
		} else if (disableMainMenuDungeon) {
			MainMenuLinker.Instance.ButtonDungeonCollider.enabled = false;
			MainMenuLinker.Instance.ButtonDungeonSprite.color = Color.grey;
		}

		if (enableMainMenuInventory) {
			MainMenuLinker.Instance.ButtonInventoryCollider.enabled = true;
			MainMenuLinker.Instance.ButtonInventorySprite.color = Color.white;
		} else if (disableMainMenuInventory) {
			MainMenuLinker.Instance.ButtonInventoryCollider.enabled = false;
			MainMenuLinker.Instance.ButtonInventorySprite.color = Color.grey;
		}

		if (enableMainMenuMarket) {
			Debug.Log("Enabling Main Menu Market Button");

			MainMenuLinker.Instance.ButtonMarketCollider.enabled = true;
			MainMenuLinker.Instance.ButtonMarketSprite.color = Color.white;
			// Turning the market button on also sets the "StadtTutorial" global to "done". Turning
			// it off leaves that global unchanged.
			GameManager. Instance.Globals.SetGlobal("StadtTutorial", "done");
		} else if (disableMainMenuMarket) {
			MainMenuLinker.Instance.ButtonMarketCollider.enabled = false;
			MainMenuLinker.Instance.ButtonMarketSprite.color = Color.grey;
		}
		if (enableMainMenuSkills) {
			MainMenuLinker.Instance.ButtonSkillsCollider.enabled = true;
			MainMenuLinker.Instance.ButtonSkillsSprite.color = Color.white;
		} else if (disableMainMenuSkills) {
			MainMenuLinker.Instance.ButtonSkillsCollider.enabled = false;
			MainMenuLinker.Instance.ButtonSkillsSprite.color = Color.grey;
		}
	}
}
