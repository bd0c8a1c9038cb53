/*
 * Intercepts damage aimed at a combatant that carries a SkillBuff on the same GameObject, and can
 * change, return, reflect, counter or block that damage. OnRecDmg receives the raw damage array,
 * where index 0 is physical, index 1 is magic and index 2 is a mode flag. It runs every enabled
 * effect in a fixed order, edits the array in place and returns it. Counters are scheduled through
 * the DoCounterAni coroutine. The sibling SkillBuff supplies the source, target and particle, and
 * a localized green floater appears whenever an effect marks the hit as combat.
 */
using UnityEngine;
using System.Collections;

public class BuffOnRecDmg : MonoBehaviour {
	
	public bool mBlockPhys = false;
	public bool mBlockMagic = false;
	/// <summary>
	/// Recomputed on each call from the buff target's current HP and the incoming damage, so no
	/// value carries over between hits.
	/// </summary>
	int mShieldAmount = 0;
	public int mReturnMagicDmgPercent = 0;
	int mStoredDamage = 0;
	public int mReturnPhysDmgPercent = 0;
    public int mLifeShieldPercent = 0;
    public int mPhyDmgRedPercent = 0;
	
    public bool mMeleeCounter = false;
    public bool mMagicCounter = false;
    public bool mRangedCounter = false;

    /// <summary>
    /// Pool drained by the mHealthPercent branch of OnRecDmg and set from outside through
    /// HealthStorage; once it reaches zero or below, the buff is removed.
    /// </summary>
    int mHealthStorage;

    public Projectile counterProjectile;

    public bool mReflectMeleeDamage = false;
    public bool mReflectRangedDamage = false;
    public bool mReflectMagicDamage = false;
    public bool mReflectAsMagic = false;
    public bool mReflectDebuffs = false;
    public int mReflectPercent = 0;
    public float mDelayAfterReflect;
    public ParticleSystem mParticleOnReflect;
    public sdFX mFXOnReflect;
    public SkillList.ParticlePos mParticleSource;
    public string mFloaterOnRecDmg;
    public bool mParticleOnSelf;

    public int mHealthPercent = 0;
    public sdFX mFXOnCounter;
    public bool mStayActive = true;
    sdFX mActiveFX;
    
    public int HealthStorage
    {
        get
        {
            return mHealthStorage;
        }
        set
        {
            mHealthStorage = value;
        }
    }
	
