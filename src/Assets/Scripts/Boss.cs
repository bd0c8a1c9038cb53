using UnityEngine;

public class Boss : Monster
{
	// Use this for initialization
	void Start()
	{
		eFloor = LoadManager.Instance.MonsterFloor;
	}

    public static int HPFACTOR = 3;

    override public void LikeABoss()
    {
        Debug.Log("LIKE A BOSS IS CALLED");
        AdjustByLevel();
        hitPoints = HPFACTOR * totalEndurance();
        hitPoints = totalHitPoints();
        HPNow = hitPoints;
    }


    // Update is called once per frame
    void Update()
    {
    }
}
