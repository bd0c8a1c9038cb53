/*
 * Sets a label to the localized form of a given string, using a GUILoca found or added at Start.
 * Calls made before Start leave the label unchanged.
 */
using UnityEngine;

public class ChangeText : MonoBehaviour
{
	private GUILoca loca;

	public UILabel mText;

	private void Start()
	{
		if ((bool)GetComponent<GUILoca>())
		{
			loca = GetComponent<GUILoca>();
		}
		else
		{
			loca = base.gameObject.AddComponent<GUILoca>();
		}
	}

	public void ChangeLabel(string pText)
	{
		if (loca != null)
		{
			string text = loca.Loca(pText);
			mText.text = text;
		}
	}
}
