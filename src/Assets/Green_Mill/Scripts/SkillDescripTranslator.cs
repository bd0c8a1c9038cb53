/*
 * On Awake, rewrites the object's UILabel text through LocaSkillDesc of a newly added SkillLoca.
 */
using UnityEngine;

public class SkillDescripTranslator : MonoBehaviour
{
    void Awake()
    {
        SkillLoca skillLoca = gameObject.AddComponent<SkillLoca>();

        GetComponent<UILabel>().text = skillLoca.LocaSkillDesc(GetComponent<UILabel>().text);
    }


}
