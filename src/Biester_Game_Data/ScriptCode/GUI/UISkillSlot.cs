/*
 * A slot in the skill bar that shows one equipped skill's icon. Dropping a learned skill on it
 * equips that skill in this slot; clicking it makes it the organizer's active slot.
 */
using UnityEngine;

public class UISkillSlot : MonoBehaviour
{
	// Platz im SkillSet des Spielers, ab 1 gezaehlt
	public int mSkillNumber;
	public UISprite mIcon;
	public GameObject mActiveMark;

	private SkillMin mSkill;

	public SkillMin Skill
	{
		get { return mSkill; }
	}

	public void SetSkill(SkillMin pSkill)
	{
		mSkill = pSkill;
		// A null skill hides the icon; the sprite name is only changed when there is a skill.
		mIcon.enabled = pSkill != null;
		if (pSkill != null)
		{
			mIcon.spriteName = pSkill.mAnimation;
		}
	}

	// ein Skill aus der Skill-Leiste oder aus einem anderen Slot
	public void OnDrop(GameObject pDropped)
	{
		SkillMin lSkill = null;
		// The dropped object may be a child of a showcase, so its parents are searched. Otherwise
		// a dragged slot background supplies the skill of its own slot.
		ShowcaseSkill lShowcase = NGUITools.FindInParents<ShowcaseSkill>(pDropped);
		if (lShowcase != null)
		{
			lSkill = lShowcase.MSkill;
		}
		else if (pDropped.GetComponent<BackgroundDragDrop>() != null)
		{
			lSkill = pDropped.GetComponent<BackgroundDragDrop>().parent.Skill;
		}

		if (lSkill != null && lSkill.mlearned)
		{
			// Slot numbers count from 1, while the skill set counts from 0.
			GameManager.Instance.Player.EquipSkill(lSkill, mSkillNumber - 1);
			SkillSlotOrganizer lOrganizer = NGUITools.FindInParents<SkillSlotOrganizer>(gameObject);
			// All slots are redrawn before this one is marked active.
			lOrganizer.PlaceSkills();
			lOrganizer.SkillSlotActive = this;
		}
	}

	public void OnClick()
	{
		NGUITools.FindInParents<SkillSlotOrganizer>(gameObject).SkillSlotActive = this;
	}
}
