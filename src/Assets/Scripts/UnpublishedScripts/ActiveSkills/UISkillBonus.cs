using UnityEngine;

public class UISkillBonus : MonoBehaviour {
	//---------------------------------------------------5th bonus
	public string mSkillForBonus1;
	//---------------------------------------------------10th bonus
	public string mSkillForBonus2;
	//---------------------------------------------------15th bonus
	public string mSkillForBonus3;
	//---------------------------------------------------20th bonus
	public string mSkillForBonus4;
	//---------------------------------------------------25th bonus
	public string mSkillForBonus5;

	//---------------------------------------------------Description
	public UILabel mDescription;
	//---------------------------------------------------Title
	public UILabel mTitle;
	//---------------------------------------------------Showcase Skill
	public ShowcaseSkill mSkillShowcase;
	//---------------------------------------------------Target GameManager
	GameManager mGameManager;
	//---------------------------------------------------Bonus of AP
	public int bonusAP = 5;
	//---------------------------------------------------Set up the bonus texts
	public void SetBonus(int pBonus)
	{
		//---------------------------------------------------If GameManager is not set, we set it accordingly
		if(mGameManager == null)
		{
			// The manager is cached on the first call, and Accept relies on it. SetBonus must
			// therefore run before Accept.
			mGameManager = GameManager.Instance;
		}
		//---------------------------------------------------------Set the descriptions
		mDescription.text = GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.BonusAP);
		// Both labels need a GUILoca component on this same object. The pBonus argument does not
		// change the text.
		mTitle.text = GetComponent<GUILoca>().LocaGui(GUILoca.GuiContent.BonusAPTitle);
	}
	//---------------------------------------------------Accept the bonus
	public void Accept()
	{
		//------------------------------------------add the bonus diamonds to the player's account
		mGameManager.Player.Diamond += 10;
	}
}
