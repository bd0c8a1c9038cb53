/*
 * On Awake, adds a SkillLoca component and replaces the label's text with what Loca returns for
 * it.
 */
using UnityEngine;

public class SkillTextTranslator : MonoBehaviour 
{
	void Awake () {
		
		SkillLoca loca = this.gameObject.AddComponent<SkillLoca>();
		this.GetComponent<UILabel>().text=loca.Loca(this.GetComponent<UILabel>().text);
	}
}
