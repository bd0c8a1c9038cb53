/*
 * On enable, sets the skill XP of every player skill whose animation name matches skillName to
 * toXp.
 */
using UnityEngine;

public class SetSkillXp : MonoBehaviour {

	public string skillName = "Elementargeschoss";
	public int toXp = 2;

	void OnEnable(){
		GameManager managerScript = GameManager.Instance;

		foreach (SkillMin skill in managerScript.Player.SkillSet)
		{
			if (skill.mAnimation == skillName)
			{
				skill.mSkillXp = toXp;
			}
		}
	}
}
