/*
 * Shows a buff's localized name and description in a tooltip, and fills two rows of buff icon
 * slots, one for the player and one for the monster, from the current round of the encounter's
 * second fighter. UIUpdate refreshes the monster life bar and both rows, and any slot left over is
 * hidden.
 */
using UnityEngine;

public class GUIFightOrganizer : MonoBehaviour {

	public GameObject mTooltip;
	public UILabel mTooltipName;
	public UILabel mTooltipDesc;
	public UISprite[] mPlayerBuffs;
	public UISprite[] mMonsterBuffs;
	public BarLifeMonster mMonsterLife;
	
	public void StartTooltip(SkillBuff pBuff)
	{
		// BuffLoca is added on first use, so the two lookups below find one.
		if(!GetComponent<BuffLoca>())
		{
			gameObject.AddComponent<BuffLoca>();
		}
		mTooltipName.text = GetComponent<BuffLoca>().Loca(pBuff.name);
		mTooltipDesc.text = GetComponent<BuffLoca>().LocaBuffDesc(pBuff.name);
		mTooltip.SetActive(true);
	}
	
	public void EndTooltip()
	{
		mTooltip.SetActive(false);
	}
	
	//------------Monster HP and the active buffs of both fighters
	public void UIUpdate()
	{
		Combatant monster = GameManager.Instance.Encounter.fighterTwo;
		mMonsterLife.OnEnable();
		if(monster.round != null)
		{
			ShowBuffs(mPlayerBuffs, monster.round.GetBimbo().fighterOneBuffs);
			ShowBuffs(mMonsterBuffs, monster.round.GetBimbo().fighterTwoBuffs);
		}
		else
		{
			ShowBuffs(mPlayerBuffs, new SkillBuff[0]);
			ShowBuffs(mMonsterBuffs, new SkillBuff[0]);
		}
	}
	
	private void ShowBuffs(UISprite[] pSlots, SkillBuff[] pBuffs)
	{
		int slot = 0;
		// Null entries use no slot, and buffs beyond the slot count are dropped: with 3 slots and
		// buffs A, null, B, slots 0 and 1 show A and B, and slot 2 is hidden.
		foreach(SkillBuff buff in pBuffs)
		{
			if(buff != null && slot < pSlots.Length)
			{
				pSlots[slot].spriteName = buff.mBuffIcon.ToString();
				// The slot's tooltip starter gets the buff, so it can open the tooltip for that
				// buff.
				pSlots[slot].GetComponent<UITooltipStarter>().mSkillBuff = buff;
				pSlots[slot].gameObject.SetActive(true);
				slot++;
			}
		}
		for(; slot < pSlots.Length; slot++)
		{
			pSlots[slot].gameObject.SetActive(false);
		}
	}
}
