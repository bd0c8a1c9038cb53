/*
 * Sends a combat round's buff swap to the round's ActiveBuffBimbo, picking fighters by which of
 * the two owns this skill.
 */
using UnityEngine;

public class SkillEffectBuffSwap : MonoBehaviour {
	public bool mSteal;
	public bool mDump;
	public ActiveBuffBimbo bimbo;
	
	public void OnBuffSwap(CombatRound pcombatRound) {
		bimbo=pcombatRound.GetComponent<ActiveBuffBimbo>();
		// Steal passes the owner, this root's Combatant, with true; dump passes the opponent with
		// false.
		if(GetComponent<SkillMin>().transform.root.GetComponent<Combatant>()==pcombatRound.Fighters[0]) {
			if(mSteal) {
				bimbo.BuffSwap(pcombatRound.Fighters[0],true);	
			}
			if(mDump) {
				bimbo.BuffSwap(pcombatRound.Fighters[1],false);	
			}
		}
		if(GetComponent<SkillMin>().transform.root.GetComponent<Combatant>()==pcombatRound.Fighters[1]) {
			if(mSteal) {
				bimbo.BuffSwap(pcombatRound.Fighters[1],true);	
			}
			if(mDump) {
				bimbo.BuffSwap(pcombatRound.Fighters[0],false);	
			}
		}
	}
}
