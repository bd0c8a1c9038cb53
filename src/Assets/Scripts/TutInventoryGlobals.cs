/*
 * On click, records in the game's global variables whether the tutorial sword and helm are
 * equipped, storing "Equipped" or "Unequipped" under "TutSword" and "TutHelm". When no sword is
 * assigned, GetSword adopts the player's current weapon slot.
 */
using UnityEngine;

public class TutInventoryGlobals : MonoBehaviour {
	
	public Weapon sword;
	public Gear helm;
    public static Gear megaHelm;
	
	private GlobalVariables globals;
	
	void OnClick () {
        GameManager manager = GameManager.Instance;
		Player player = manager.Player;
		globals = manager.Globals;
		
		if(this.sword == null){
			GetSword(player);		
		}else if(player.equipment.IsEquipped(this.sword))
		{
            globals.SetGlobal("TutSword","Equipped");
        }else
		{
			globals.SetGlobal("TutSword","Unequipped");
		}
        if (player.equipment.IsEquipped(this.helm))
        {
            globals.SetGlobal("TutHelm", "Equipped");
        }
        else
        {
            globals.SetGlobal("TutHelm", "Unequipped");
        }
	}
	
	public void SetSword(Weapon pSword){
		sword = pSword;	
	}
	
	/// <summary>
	/// Writes through globals, which only OnClick assigns, so a call made before any click finds it
	/// unset.
	/// </summary>
	public void GetSword(Player player){
		sword = player.GetComponent<Equipment>().WeaponSlot;
		if(player.equipment.IsEquipped(sword))
		{
			globals.SetGlobal("TutSword","Equipped");
		}else
		{
			globals.SetGlobal("TutSword","Unequipped");
		}
	}

    public void SetHelm(Gear pHelm)
    {
        helm = pHelm;
    }
	
}
