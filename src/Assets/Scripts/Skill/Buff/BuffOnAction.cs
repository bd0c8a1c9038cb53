/*
 * Runs a buff's per-action effects for the SkillBuff on the same GameObject. OnAction reads that
 * buff's target, source and round count, then applies damage over time, regeneration and a
 * final-round bomb in that order, spawning effects on the combatant hit. Damage travels as
 * three-int arrays where index 0 is physical and index 1 is magic. Scaling by ActualRound makes
 * effects grow with each round the buff has lasted, and the bomb ends the buff through RemoveBuff.
 */
using System.Collections;
using UnityEngine;
public class BuffOnAction : MonoBehaviour
{
/// <summary>
/// Percent of the inflicter's total intelligence dealt each action as damage over time; 0 or less
/// turns the DoT off.
/// </summary>
public float mDotPowerPercent = 0;
/// <summary>
/// Percent of the target's total endurance restored each action; 0 or less turns regeneration off.
/// </summary>
public float mRegPowerPercent = 0;
/// <summary>
/// Growth per elapsed round, used as factor = 1 + percent / 100 * ActualRound, so 10 at round 3
/// gives 1.3. The bomb always applies it; DoT and regeneration apply it only when their flags are
/// set.
/// </summary>
public float mPerDurationIncPercent = 0;
public bool mUseDurFactorForDot = false;
public bool mUseDurFactorForReg = false;
public float mBombPowerPercent = 0;
public ParticleSystem mBombParticle;
public sdFX mBombFX;
public bool mBlockMelee;
public bool mBlockRanged;
public bool mBlockMagic;

/// <summary>
/// Percent chance (0-100) that the DoT hits the inflicter instead of the target; when this is above
/// 0 the vampire branch is not reached.
/// </summary>
public int mShareDotChance = 0;
public bool mDotAsPhys = false;
public bool mVampireEffect = false;
public SkillList.ParticlePos mSpawnPoint;
/// <summary>
/// Sentinel that ParticleSpawnPoint returns for an unlisted spawn point; OnAction compares against
/// it to fall back to the head.
/// </summary>
Vector3 dudVector;
	// Use this for initialization
	void Start ()
	{
    	dudVector = new Vector3(100,100,100);
	}