	/// <summary>
	/// The steps run in order, and that order matters. Physical reduction runs before the physical
	/// return and the reflections, so both use the reduced value. Blocking runs last, so the return
	/// and the reflections still see unblocked amounts. Example: 100 physical with
	/// mPhyDmgRedPercent 30 becomes 70, and mReturnPhysDmgPercent 20 then returns 14.
	/// </summary>
	public int[] OnRecDmg(SkillList.SkillType type, int[] pRawDmg, Combatant pReceiver, Combatant pAttacker, CombatRound pRound)
    {
        bool didCombat = false;
        if (mLifeShieldPercent > 0)
        {
            // Integer math truncates, so HPNow 200 at 25 percent gives 50; minus 30 physical and
            // 10 magic leaves 10.
            mShieldAmount = (this.GetComponent<SkillBuff>().GetTarget().HPNow * mLifeShieldPercent) / 100;
            mShieldAmount = mShieldAmount - pRawDmg[0];
            mShieldAmount = mShieldAmount - pRawDmg[1];
            if (mShieldAmount <= 0)
            {
            }
        }
        if (mHealthPercent > 0)
        {
            int[] hurt = new int[3];
            // With flag 0, defense and resistance are subtracted here. With flag 1, hurt becomes
            // the caller's own array, so the clamping below writes into pRawDmg. Any other flag
            // leaves hurt all zeros and stores nothing.
            if (pRawDmg[2] == 0)
            {
                hurt[0] = pRawDmg[0] - pReceiver.totalDefense();
                hurt[1] = pRawDmg[1] - pReceiver.totalResistance();
            }
            else if (pRawDmg[2] == 1)
            {
                hurt = pRawDmg;
            }
            if (hurt[0] < 0) 
            {
                hurt[0] = 0;
            }
            if (hurt[1] < 0) 
            {
                hurt[1] = 0;
            }
            // Example: physical 50 against defense 20 gives 30; magic 10 against resistance 15
            // clamps to 0; the storage drops by 30.
            int dmgStored = hurt[0] + hurt[1];
            this.mHealthStorage = this.mHealthStorage - dmgStored;
            Debug.Log(pReceiver.name + "'s KLON GOT DAMAGE: " + dmgStored + " it mow has " + this.mHealthStorage + " left");
        }
        
        if (mReturnMagicDmgPercent > 0)
        {
            if (pReceiver != null)
            {
                // The amount comes from the buff target's intelligence, not from the incoming
                // damage. Intelligence 45 at 20 percent gives 9, applied with no delay.
                pReceiver.TakeDamage(new int[] { 0, GetComponent<SkillBuff>().GetTarget().totalIntelligence() * mReturnMagicDmgPercent / 100, 0 }, 0);
            }
        }
        if (mPhyDmgRedPercent > 0)
        {
            // Truncates toward zero, so 101 physical at 30 percent becomes 70; a percentage of 100
            // removes all physical damage.
            pRawDmg[0] = (pRawDmg[0] * (100 - mPhyDmgRedPercent)) / 100;
        }
        
        if (mReturnPhysDmgPercent > 0)
        {
            if (pReceiver != null)
            {
                pReceiver.TakeDamage(new int[] { pRawDmg[0] * mReturnPhysDmgPercent / 100, 0, 0 }, 0);
                // Adds the already reduced physical amount plus the magic amount each time this
                // branch runs.
                mStoredDamage = mStoredDamage + pRawDmg[0] + pRawDmg[1];
            }
        }

        if (mMeleeCounter || mMagicCounter || mRangedCounter)
        {
            // A counter fires only when the incoming skill type matches an enabled flag. It waits
            // for the mFXDelay of the attacker's skill at the round's current turn index, so the
            // counter lands after the attack's effect.
            if ((mMeleeCounter && type == SkillList.SkillType.melee) || (mMagicCounter && type == SkillList.SkillType.magic) || (mRangedCounter && type == SkillList.SkillType.ranged))
            {
                didCombat = true;
                Combatant pNeener = GetComponent<SkillBuff>().mSource;
                StartCoroutine(DoCounterAni(pAttacker.SkillSet[pRound.GetTurn()].mFXDelay, pNeener, pAttacker));

                
            }
        }
        if (this.mReflectMeleeDamage && this.mReflectPercent > 0 && pReceiver != null && type == SkillList.SkillType.melee)
        {
            Debug.Log(this.name + " is reflecting an incoming melee attack");
            int[] temp;
            // The percentage is applied in float and then truncated: 70 at 25 percent is 17.5,
            // which becomes 17. mReflectAsMagic chooses whether the reflected amount goes into the
            // magic slot or the physical slot.
            if (mReflectAsMagic)
            {
                temp = new int[] { 0, (int)(pRawDmg[0] * (float)mReflectPercent / 100.0f), 0 };
            }
            else
            {
                temp = new int[] { (int)(pRawDmg[0] * (float)mReflectPercent / 100.0f), 0, 0 };
            }
            
            pAttacker.TakeDamage(temp, this.mDelayAfterReflect);
            if (mFXOnReflect != null)
            {
                Instantiate(mFXOnReflect, ParticleSpawnPoint(pAttacker), Quaternion.identity);
            }
            if (mParticleOnReflect != null)
            {
                Instantiate(mParticleOnReflect, ParticleSpawnPoint(pAttacker), Quaternion.identity);
            }
            didCombat = true;
        }
        if (this.mReflectRangedDamage && this.mReflectPercent > 0 && pReceiver != null && type == SkillList.SkillType.ranged)
        {
            Debug.Log(this.name + " is reflecting an incoming ranged attack");
            // Unlike the melee branch, ranged and magic reflection first have the round call
            // MimicOpponent with the buff source.
            pRound.MimicOpponent((Combatant)GetComponent<SkillBuff>().mSource, false);
            int[] temp;
            if (mReflectAsMagic)
            {
                temp = new int[] { 0, (int)(pRawDmg[0] * (float)mReflectPercent / 100.0f), 0 };
            }
            else
            {
                temp = new int[] { (int)(pRawDmg[0] * (float)mReflectPercent / 100.0f), 0, 0 };
            }

            pAttacker.TakeDamage(temp, this.mDelayAfterReflect);
            if (mFXOnReflect != null)
            {
                Instantiate(mFXOnReflect, ParticleSpawnPoint(pAttacker), Quaternion.identity);
            }
            if (mParticleOnReflect != null)
            {
                Instantiate(mParticleOnReflect, ParticleSpawnPoint(pAttacker), Quaternion.identity);
            }
            didCombat = true;
        }
        if (this.mReflectMagicDamage && this.mReflectPercent > 0 && pReceiver != null && type == SkillList.SkillType.magic)
        {
            Debug.Log(this.name + " is reflecting an incoming magic attack");
            pRound.MimicOpponent((Combatant)GetComponent<SkillBuff>().mSource, false);
            int[] temp;
            if (mReflectAsMagic)
            {
                // Magic reflection scales the incoming magic slot, whereas melee and ranged
                // reflection scale the physical slot.
                temp = new int[] { 0, (int)(pRawDmg[1] * (float)mReflectPercent / 100.0f), 0 };
            }
            else
            {
                temp = new int[] { (int)(pRawDmg[1] * (float)mReflectPercent / 100.0f), 0, 0 };
            }

            pAttacker.TakeDamage(temp, this.mDelayAfterReflect);
            if (mFXOnReflect != null)
            {
                Instantiate(mFXOnReflect, ParticleSpawnPoint(pAttacker), Quaternion.identity);
            }
            if (mParticleOnReflect != null)
            {
                Instantiate(mParticleOnReflect, ParticleSpawnPoint(pAttacker), Quaternion.identity);
            }
            didCombat = true;
        }

        // Spawns the reflect visuals on the receiver on every call, whether or not anything was
        // reflected.
        if (mParticleOnSelf)
        {
            if (mFXOnReflect != null)
            {
                Instantiate(mFXOnReflect, ParticleSpawnPoint(pReceiver), Quaternion.identity);
            }
            if (mParticleOnReflect != null)
            {
                Instantiate(mParticleOnReflect, ParticleSpawnPoint(pReceiver), Quaternion.identity);
            }
        }
        
        // Runs after reflections and counters were started, so the hit that empties the storage
        // still triggers them.
        if ((mHealthPercent > 0) && (mHealthStorage <= 0))
        {
            pReceiver.round.GetBimbo().RemoveBuff(pReceiver, GetComponent<SkillBuff>());
        }
        
        // Blocking counts as combat only when there was positive damage to zero out, so a zero hit
        // shows no floater.
        if (mBlockPhys)
        {
            if (pRawDmg[0] > 0)
            {
                pRawDmg[0] = 0;
                didCombat = true;
            }
        }
        if (mBlockMagic)
        {
            if (pRawDmg[1] > 0)
            {
                pRawDmg[1] = 0;
                didCombat = true;
            }
        }
        if ((didCombat) && (this.mFloaterOnRecDmg != null))
        {
            // BuffLoca is added the first time it is needed and reused after that.
            if (!this.GetComponent<BuffLoca>())
            {
                this.gameObject.AddComponent<BuffLoca>();
            }
            string theString = this.GetComponent<BuffLoca>().Loca(mFloaterOnRecDmg);
            DoAStringFloater(theString);
        }
        return pRawDmg;
    }

