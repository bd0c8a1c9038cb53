/*
 * Centers a skill grid on the ShowcaseSkill whose animation name matches this object's SkillName
 * skill converted to text; the first match wins, and with no match nothing moves. While a drag is
 * in progress, this object's children are shown, then hidden again when the drag ends.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillCenterer : MonoBehaviour {
	
	/// <summary>
	/// Static, so all instances share one list; it is replaced with an empty list after each drag
	/// end.
	/// </summary>
	static List<GameObject> bgSprites = new List<GameObject>();
	
	public UICenterOnChild center;
	public UIGrid grid;
		
	void OnDragStart(){
		foreach(Transform child in transform){
			child.gameObject.SetActive(true);
			bgSprites.Add(child.gameObject);
		}
	}
	
	void OnDragEnd(){
		foreach(GameObject go in bgSprites){
			go.SetActive(false);
		}
		bgSprites = new List<GameObject>();
	}
	
	void OnClick(){
		CenterOn();
	}
	
	public void CenterOn(){
		string skillani = GetComponent<SkillName>().mSkill.ToString();
		Debug.Log("Skillani is: " + skillani);
		ShowcaseSkill[] showcaseSkills = grid.GetComponentsInChildren<ShowcaseSkill>();
		foreach(ShowcaseSkill mshowcaseSkill in showcaseSkills){
			Debug.Log("Ani: " + mshowcaseSkill.MSkill.mAnimation);
			if (mshowcaseSkill.MSkill.mAnimation == skillani){
				center.CenterOn(mshowcaseSkill.transform);
				break;
			}
		}
	}
}
