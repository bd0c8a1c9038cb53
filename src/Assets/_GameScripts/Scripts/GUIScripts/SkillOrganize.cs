/*
 * Builds a horizontally scrolling list of skill showcases and centers the view on one of them.
 * Each Organize overload destroys the existing showcase children. It then creates one showcase per
 * skill, taken from mEvolutions when that is set or otherwise from the player's skill inventory.
 * In the inventory case it also appends the end marker and collects learned skills by animation
 * name, both for the UISkillShouter marker and for the lookup that GetSkillByName reads. Centering
 * runs through UICenterOnChild, with a coroutine calling Recenter 0.1 seconds later.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class SkillOrganize : MonoBehaviour {
#region attributes
	private GameManager mGameManager;
	private Player mPlayer;
	public ShowcaseSkill mPShowcase;
	
	public GameObject mPEnd;
	
	public UILabel mSkillAmountAct;
	
	public UILabel mSkillAmountMax;
	
	public string mBackground;
	
	public string mBackgroundHighlighted;
	
	/// <summary>
	/// Maps an animation name to a learned skill. It is filled only when mEvolutions is null and a
	/// UISkillShouter sits on this object.
	/// </summary>
	private Dictionary<string, SkillMin> Skillbook = new Dictionary<string, SkillMin>();
	
	/// <summary>
	/// When non-null, Organize shows these skills instead of the inventory and skips both the end
	/// marker and the skill marking.
	/// </summary>
	public SkillMin[] mEvolutions;
	
	/**
	 * Das ist der Skill der gerade evolutioniert wird, oder der zu evolutionierenden werden soll.
	 */
	public SkillMin mEvolutingSkill;

#endregion

