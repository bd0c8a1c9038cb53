// Stand-in for the Steam leaderboard link: scores are logged.
using UnityEngine;

public class SteamLink : MonoBehaviour
{
	public static SteamLink Instance { get; private set; }

	void Awake()
	{
		Instance = this;
	}

	void OnDestroy()
	{
		if (Instance == this) Instance = null;
	}

	public static class LeaderBoard
	{
		public static void UploadScore(int score, string board)
		{
			Debug.Log("SteamLink: score " + score + " uploaded to leaderboard " + board);
		}
	}
}
