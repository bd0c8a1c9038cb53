/*
 * Once started, it checks for Google Play expansion files and asks GooglePlayDownloader to fetch
 * them when either the main or the patch OBB path is missing. Then it waits two seconds and loads
 * the PreLoad1 scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class OBBDownloader : MonoBehaviour {

	bool obbFail;
	void Start () 
	{
		StartCoroutine(DoStuff());
	}

	IEnumerator DoStuff() 
	{
		yield return StartCoroutine(DownloadOBB());
		yield return StartCoroutine(LoadNextScene());
		yield return null;
	}

	IEnumerator DownloadOBB()
	{
		string expPath = GooglePlayDownloader.GetExpansionFilePath();
		// A null expansion path skips the fetch entirely, and the scene load still follows.
		if(expPath != null)
		{
			string mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
			string patchPath = GooglePlayDownloader.GetPatchOBBPath(expPath);
			
			if(mainPath == null || patchPath == null)
			{
				GooglePlayDownloader.FetchOBB();
				
			}
		}
		yield return null;
	}
	IEnumerator LoadNextScene()
	{
		yield return new WaitForSeconds(2);
		Application.LoadLevel ("PreLoad1");
		yield return null;
	}
}
