/*
 * When enabled, shows the human, elf or dwarf object that matches the race saved for the current
 * profile ("Mensch", "Elf" or "Zwerg"). Any other value shows nothing, and no object is hidden
 * here.
 */
using UnityEngine;

public class TutTexture : MonoBehaviour 
{	
	public GameObject human;
	public GameObject elf;
	public GameObject dwarf;

	void OnEnable()
	{
		string meineRasse = PlayerPrefs.GetString("Profile"+GameManager.Profile+"CharacterRace");
		
		switch(meineRasse)
		{
		case "Mensch":{ human.SetActive(true); break;} 
		case "Elf": { elf.SetActive(true); break;}
		case "Zwerg":{ dwarf.SetActive(true); break;} 
		}
	}
}