    /// <summary>
    /// Waits the given delay, then plays "Konter" on animation layer 1. If the countering combatant
    /// is alive and mStayActive is false, its idle animation is queued after the counter. Damage
    /// from DealDiscreetDamage with autoHit goes to the attacker at once.
    /// </summary>
    IEnumerator DoCounterAni(float delay, Combatant neener, Combatant pAttacker)
    {
        yield return new WaitForSeconds(delay);
        neener.animation["Konter"].layer = 1;
        Debug.Log(neener.name+" is doing counter animation");
        neener.animation.Play("Konter");
        if ((neener.HPNow > 0) && (mStayActive == false))
        {
            neener.resetIdle();
            neener.animation.PlayQueued(neener.idleNow.name, QueueMode.CompleteOthers);
        }
        int[] ouch = neener.DealDiscreetDamage(neener.autoHit);
        pAttacker.TakeDamage(ouch, 0.0f);
        if (mFXOnCounter != null)
        {
            mActiveFX = Instantiate(mFXOnCounter, ParticleSpawnPoint(pAttacker), Quaternion.identity) as sdFX;
            // Parenting the effect to the attacker's bone makes it follow that bone instead of
            // staying at its spawn point.
            mActiveFX.transform.parent = BonePoint(pAttacker);
        }
        if (GetComponent<SkillBuff>().mParticle != null)
        {
            Instantiate(GetComponent<SkillBuff>().mParticle, ParticleSpawnPoint(neener), Quaternion.identity);
        }
        if (counterProjectile != null)
        {
            FireProjectile();
        }
    }

