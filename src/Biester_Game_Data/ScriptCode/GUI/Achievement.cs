/// <summary>
/// Serializable data for one achievement: its id, target value, texts and rewards.
/// </summary>
[System.Serializable]
public class Achievement
{
	public string id;
	public int maxValue;
	public AchievementLoca.LocaEntries title;
	public AchievementLoca.LocaEntries descr;
	public int giveXP;
	public int giveGold;
	public int giveDiamond;
}
