/*
 * When this object is disabled, opens the first-boss-down dialog once per profile. It does so only
 * if the dungeon name and progression match and the second fighter has no HP left. A per-profile
 * PlayerPrefs flag blocks any repeat.
 */
using UnityEngine;

public class FirstBossDownTrigger : MonoBehaviour
{
	public GameManager manager;

	private void OnDisable()
	{
		if (manager == null)
		{
			manager = GameManager.Instance;
		}
		if (manager.NewDungeon.DungeonName == "Wald" && manager.NewDungeon.PlayerProgression == 10 && !PlayerPrefs.HasKey("Profile" + GameManager.Profile + "FirstBossDownDialog") && manager.Encounter.fighterTwo.HPNow <= 0)
		{
			manager.FirstBossDownDialog.gameObject.SetActive(true);
			PlayerPrefs.SetInt("Profile" + GameManager.Profile + "FirstBossDownDialog", 1);
		}
	}
}
