using UnityEngine;

public class Debuff : StatusEffect {
	public bool preventMelee; //set true if the character is not able to use his melee attack
	public bool preventMagic; //set true if the character is not able to use his magical attack
	public bool canEffectSelf; //set true if the debuff can affect the player like another monster or own party members
	public int damageOverTime; //the amount of dmg that will be dealt at the end of the turn the debuff is applied
}
