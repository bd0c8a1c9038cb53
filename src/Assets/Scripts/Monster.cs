/*
 * Sets up a monster combatant and scales it by level. Awake attaches MonsterLoca and localizes the
 * name. AdjustByLevel and MakeElite recompute hit points, refill HPNow and may switch to
 * eliteSkillSet.
 */
using UnityEngine;

public class Monster : Combatant {

    public SkillMin[] eliteSkillSet;
    public bool elite;

	protected void Awake(){
        CombatantAwake();
        gameObject.AddComponent("MonsterLoca");
        // The game object gets the name as it was before Loca replaces it.
        gameObject.name=name;
        name= GetComponent<MonsterLoca>().Loca(name);

	}
	void Start () 
    {
        eFloor = LoadManager.Instance.MonsterFloor;
        
        

	}
	public void AdjustByLevel(int newLevel)
    {
		level=newLevel;
		AdjustByLevel();
        if(elite)
            EliteHP();
        else
            DetermineHitPoints();
        if(equipment.weaponSlot!=null)
            equipment.weaponSlot.SetDamageRange(level);
        // A non-elite monster above level 30 also gets the elite skills when eliteSkillSet is
        // non-empty.
        if(!elite)
            if(level>30)
                if(eliteSkillSet.Length>0)
                    SkillSet=eliteSkillSet;
	}
    public void MakeElite()
    {
        elite = true;
        EliteHP();
        if(eliteSkillSet.Length > 0)
            SkillSet=eliteSkillSet;
    }
    private void DetermineHitPoints()
    {
        Debug.Log("Monster Hitpoints adjusted to Normal!");
        hitPoints=totalEndurance() * (1+ GetLevelFactor());
        HPNow=hitPoints;
    }
    private void EliteHP()
    {
        Debug.Log("Monster Hitpoints adjusted to Elite!");
        // The elite multiplier starts at 2 instead of 1. With endurance 10 and a factor of 0.5,
        // that gives 25 hit points instead of 15.
        hitPoints=totalEndurance()*(2 + GetLevelFactor());
        HPNow=hitPoints;
    }
    public virtual void LikeABoss()
    {
        
    }
}