#region methods
	
	/// <summary>
	/// Each enable refreshes the references and clears the evolution state, so the list is always
	/// rebuilt from the player's inventory.
	/// </summary>
	void OnEnable () {
		mGameManager = GameManager.Instance;
		mPlayer = mGameManager.Player;
		mEvolutions = null;
		mEvolutingSkill = null;
		Organize();
	}
	
	public void Organize()
	{
		Debug.Log("Organizing Skills");
		
		// Only this overload starts with a fresh lookup; the centering overloads add to whatever
		// entries are already there.
		Skillbook = new Dictionary<string, SkillMin>();
		
		RemoveSkillShowcases();
		if(mEvolutions == null)
		{
			SkillMin[] lSkills = null;
			if(mPlayer != null)
			{
				lSkills = mPlayer.ShowSkillInventory();
			}
			AddSkillShowcases(lSkills);
			if(mPEnd != null) AddEnd();
			
			// this seems to be the correct place to add an Skillmarker...
			UISkillShouter skillShouter = GetComponent<UISkillShouter>();
			if (skillShouter != null){
				List<string> skillStrings = new List<string>();
				// The empty-array fallback lets the loop run zero times when mPlayer is null.
				foreach(SkillMin sm in lSkills ?? new SkillMin[0]){
					if (sm.mlearned){
						skillStrings.Add(sm.mAnimation);
						
						// The first skill with a given animation name is kept; later ones are
						// still marked but not stored.
						if (!Skillbook.ContainsKey(sm.mAnimation)){
							Skillbook.Add(sm.mAnimation, sm);
						}
					}
				}
				
				skillShouter.MarkSkills(skillStrings);
			}
		} else {
			AddSkillShowcases(mEvolutions);
		}
		
		// The delay lets the grid lay out its children before CenterOnItem(0) picks the showcase
		// nearest to local x = 0.
		StartCoroutine(DelayedFocusOnStart());
	}
	
	public void Organize(Transform centerOn)
	{
		Debug.Log("Organizing Skills with center on...");		
		
		RemoveSkillShowcases();
		if(mEvolutions == null)
		{
			SkillMin[] lSkills = null;
			if(mPlayer != null)
			{
				lSkills = mPlayer.ShowSkillInventory();
			}
			AddSkillShowcases(lSkills);
			if(mPEnd != null) AddEnd();
			
            // this seems to be the correct place to add an Skillmarker...
			UISkillShouter skillShouter = GetComponent<UISkillShouter>();
			if (skillShouter != null){
				List<string> skillStrings = new List<string>();
				foreach(SkillMin sm in lSkills ?? new SkillMin[0]){
					if (sm.mlearned){
						skillStrings.Add(sm.mAnimation);
						
						if (!Skillbook.ContainsKey(sm.mAnimation)){
							Skillbook.Add(sm.mAnimation, sm);
						}
					}
				}
				
				skillShouter.MarkSkills(skillStrings);
			}
		} else {
			AddSkillShowcases(mEvolutions);
		}
		
		// Repositioning immediately gives the target its final position before CenterOn reads it.
		NGUITools.FindInParents<UIGrid>(gameObject).Reposition();
		
		NGUITools.FindInParents<UICenterOnChild>(gameObject).CenterOn(centerOn);
		
		StartCoroutine(RecenterJob());
	}
	
	public void Organize(SkillMin centerOn)
	{
		Debug.Log("Organizing Skills with center on...");		
		
		RemoveSkillShowcases();
		if(mEvolutions == null)
		{
			SkillMin[] lSkills = null;
			if(mPlayer != null)
			{
				lSkills = mPlayer.ShowSkillInventory();
			}
			AddSkillShowcases(lSkills);
			if(mPEnd != null) AddEnd();
			
            // this seems to be the correct place to add an Skillmarker...
			UISkillShouter skillShouter = GetComponent<UISkillShouter>();
			if (skillShouter != null){
				List<string> skillStrings = new List<string>();
				foreach(SkillMin sm in lSkills ?? new SkillMin[0]){
					if (sm.mlearned){
						skillStrings.Add(sm.mAnimation);
						
						if (!Skillbook.ContainsKey(sm.mAnimation)){
							Skillbook.Add(sm.mAnimation, sm);
						}
					}
				}
				
				skillShouter.MarkSkills(skillStrings);
			}
		} else {
			AddSkillShowcases(mEvolutions);
		}
		NGUITools.FindInParents<UIGrid>(gameObject).Reposition();
		// Skills are compared by reference, and if no showcase holds centerOn, nothing is centered
		// or recentered.
		foreach(ShowcaseSkill sc in GetComponentsInChildren<ShowcaseSkill>()){
			if (sc.MSkill == centerOn){
				NGUITools.FindInParents<UICenterOnChild>(gameObject).CenterOn(sc.transform);
				
				StartCoroutine(RecenterJob());
				break;
			}
		}
	}
	
	public IEnumerator DelayedFocusOnStart(){
		yield return new WaitForSeconds(0.1f);
		CenterOnItem(0f);
	}
	
	public IEnumerator RecenterJob(){
		yield return new WaitForSeconds(0.1f);
		NGUITools.FindInParents<UICenterOnChild>(gameObject).Recenter();
	}
	
	public void RemoveSkillShowcases()
	{
		// This also removes the end marker, since AddEnd's object carries a Showcase component.
		Showcase[] lShowcases = GetComponentsInChildren<Showcase>();
		foreach(Showcase child in lShowcases)
		{
			NGUITools.Destroy(child.gameObject);
		}
	}
	
	
	
	public void AddSkillShowcases(SkillMin[] pSkillsToShow)
	{
		if(pSkillsToShow != null && pSkillsToShow.Length > 0)
		{
			foreach(SkillMin child in pSkillsToShow)
			{
				// Skills whose animation is "attack" get no showcase.
				if(!child.mAnimation.Equals("attack"))
				{
					GameObject go = NGUITools.AddChild(gameObject, mPShowcase.gameObject);
					go.GetComponent<ShowcaseSkill>().SetSkill(child);
					
					// The grid lays out the new children on its next update rather than once per
					// added item.
					NGUITools.FindInParents<UIGrid>(gameObject).repositionNow = true;
					if(mPlayer.IsEquipped(child))
					{
						go.GetComponent<ShowcaseSkill>().ShowEquipped();
					}
					else
					{
						go.GetComponent<ShowcaseSkill>().HideEquipped();
					}
					if(!child.mlearned)
					{
						go.GetComponent<ShowcaseSkill>().GrayOut();
					}
				}
			}
			// The count includes skipped "attack" skills, and a null or empty array leaves the
			// label unchanged.
			mSkillAmountAct.text = "" + pSkillsToShow.Length;
		}
			
	}
	
	public void AddEnd()
	{
		GameObject res = NGUITools.AddChild(gameObject, mPEnd);
		res.GetComponent<Showcase>().MakeEnd(false);
	}
	
	/// <summary>
	/// Refreshes only the equipped markers on the existing showcases, without rebuilding them.
	/// </summary>
	public void UpdateEquipped()
	{
		ShowcaseSkill[] items = GetComponentsInChildren<ShowcaseSkill>();
		
		foreach(ShowcaseSkill item in items)
		{
			if(mPlayer.IsEquipped(item.MSkill))
			{
				item.ShowEquipped();
			}
			else
			{
				item.HideEquipped();
			}
		}
	}
	#endregion
	
	
	
	/**
	 * Bei dieser Art den Item zu wechseln kommt eine CenterOn Methode zum Einsatz die eine Animation darstellen kann.
	 * Genau wie bei der CenterOnItem().
	 */
	public void NextItem()
	{
		// Reads the centered object from the UICenterOnChild next to the UISkillShouter found in
		// the scene, and does nothing while nothing is centered.
		if(FindObjectOfType<UISkillShouter>().GetComponent<UICenterOnChild>().centeredObject != null)
		{
			float pos = FindObjectOfType<UISkillShouter>().GetComponent<UICenterOnChild>().centeredObject.transform.localPosition.x;
			// The step is 300 local units; for example, centered at x = 600, the target 900 is
			// resolved to the nearest showcase.
			CenterOnItem(pos+300.0f);
		}
		
	}
	/**
	 * Bei dieser Art den Item zu wechseln kommt eine CenterOn Methode zum Einsatz die eine Animation darstellen kann.
	 * Genau wie bei der CenterOnItem().
	 */
	public void PrevItem()
	{
		if(FindObjectOfType<UISkillShouter>().GetComponent<UICenterOnChild>().centeredObject != null)
		{
			float pos = FindObjectOfType<UISkillShouter>().GetComponent<UICenterOnChild>().centeredObject.transform.localPosition.x;
			CenterOnItem(pos-300.0f);
		}
	}
	
	/**
	 * Bei dieser Art den Item zu wechseln kommt eine CenterOn Methode zum Einsatz die eine Animation darstellen kann.
	 */
	private void CenterOnItem(float centerOn){
		transform.parent.GetComponent<UIScrollView>().UpdateScrollbars();
		// hier mal die Showcases durchgehen und die dichteste finden
		
		Showcase[] showcases = GetComponentsInChildren<Showcase>();
		// Starts far above any real distance, so the first showcase always becomes the initial
		// candidate.
		float smallestDist = 10.0e12f;
		int smallestI = 0;
		
		for(int i = 0; i < showcases.Length; i++){
			// Uses squared distance: a target of 900 and a showcase at 850 gives 2500.
			float dist = Mathf.Pow((centerOn - showcases[i].transform.localPosition.x),2);
			
			if (dist < smallestDist){
				smallestI = i;
				smallestDist = dist;
				
				// An exact position match centers right away and ends the search.
				if (centerOn == showcases[i].transform.localPosition.x){
					Debug.Log("Found requested item!" + showcases[i].name, showcases[i].gameObject);
					
					smallestI = i;
            
					NGUITools.FindInParents<UICenterOnChild>(gameObject).CenterOn(showcases[i].transform);
					StartCoroutine(RecenterJob());
					return;
				}
			}
		}
		
		Debug.Log("Center on some item" + showcases[smallestI].name, showcases[smallestI].gameObject);
		
		NGUITools.FindInParents<UICenterOnChild>(gameObject).CenterOn(showcases[smallestI].transform);
		StartCoroutine(RecenterJob());
	}
	
	/// <summary>
	/// Returns null for names missing from the lookup, for example unlearned skills or names asked
	/// for before Organize has filled it.
	/// </summary>
	public SkillMin GetSkillByName(string name){
		if (Skillbook.ContainsKey(name)){
			return Skillbook[name];
		}
		
		return null;
		
	}
}
