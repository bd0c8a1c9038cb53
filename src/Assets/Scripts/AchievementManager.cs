using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class AchievementManager : MonoBehaviour
{
	// the achievements of the game, as the "AchievementManager" prefab holds them
	public Achievement[] achievements = new Achievement[0];

	private static AchievementManager instance;

	// progress and the achievements already given, of the loaded profile
	private Dictionary<string, int> progress = new Dictionary<string, int>();
	private List<string> given = new List<string>();

	public static AchievementManager Instance()
	{
		return instance;
	}

	private void Awake()
	{
		instance = this;
	}

	private int Progress(string pId)
	{
		int value;
		progress.TryGetValue(pId, out value);
		return value;
	}

	// the furthest first, accomplished ones on top
	public List<Achievement> GetSortedList()
	{
		return achievements.OrderByDescending(a => System.Math.Min(1f, (float)Progress(a.id) / a.maxValue)).ToList();
	}

	public List<string> GetIdList()
	{
		return achievements.Select(a => a.id).ToList();
	}

	public int GetAchievementNumber(string pId)
	{
		return System.Array.FindIndex(achievements, a => a.id == pId);
	}

	// reached its maximum, but not given to the player yet
	public bool IsAchievementRecentlyAchieved(string pId)
	{
		return Progress(pId) >= achievements[GetAchievementNumber(pId)].maxValue && !given.Contains(pId);
	}

	public void GivePlayerAchievement(string pId)
	{
		given.Add(pId);
	}

	// pAbsolute -1: count up by pAdd; else the counter is at least pAbsolute (a streak, a number of skills)
	public void IncrementAchievement(string pId, int pAdd, int pAbsolute)
	{
		if (pAbsolute == -1)
		{
			progress[pId] = Progress(pId) + pAdd;
		}
		else
		{
			progress[pId] = System.Math.Max(Progress(pId), pAbsolute);
		}
	}

	private string Key(string pId)
	{
		return "Profile" + GameManager.Profile + "Achievement" + pId;
	}

	public void SaveAchievements()
	{
		foreach (Achievement a in achievements)
		{
			PlayerPrefs.SetInt(Key(a.id), Progress(a.id));
			if (given.Contains(a.id))
			{
				PlayerPrefs.SetInt(Key(a.id) + "Given", 1);
			}
		}
	}

	public void LoadAchievements()
	{
		progress.Clear();
		given.Clear();
		foreach (Achievement a in achievements)
		{
			progress[a.id] = PlayerPrefs.GetInt(Key(a.id));
			if (PlayerPrefs.HasKey(Key(a.id) + "Given"))
			{
				given.Add(a.id);
			}
		}
	}

	public void ClearAchievements()
	{
		progress.Clear();
		given.Clear();
		foreach (Achievement a in achievements)
		{
			PlayerPrefs.DeleteKey(Key(a.id));
			PlayerPrefs.DeleteKey(Key(a.id) + "Given");
		}
	}
}
