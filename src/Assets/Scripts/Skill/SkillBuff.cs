/*
 * Holds one status effect that a source combatant applies to a target combatant. It stores a round
 * counter, duration, icon and attribute, plus references to separate handler components for each
 * combat event. SetSource sizes a damage-absorbing pool on an attached BuffOnRecDmg from the
 * source's hit points. The particle helpers find the spawned copy of the watched particle by its
 * clone name, then move it to the target's head or destroy it when this component goes away.
 */
using UnityEngine;

public class SkillBuff : MonoBehaviour
{
    public Combatant mTarget;
    public Combatant mSource;
    public bool mPositive = true;
    public bool mNotSwapable = true;
    public bool mMovementImpared = false;
    /// <summary>
    /// Counts the rounds this buff has been active; Start and OnDestroy both reset it to zero.
    /// </summary>
    public int mActualRound = 0;
    public int ActualRound
    {
        get
        {
            return mActualRound;
        }
        set
        {
            mActualRound = value;
        }
    }
    public int mDuration = 3;
    public SkillList.Attribute mAttribute;
    public SkillList.BuffIcon mBuffIcon = SkillList.BuffIcon.DOT;

    public BuffOnAtkDmg mBuffOnAtkDmg;
    public BuffOnRecDmg mBuffOnRecDmg;
    public BuffOnActionTry mBuffOnActionTry;
    public BuffOnRndStart mBuffOnRndStart;
    public BuffOnAction mBuffOnAction;
    public BuffOnTurn mBuffOnTurn;
    public BuffOnHeal mBuffOnHeal;
    public BuffOnAttribute mBuffOnAttribute;
    public ParticleSystem mParticle;
    public sdFX mFX;
    /// <summary>
    /// Prefab whose spawned copy is looked up by name, since Unity gives each instance a (Clone)
    /// suffix.
    /// </summary>
    ParticleSystem mWatchParticle;
    public ParticleSystem WatchParticle
    {
        get
        {
            return mWatchParticle;
        }
        set
        {
            mWatchParticle = value;
        }
    }

    public SkillBuff(Combatant pTarget, Combatant pSource)
    {
        mTarget = pTarget;
        mSource = pSource;
    }

    // Use this for initialization
    void Start ()
    {
        mActualRound = 0;
    }
    public void SetSource(Combatant pSource)
    {
        mSource = pSource;
        // The pool is sized only when a BuffOnRecDmg sits on the same object and a source exists.
        // It is mHealthPercent percent of the source's total hit points, rounded to nearest: 250
        // hp at 20 gives 50, and 45 hp at 15 gives 6.75, stored as 7.
        if ((this.GetComponent<BuffOnRecDmg>()) && (pSource != null))
        {
            this.GetComponent<BuffOnRecDmg>().HealthStorage = Mathf.RoundToInt( (float)(pSource.totalHitPoints()) * (float)(this.GetComponent<BuffOnRecDmg>().mHealthPercent) / 100.0f);
            if (this.GetComponent<BuffOnRecDmg>().HealthStorage > 0)
            {
                Debug.Log("Buff hat " + this.GetComponent<BuffOnRecDmg>().HealthStorage + " hp");
            }
        }
    }
    public void SetTarget(Combatant pTarget)
    {
        mTarget = pTarget;
    }

    public Combatant GetTarget()
    {
        return mTarget;
    }
    public Combatant GetSource()
    {
        return mSource;
    }
    public void ActivateBuff(int[] pDmg)
    {
    }
    public void UpdateParticlePos()
    {
        Debug.Log("UPDATE PARTICLE POSITIONS");
        // Finds the first active object named after the prefab plus (Clone) and moves it to the
        // target's head; mWatchParticle must be set before this is called.
        GameObject particle = GameObject.Find(mWatchParticle.name + "(Clone)");
        if (particle != null)
        {
            particle.transform.position = this.BonePoint(SkillList.ParticlePos.head);
        }
    }
    public void OnDestroy()
    {
        // A found clone is destroyed only if it carries TimedParticle, so an object with that name
        // but without the component is left in place.
        mActualRound = 0;
        if (mWatchParticle != null)
        {
            GameObject particle = GameObject.Find(mWatchParticle.name + "(Clone)");
            if (particle != null)
            {
                if (particle.GetComponent<TimedParticle>())
                {
                    Destroy(particle);
                }
            }
        }
    }
    public int[] OnAttackDamage(int[] mRawDmg)
    {
        return new int[2];
    }
    public int[] OnReceiveDamage (int[] mRawDmg)
    {
        return new int[2];
    }
    public bool OnActionTry(SkillList.SkillType[] pSkillType)
    {
        return true;
    }
    public void OnAction()
    {
    }
    public Combatant[] OnRndStart()
    {
       return new Combatant[2];
    }
    public int[] OnTurn()
    {
        return new int[2]; 
    }
    public bool OnHeal()
    {
        return true; 
    }
    /// <summary>
    /// Maps a body position to the matching point on mTarget, so a target must be set first; any
    /// unlisted value falls back to the head.
    /// </summary>
    public Vector3 BonePoint(SkillList.ParticlePos pos)
    {
        Vector3 particlePos;
        switch (pos)
        {
            case SkillList.ParticlePos.head:
                particlePos = this.mTarget.GetHead();
                break;
            case SkillList.ParticlePos.middle:
                particlePos = this.mTarget.GetMiddle();
                break;
            case SkillList.ParticlePos.foot:
                particlePos = this.mTarget.GetFoot();
                break;
            case SkillList.ParticlePos.floor:
                particlePos = this.mTarget.GetFloor();
                break;
            case SkillList.ParticlePos.launcher:
                particlePos = this.mTarget.GetLauncher();
                break;
            case SkillList.ParticlePos.weapon:
                particlePos = this.mTarget.GetWeapon();
                break;
            default:
                particlePos = this.mTarget.GetHead();
                break;
        }
        return particlePos;
    }

}
