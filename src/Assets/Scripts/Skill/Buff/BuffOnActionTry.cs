/*
 * Decides whether an action may proceed. OnActionTry returns false if any given skill type appears
 * in mBlockedType, and returns true otherwise, including when either array is empty.
 */
using UnityEngine;

public class BuffOnActionTry : MonoBehaviour {

    public SkillList.SkillType[] mBlockedType;
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }

    public bool OnActionTry(SkillList.SkillType[] pSkillType)
    {
        bool n = true;
        for (int i = 0; i < pSkillType.Length; i++)
        {
            for (int s = 0; s < mBlockedType.Length; s++)
            {
                if (mBlockedType[s] == pSkillType[i])
                {
                    n = false;
                }
            }
        }
        return n;
    }
}
