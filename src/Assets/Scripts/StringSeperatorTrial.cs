/*
 * On every GUI pass it splits the inspector string on "/" and shows each part as a label in a 200
 * by 400 box.
 */
using UnityEngine;

public class StringSeperatorTrial : MonoBehaviour 
{
	[SerializeField]
	private string input;
	
	void OnGUI()
	{
		// StringSplitOptions.None keeps empty parts, so "a//b" shows an empty middle label.
		string[] parts = input.Split(new string[]{"/"}, System.StringSplitOptions.None);
		GUILayout.BeginArea(new Rect(0,0,200,400));
		GUILayout.BeginVertical("box");
			for (int i = 0; i < parts.Length; i++) 
			{
				GUILayout.Label(parts[i]);;
			}
		GUILayout.EndVertical();
		GUILayout.EndArea();
	}
}
