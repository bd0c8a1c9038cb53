/*
 * On enable, sets the magical percent of every player skill whose animation name matches skillName
 * to toDamage.
 */
using UnityEngine;

public class SetSkillDamage : MonoBehaviour {
	
	public string skillName = "Elementargeschoss";
	public int toDamage = 133;
	
	void OnEnable(){
		GameManager managerScript = GameManager.Instance;
		
		foreach (SkillMin skill in managerScript.Player.SkillSet)
		{
			if (skill.mAnimation == skillName)
			{
				skill.mMagicalPercent = toDamage;
			}
		}
	}
}
