// Stand-in for the Steam leaderboard link: scores are logged and the best one per board is kept here.
using System.Collections.Generic;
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
		public static readonly Dictionary<string, int> bestScores = new Dictionary<string, int>();

		public static void UploadScore(int score, string board)
		{
			Debug.Log("SteamLink: score " + score + " uploaded to leaderboard " + board);
			int best;
			if (!bestScores.TryGetValue(board, out best) || score > best) bestScores[board] = score;
		}
	}
}
