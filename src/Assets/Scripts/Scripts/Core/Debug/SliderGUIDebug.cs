/*
 * In Start, relabels a "16:9" guiAspectRatio to match the 0.97 and 1.05 AspectRatio factors; any
 * other label or factor leaves it as set.
 */
using UnityEngine;

public class SliderGUIDebug : MonoBehaviour {
	[SerializeField]
	private string guiName;
	[SerializeField]
	private string guiAspectRatio;
	private void Start () {
		if(guiAspectRatio == "16:9" && PlayerPrefs.GetFloat("AspectRatio") == 0.97F)
			guiAspectRatio = "16:9.375";
		else if(guiAspectRatio == "16:9" && PlayerPrefs.GetFloat("AspectRatio") == 1.05F)
			guiAspectRatio = "16.695:9";
	}
}
