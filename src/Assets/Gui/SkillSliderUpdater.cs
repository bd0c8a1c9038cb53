using UnityEngine;

public class SkillSliderUpdater : MonoBehaviour
{
    // frischt die Showcases der Skill-Leiste auf: Rahmen nach Stufe, Kosten, ausgegraut wenn nicht erlernt
    public void DoUpdate()
    {
        foreach (ShowcaseSkill lShowcase in GetComponentsInChildren<ShowcaseSkill>())
        {
            SkillMin lSkill = lShowcase.MSkill;
            lShowcase.SkillTierToInt();

            if (lSkill.mlearned)
                lShowcase.WhiteIn();
            else
                lShowcase.GrayOut();

            if (lSkill.mlearned && lSkill.CanLevelUp())
                lShowcase.HideCosts();
            else
                lShowcase.ShowEvolutionCost();
        }
    }
}
