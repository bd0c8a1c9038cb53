/*
 * Shows a version string, assembled from static build numbers, on the attached label at wake.
 */
using UnityEngine;

public class versionlabel : MonoBehaviour {
	void Awake ()
	{
		GetComponent<UILabel>().text=Version.GetVersion(); 
	}
}

public static class Version
{
	public static int mainbuild = 1;
	public static int subbuild;
	public static int buildversion = 1;
	
	public static string GetVersion()
	{
		// Defaults 1, 0, 1 format as "Version 1.0.01"; the last number pads to two digits.
		return string.Format("Version {0:0}.{1:0}.{2:00}",
			mainbuild,subbuild,buildversion);
	}
}
