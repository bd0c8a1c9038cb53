/*
 * Shows one skill in a slot. SetSkill stores the skill, writes its price when a price label is
 * assigned, and sets the icon from the skill's animation name. The other public calls toggle the
 * cost and equipped markers, switch the cost icon to diamonds, or tint the background, foreground
 * and icon sprites gray or white.
 */
using UnityEngine;

public class ShowcaseSkill : Showcase
{
	private SkillMin mSkill;
	
	public UISprite mGold;
	public UILabel mGoldValue;
	
	
	public string mDesignQ0;
	public string mDesignQ1;
	public string mDesignQ2;
	public string mDesignQ3;
	
	public UISprite mEquipped;
	
	#region Public Member
	/// <summary>
	/// Null until SetSkill runs. SkillPrice returns 0 in that case, while ShowEvolutionCost,
	/// SkillTierToInt and ChangeSprite expect a skill to be set.
	/// </summary>
	public SkillMin MSkill
	{
		get {return mSkill;}
	}
	
	#endregion
	
	private void SetSkill() {
	}
	
	public void HideCosts()
	{
		mGold.gameObject.SetActive(false);
		mGoldValue.gameObject.SetActive(false);
	}
	
	public void ShowEvolutionCost()
	{
		mGoldValue.text = mSkill.GetPrice()+"";
	}
	
	public void SetSkill(SkillMin pSkill)
	{
		mSkill = pSkill;
		if (mGoldValue != null){
			mGoldValue.text = pSkill.GetPrice()+"";
		}
		ChangeSprite();
	}
	
	public int SkillPrice()
	{
		int re = 0;
		if(mSkill != null)
		{
			re = mSkill.GetPrice();
		}
		
		return re;
	}
	
	private void ChangeName(string pName)
	{
	}
	
	/// <summary>
	/// Returns the tier as 1 to 5 and, as a side effect, sets the foreground frame. For example,
	/// Tier.Three returns 3 with mDesignQ2. Tiers Four and Five share mDesignQ3, and any unlisted
	/// tier returns 1 with mDesignQ0.
	/// </summary>
	public int SkillTierToInt()
	{
		int re = 1;
		switch(mSkill.mSkillTier)
		{
		case SkillList.Tier.One:
			re = 1;
			mForeground.spriteName = mDesignQ0;
			break;
		case SkillList.Tier.Two:
			re = 2;
			mForeground.spriteName = mDesignQ1;
			break;
		case SkillList.Tier.Three:
			re = 3;
			mForeground.spriteName = mDesignQ2;
			break;
		case SkillList.Tier.Four:
			re = 4;
			mForeground.spriteName = mDesignQ3;
			break;
		case SkillList.Tier.Five:
			re = 5;
			mForeground.spriteName = mDesignQ3;
			break;
		default:
			re = 1;
			mForeground.spriteName = mDesignQ0;
			break;
		}
		
		return re;
	}
	
	public void Diamond()
	{
		mGold.spriteName = "Diamant";
	}
	
	private void ChangeSprite()
	{
		SetIcon(MSkill.mAnimation);
	}
	
	private Item GetItem()
	{
		return GetComponent<Item>();
	}
	
	private void ShowGold()
	{
		mGoldValue.gameObject.SetActive(true);
		mGold.gameObject.SetActive(true);
	}
	
	private void HideGold()
	{
		mGoldValue.gameObject.SetActive(false);
		mGold.gameObject.SetActive(false);
	}
	
	public void ShowEquipped()
	{
		mEquipped.gameObject.SetActive(true);
	}
	
	public void HideEquipped()
	{
		mEquipped.gameObject.SetActive(false);
	}
	
	public void GrayOut()
	{
		mBackground.color = Color.gray;
		mForeground.color = Color.gray;
		mIcon.color = Color.gray;
	}
	
	public void WhiteIn()
	{
		mBackground.color = Color.white;
		mForeground.color = Color.white;
		mIcon.color = Color.white;
	}
}