    void FireProjectile()
    {
        // The projectile starts at the buff source's head and is aimed at the buff target.
        Projectile theProjectile = Instantiate(counterProjectile, GetComponent<SkillBuff>().GetSource().GetHead(), Quaternion.identity) as Projectile;
        Combatant targ = GetComponent<SkillBuff>().GetTarget();
        theProjectile.SetTarget(targ);

    }
    Vector3 ParticleSpawnPoint(Combatant target)
    {
        Vector3 pp;
        // Maps mParticleSource to a world position on the given combatant.
        switch (mParticleSource)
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
                // Any enum value not listed falls back to the fixed world point (100, 100, 100).
                pp = new Vector3(100, 100, 100);
                break;
        }
        return pp;
    }
    public Transform BonePoint(Combatant target)
    {
        Transform pp;
        // Same mapping as ParticleSpawnPoint, but returns the bone Transform; unlisted values fall
        // back to the head bone.
        switch (mParticleSource)
        {
            case SkillList.ParticlePos.head:
                pp = target.eHead;
                break;
            case SkillList.ParticlePos.middle:
                pp = target.eMiddle;
                break;
            case SkillList.ParticlePos.foot:
                pp = target.eFoot;
                break;
            case SkillList.ParticlePos.floor:
                pp = target.eFloor;
                break;
            case SkillList.ParticlePos.launcher:
                pp = target.eLaunch;
                break;
            case SkillList.ParticlePos.weapon:
                pp = target.eWeapon;
                break;
            default:
                pp = target.eHead;
                break;
        }
        return pp;
    }
    private void DoAStringFloater(string pString)
    {
        // Nothing appears if the buff has no target. Otherwise the floater uses the target's x, a
        // fixed height of 1.2 and the target's z plus 0.2.
        if (GetComponent<SkillBuff>().mTarget != null)
        {
            Vector3 pos;
            pos.x = GetComponent<SkillBuff>().mTarget.transform.position.x;
            pos.y = 1.2f;
            pos.z = GetComponent<SkillBuff>().mTarget.transform.position.z + 0.2f;
            // The prefab is loaded from Resources by the name "FloatingNumber" on every call.
            FloatingNumber floater = (FloatingNumber)Instantiate(Resources.Load("FloatingNumber", typeof(FloatingNumber)), pos, Quaternion.identity);
            floater.SetValue(pString);
            floater.SetColor(Color.green);
        }
    }
}