    public int OnAction(CombatRound pRound)
    {
        Combatant target = this.GetComponent<SkillBuff>().GetTarget();
        Combatant inflicter = this.GetComponent<SkillBuff>().GetSource();
        int[] hurt = new int[3];
        // neener is the combatant the effect spawns on; it stays the target unless a shared DoT
        // lands on the inflicter.
        Combatant neener = target;
        if (mDotPowerPercent > 0)
        {
            
            float pActualRound = GetComponent<SkillBuff>().ActualRound;
            float perDurFactor = 1 + (mPerDurationIncPercent / 100.0f) * (float)pActualRound;
            float spourson;
            if (inflicter.equipment.WeaponSlot != null)
            {
                spourson = inflicter.equipment.WeaponSlot.Damage();
            }
            else
            {
                spourson = 1.0f;
            }
            
            int moodSuckage;
            if (mUseDurFactorForDot)
            {
                // Example: intelligence 40 at 50 percent with factor 1.3 gives (int)26.0 = 26,
                // while the branch without the factor gives 20. The cast truncates, so the
                // minimum-1 checks below keep a weak DoT from dealing nothing.
                moodSuckage = (int)((float)(perDurFactor) * inflicter.totalIntelligence() * (mDotPowerPercent / 100.0f));
            }
            else
            {
                moodSuckage = (int)((float)(inflicter.totalIntelligence()) * (mDotPowerPercent / 100.0f));
            }
            if (mDotAsPhys)
            {
                hurt[0] = moodSuckage;
                if (hurt[0] < 1)
                {
                    hurt[0] = 1;
                }
            }
            else
            {
                hurt[1] = moodSuckage;
                if (hurt[1] < 1)
                {
                    hurt[1] = 1;
                }
            }
            if (mShareDotChance > 0)
            {
                // Integer Range(0,100) yields 0-99, so a chance of 30 hits the inflicter on 30 of
                // 100 rolls, and 100 always does.
                int pCh = UnityEngine.Random.Range(0, 100);
                if (pCh < mShareDotChance)
                {
                    neener = inflicter;
                    inflicter.TakeBuffDamage(hurt, 0.4f);
                    inflicter.lastOuch = SkillList.SkillType.magic;
                    
                }
                else
                {
                    neener = target;
                    target.TakeBuffDamage(hurt, 0.4f);
                    target.lastOuch = SkillList.SkillType.magic;
                    
                    
                }
            }
            else
            {
                neener = target;
                target.TakeBuffDamage(hurt, 0.4f);
                target.lastOuch = SkillList.SkillType.magic;
                
                // The inflicter gains the DoT total (physical plus magic) as healing; if its
                // healing is denied, it takes that amount as absolute damage instead.
                if (mVampireEffect)
                {
                    Debug.Log("VAMPIRE DOT");
                    if (pRound.GetBimbo().IsFighterHealingDenied(inflicter) == true)
                    {
                        inflicter.TakeAbsoluteDamage(hurt, 0.4f);
                    }
                    else
                    {
                        inflicter.Heal(hurt[0] + hurt[1]);
                    }
                }
            }
        }

        if (this.GetComponent<SkillBuff>().mFX != null)
        {
            // mFX takes precedence over mParticle. A position equal to dudVector means mSpawnPoint
            // matched no case, so the effect spawns at the head instead.
            if (ParticleSpawnPoint(neener) != dudVector)
            {
                Instantiate(this.GetComponent<SkillBuff>().mFX, ParticleSpawnPoint(neener), this.GetComponent<SkillBuff>().mFX.transform.rotation);
            }
            else
            {
                Instantiate(this.GetComponent<SkillBuff>().mFX, neener.GetHead(), this.GetComponent<SkillBuff>().mFX.transform.rotation);
            }
        }
        else if (this.GetComponent<SkillBuff>().mParticle != null)
        {

            if (ParticleSpawnPoint(neener) != dudVector)
            {
                Instantiate(this.GetComponent<SkillBuff>().mParticle, ParticleSpawnPoint(neener), this.GetComponent<SkillBuff>().mParticle.transform.rotation);
            }
            else
            {
                Instantiate(this.GetComponent<SkillBuff>().mParticle, neener.GetHead(), this.GetComponent<SkillBuff>().mParticle.transform.rotation);
            }
        }

        if (mRegPowerPercent > 0)
        {
            float hlPercent = mRegPowerPercent;
            
            float end = (float)target.totalEndurance();
            float healAmount = 0.0f;
            float pActualRound = GetComponent<SkillBuff>().ActualRound;
            float perDurFactor = 1 + (mPerDurationIncPercent / 100.0f) * (float)pActualRound;
            if (mUseDurFactorForReg)
            {
                // Example: endurance 80 at 25 percent gives 20; with factor 1.3 it gives 26.
                healAmount = (float)end * perDurFactor * (hlPercent / 100.0f);
            }
            else
            {
                healAmount = (float)end * (hlPercent / 100.0f);
            }
            
            Debug.Log("REGENERATION BUFF");
            // With healing denied, the amount becomes magic damage with index 2 set to 1, which
            // BuffOnRecDmg counts as already past defense. RoundToInt applies here while Heal
            // below truncates, so 20.6 means 21 damage but 20 healing.
            if (pRound.GetBimbo().IsFighterHealingDenied(target) == true)
            {
                int[] hlArray = new int[3];
                hlArray[0] = 0;
                hlArray[1] = Mathf.RoundToInt(healAmount);
                hlArray[2] = 1;
                target.TakeAbsoluteDamage(hlArray, 0.4f);
            }
            else
            {
                target.Heal((int)healAmount);
            }
            
        }
        // The bomb fires only on the call where mActualRound equals mDuration - 1, for example
        // round 3 of a buff with duration 4.
        if ((mBombPowerPercent > 0) && (this.GetComponent<SkillBuff>().mDuration - 1 == this.GetComponent<SkillBuff>().mActualRound))
        {
            int[] targetDamage = new int[3];
            
            int pActualRound = this.GetComponent<SkillBuff>().ActualRound;
            float perDurFactor = 1 + (mPerDurationIncPercent / 100.0f) * (float)pActualRound;
            // Magic only: 200 percent of intelligence 40 at factor 1.3 gives 104.
            targetDamage[1] = (int)((mBombPowerPercent / 100.0f) * (float)(inflicter.totalIntelligence()) * perDurFactor);

            if (mBombFX != null)
            {
                Instantiate((sdFX)mBombFX, ParticleSpawnPoint(target), mBombFX.transform.rotation);
            }
            if (mBombParticle != null)
            {
                Instantiate(mBombParticle, ParticleSpawnPoint(target), mBombParticle.transform.rotation);
            }
            target.TakeDamage(targetDamage, 0.4f);
            pRound.GetBimbo().RemoveBuff(target, this.GetComponent<SkillBuff>());
        }

        if ((mBlockMelee) && (this.GetComponent<SkillBuff>().GetTarget().SkillSet[pRound.GetTurn()].mSkillType[0] == SkillList.SkillType.melee))
        {
        }
        if ((mBlockRanged) && (this.GetComponent<SkillBuff>().GetTarget().SkillSet[pRound.GetTurn()].mSkillType[0] == SkillList.SkillType.ranged))
        {
        }
        if ((mBlockMagic) && (this.GetComponent<SkillBuff>().GetTarget().SkillSet[pRound.GetTurn()].mSkillType[0] == SkillList.SkillType.magic))
        {
        }
        return 1;
    }
    /// <summary>
    /// Maps mSpawnPoint to the matching body point of the given combatant; any other value yields
    /// (100,100,100), the value held in dudVector.
    /// </summary>
    Vector3 ParticleSpawnPoint(Combatant target)
    {
        Vector3 pp;
        switch (mSpawnPoint)
        {
            case SkillList.ParticlePos.head:
                pp = target.GetHead();
                break;
            case SkillList.ParticlePos.middle:
                pp = target.GetMiddle();
                break;
            case SkillList.ParticlePos.foot:
                pp = target.GetFoot();
                break;
            case SkillList.ParticlePos.floor:
                pp = target.GetFloor();
                break;
            case SkillList.ParticlePos.launcher:
                pp = target.GetLauncher();
                break;
            case SkillList.ParticlePos.weapon:
                pp = target.GetWeapon();
                break;
            default:
                pp = new Vector3(100,100,100);
                break;
        }
        return pp;
    }
    /// <summary>
    /// Coroutine: waits delay seconds, then shows the interrupted floater on the buff's target.
    /// </summary>
    IEnumerator DelayRestrained(float delay, CombatRound pRound)
    {
        yield return new WaitForSeconds(delay);
        this.GetComponent<SkillBuff>().GetTarget().DoInterruptedFloater();
    }
}
