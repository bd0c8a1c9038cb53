/*
 * Displays a skill tooltip that fades in when SetSkill is called and fades out after mStaytime
 * seconds or on click, driven each FixedUpdate through the UIPanel alpha. SetSkill fills the name,
 * tier and description from localization components it adds on demand, then passes the skill to
 * mSkillShowcase, whose panel alpha follows this one. While the tooltip is enabled, the particle
 * systems under its parent are switched off, and they are switched back on when it is disabled.
 */
using UnityEngine;
using System;

public class GuiSkillTooltip : MonoBehaviour {
	public UILabel mName;
	public UILabel mDesc;
	public UILabel mTier;
	public UILabel mTierValue;
	
	public ShowcaseSkill mSkillShowcase;
	
	/// <summary>
	/// Seconds after the last SetSkill call before FixedUpdate starts the fade-out on its own.
	/// </summary>
	public float mStaytime = 7.0f;
	public float mStart;
	
	public bool mFadeOut;
	
	private ParticleSystem[] ps;
	
	void Start () {
	
	}
	
	public void SetSkill (SkillMin pSkill){
		gameObject.SetActive(true);
		mStart = Time.time;
		mFadeOut = false;
		
		if (mSkillShowcase.MSkill){
		}
		
		
		String mSkillAnimation = pSkill.mAnimation;
		GUILoca.GuiContent mTierLoca = GUILoca.GuiContent.GeneralBlank;
		// Tiers One to Five map to the matching localized number word, and any other tier shows
		// GeneralBlank.
		switch (pSkill.mSkillTier){
			case SkillList.Tier.One: mTierLoca = GUILoca.GuiContent.GeneralOne; break;
			case SkillList.Tier.Two: mTierLoca = GUILoca.GuiContent.GeneralTwo; break;
			case SkillList.Tier.Three: mTierLoca = GUILoca.GuiContent.GeneralThree; break;
			case SkillList.Tier.Four: mTierLoca = GUILoca.GuiContent.GeneralFour; break;
			case SkillList.Tier.Five: mTierLoca = GUILoca.GuiContent.GeneralFive; break;
			default: mTierLoca = GUILoca.GuiContent.GeneralBlank; break;
		}
		
		// The localization components are added on first use, and GetComponent finds and reuses
		// them on later calls.
		if (!GetComponent<GUILoca>()){
			gameObject.AddComponent<GUILoca>();
		}
		
		mTierValue.text = GetComponent<GUILoca>().LocaGui(mTierLoca);
		
		if (!GetComponent<SkillLoca>()){
			gameObject.AddComponent<SkillLoca>();
		}
		
		// When the description label carries an IlluminatedLabel, the text goes through its
		// SetText instead of being assigned directly.
		if (mDesc.GetComponent<IlluminatedLabel>() != null){
			mDesc.GetComponent<IlluminatedLabel>().SetText(GetComponent<SkillLoca>().LocaSkillDesc(mSkillAnimation));
		} else {
			mDesc.text = GetComponent<SkillLoca>().LocaSkillDesc(mSkillAnimation);
		}
		
		mName.text = GetComponent<SkillLoca>().Loca(mSkillAnimation);
		
		mSkillShowcase.SetSkill(pSkill);
	}
	
	public void FadeOutImmediatly(){
		mFadeOut = true;
	}
	
	/// <summary>
	/// Alpha moves by 5 per second, so fading from 1 to 0 takes about 0.2 s. Once it drops below
	/// 0.001 the object deactivates itself, which runs OnDisable.
	/// </summary>
	void FixedUpdate () {
		if (Time.time > mStart + mStaytime){
			mFadeOut = true;
		}
		
		if (mFadeOut){
			GetComponent<UIPanel>().alpha -= 5.0f * Time.deltaTime;
			if (GetComponent<UIPanel>().alpha < 0.0f){
				GetComponent<UIPanel>().alpha = 0.0f;
			}
		} else {
			GetComponent<UIPanel>().alpha += 5.0f * Time.deltaTime;
		}
		
		// The showcase panel copies this alpha so both fade together.
		mSkillShowcase.GetComponent<UIPanel>().alpha = GetComponent<UIPanel>().alpha;
		if (GetComponent<UIPanel>().alpha < 0.001f){
			gameObject.SetActive(false);
		}
	}
	
	public void OnClick () {
		mFadeOut = true;
		Debug.Log("Clicked on Tooltip");
	}
	
	private void	OnEnable () {
		Debug.Log("Enabled Tooltip");
		Debug.Log("Parent is:" + transform.parent.name, transform.parent.gameObject);
		
		// Only particle systems active at this moment are collected, and OnDisable reuses this
		// same array to turn them back on.
		ps = transform.parent.GetComponentsInChildren<ParticleSystem>();
		Debug.Log("Found " + ps.Length + " ParticleSystems");
		for(int i = 0; i < ps.Length; i++){
			ps[i].gameObject.SetActive(false);			
		}
	}
	
	private void	OnDisable () {
		// Resetting alpha to zero makes the next enable start its fade-in from fully transparent.
		GetComponent<UIPanel>().alpha = 0.0f;
		
		if (ps != null){
			for(int i = 0; i < ps.Length; i++){
				ps[i].gameObject.SetActive(true);			
			}
		}
	}
}
