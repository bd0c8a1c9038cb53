using UnityEngine;
using System.Collections.Generic;

public class UISkillShouter : MonoBehaviour {
	
	public UIButtonEquip[] mButtons;
	
	// der Skillbaum, seine Knoten tragen SkillName
	public GameObject mSkillTree;
	public GuiSkillTooltip mTooltip;
	
	void Start () {
		GetComponent<UICenterOnChild>().onFinished = ScreamOut;
	}
	
	// die Knoepfe passen sich dem zentrierten Skill an
	private void ScreamOut() {
		foreach (UIButtonEquip button in mButtons){
			button.ChooseFunction();
		}
		// Name und Beschreibung des zentrierten Skills
		GameObject lCentered = GetComponent<UICenterOnChild>().centeredObject;
		if (lCentered != null && lCentered.GetComponent<ShowcaseSkill>() != null){
			mTooltip.SetSkill(lCentered.GetComponent<ShowcaseSkill>().MSkill);
		}
	}
	
	// erlernte Skills hell, die anderen grau
	public void MarkSkills(List<string> pSkills) {
		foreach (SkillName node in mSkillTree.GetComponentsInChildren<SkillName>(true)){
			node.GetComponent<UISprite>().color = pSkills.Contains(node.mSkill.ToString()) ? Color.white : Color.gray;
		}
	}
}
