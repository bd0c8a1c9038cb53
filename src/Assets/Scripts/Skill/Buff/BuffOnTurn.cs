/*
 * Applies a per-turn effect from the SkillBuff on the same GameObject. OnTurnEffect computes
 * damage from the buff target's intelligence and rolls whether it lands on the buff's source or
 * its target. It spawns the effect on whichever is hit, then can heal the buffed combatant by the
 * health store of a BuffOnRecDmg on the same GameObject.
 */
using UnityEngine;

public class BuffOnTurn : MonoBehaviour {
/// <summary>
/// Percent chance (0-100) that the damage hits the buff's source instead of its target.
/// </summary>
public int mHitSourceChance = 0;

public int mDamagePerCent = 0;
public bool mAsPhysDamage = false;
public bool mReturnHealthStorage = true;

public ParticleSystem mParticle;
public sdFX mFX;
public SkillList.ParticlePos mParticleSource;
    public float mDelay;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void OnTurnEffect(Combatant pBuffed)
	{
		int rand = UnityEngine.Random.Range(0,100);
        int[] hurt;
        if (mAsPhysDamage)
        {
            // Uses integer math on the target's intelligence even when the source is hit: 45 * 30
            // / 100 = 13.
            hurt = new int[]{GetComponent<SkillBuff>().GetTarget().totalIntelligence() * mDamagePerCent / 100, 0, 0};
        }
        else
        {
            hurt = new int[]{0, GetComponent<SkillBuff>().GetTarget().totalIntelligence() * mDamagePerCent / 100, 0};
        }
        if (rand < mHitSourceChance)
        {
            if (mFX != null)
            {
                Instantiate(this.mFX, ParticleSpawnPoint(GetComponent<SkillBuff>().GetSource()), Quaternion.identity);
            }
            if (mParticle != null)
            {
                Instantiate(this.mParticle, ParticleSpawnPoint(GetComponent<SkillBuff>().GetSource()), Quaternion.identity);
            }
            // The source takes the damage through TakeBuffDamage and the target through
            // TakeDamage, both with 0 delay.
            GetComponent<SkillBuff>().GetSource().TakeBuffDamage(hurt, 0f);
        }
        else
        {
            if (mFX != null)
            {
                Instantiate(this.mFX, ParticleSpawnPoint(GetComponent<SkillBuff>().GetTarget()), Quaternion.identity);
            }
            if (mParticle != null)
            {
                Instantiate(this.mParticle, ParticleSpawnPoint(GetComponent<SkillBuff>().GetTarget()), Quaternion.identity);
            }
            GetComponent<SkillBuff>().GetTarget().TakeDamage(hurt, 0f);
        }
        
        
        
        // Needs a BuffOnRecDmg on this GameObject; its current HealthStorage is given to pBuffed
        // as healing.
        if (mReturnHealthStorage)
        {
            int health = GetComponent<BuffOnRecDmg>().HealthStorage;
            pBuffed.Heal(health);
        }
	}
    Vector3 ParticleSpawnPoint(Combatant target)
    {
        Vector3 pp;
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
                pp = new Vector3(100,100,100);
                break;
        }
        return pp;
    }
}
