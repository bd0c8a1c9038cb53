// Stand-in for the Google Play OBB downloader plug-in: the expansion folder is a local folder, a download is only logged and counted.
using System;
using System.IO;
using UnityEngine;

public static class GooglePlayDownloader
{
	public static int fetchRequests;

	// the folder holding the expansion files: env var OBB_EXPANSION_PATH, else "obb" under the current directory
	public static string GetExpansionFilePath()
	{
		string path = Environment.GetEnvironmentVariable("OBB_EXPANSION_PATH");
		return string.IsNullOrEmpty(path) ? Path.Combine(Directory.GetCurrentDirectory(), "obb") : path;
	}

	public static string GetMainOBBPath(string expPath)
	{
		return FindOBB(expPath, "main.*.obb");
	}

	public static string GetPatchOBBPath(string expPath)
	{
		return FindOBB(expPath, "patch.*.obb");
	}

	public static void FetchOBB()
	{
		fetchRequests++;
		Debug.Log("GooglePlayDownloader: download of the expansion files requested (" + GetExpansionFilePath() + ")");
	}

	static string FindOBB(string expPath, string pattern)
	{
		if (expPath == null || !Directory.Exists(expPath)) return null;
		string[] files = Directory.GetFiles(expPath, pattern);
		return files.Length > 0 ? files[0] : null;
	}
}
