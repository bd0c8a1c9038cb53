/*
 * Mirrors the player's first six skills into six fixed sprite slots, refreshing them each time
 * this object is enabled.
 */
using UnityEngine;

public class UISkillManagerPreF : MonoBehaviour
{
    // slots
    public UISprite mSkillSlot1;
    public UISprite mSkillSlot2;
    public UISprite mSkillSlot3;
    public UISprite mSkillSlot4;
    public UISprite mSkillSlot5;
    public UISprite mSkillSlot6;

    private Player mPlayer;

    /// <summary>
    /// The player is re-read from GameManager on every enable, so the slots reflect the current
    /// skill set.
    /// </summary>
    public void OnEnable()
    {
        GameManager gm = GameManager.Instance;
        mPlayer = gm.Player;
        PlaceSkills();
    }

    /// <summary>
    /// Slot n shows skill n-1 when the array is long enough; otherwise the slot is hidden. For
    /// example, four skills hide slots 5 and 6, and skills past the sixth are not shown. With no
    /// player, the slots keep their current state.
    /// </summary>
    public void PlaceSkills()
    {
        if (mPlayer != null)
        {
            SkillMin[] lplayerSkills = mPlayer.SkillSet;

            if (lplayerSkills.Length >= 1)
            {
                SetSkill(mSkillSlot1, lplayerSkills[0]);
            } else {
                SetSkill(mSkillSlot1, null);
            }
            if (lplayerSkills.Length >= 2)
            {
                SetSkill(mSkillSlot2, lplayerSkills[1]);
            }else {
                SetSkill(mSkillSlot2, null);
            }
            if (lplayerSkills.Length >= 3)
            {
                SetSkill(mSkillSlot3, lplayerSkills[2]);
            } else {
                SetSkill(mSkillSlot3, null);
            }
            if (lplayerSkills.Length >= 4)
            {
                SetSkill(mSkillSlot4, lplayerSkills[3]);
            } else {
                SetSkill(mSkillSlot4, null);
            }
            if (lplayerSkills.Length >= 5)
            {
                SetSkill(mSkillSlot5, lplayerSkills[4]);
            } else {
                SetSkill(mSkillSlot5, null);
            }
            if (lplayerSkills.Length >= 6)
            {
                SetSkill(mSkillSlot6, lplayerSkills[5]);
            } else {
                SetSkill(mSkillSlot6, null);
            }
        }
    }

    /// <summary>
    /// A null skill hides the slot by disabling the sprite rather than its GameObject. Otherwise
    /// the skill's mAnimation value is used as the sprite name.
    /// </summary>
    public void SetSkill(UISprite pSprite, SkillMin pSkill)
    {
        if (pSkill == null)
        {
            pSprite.enabled = false;
        }
        else
        {
            pSprite.enabled = true;
            pSprite.spriteName = pSkill.mAnimation;
        }
    }
}
