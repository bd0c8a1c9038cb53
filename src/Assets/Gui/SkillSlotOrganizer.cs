/*
 * Fills the child skill slots from the player's skill set and keeps track of which slot is active.
 * Setting the active slot lights only that slot's mark, then has each equip button choose its
 * function again. Enabling the object places the skills anew.
 */
using UnityEngine;

public class SkillSlotOrganizer : MonoBehaviour
{
    public UIButtonEquip[] mButtons;

    private UISkillSlot mSkillSlotActive;

    public UISkillSlot SkillSlotActive
    {
        get { return mSkillSlotActive; }
        set
        {
            mSkillSlotActive = value;
            foreach (UISkillSlot lSlot in GetComponentsInChildren<UISkillSlot>())
            {
                lSlot.mActiveMark.SetActive(lSlot == value);
            }
            foreach (UIButtonEquip lButton in mButtons)
            {
                lButton.ChooseFunction();
            }
        }
    }

    void OnEnable()
    {
        PlaceSkills();
    }

    public void PlaceSkills()
    {
        SkillMin[] lSkillSet = GameManager.Instance.Player.SkillSet;
        foreach (UISkillSlot lSlot in GetComponentsInChildren<UISkillSlot>())
        {
            // Slot numbers count from 1, so slot 1 shows SkillSet[0]; a slot numbered past the
            // set's length gets null and shows no icon.
            lSlot.SetSkill(lSlot.mSkillNumber <= lSkillSet.Length ? lSkillSet[lSlot.mSkillNumber - 1] : null);
        }
    }
}
