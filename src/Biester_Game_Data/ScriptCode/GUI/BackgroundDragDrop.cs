/*
 * Forwards drops and clicks to a UISkillSlot and shows this object's children while it is pressed;
 * release or drag end hides them.
 */
using System.Collections.Generic;
using UnityEngine;

public class BackgroundDragDrop : MonoBehaviour
{
	/// <summary>
	/// Static, so releasing one instance also hides children shown by any other instance.
	/// </summary>
	private static List<GameObject> bg = new List<GameObject>();
    public UISkillSlot parent;

    private void OnDrop(GameObject obj)
    {
        parent.OnDrop(obj);
    }

	private void OnPress(bool pressed)
	{
		if (pressed)
		{
			foreach (Transform go in base.transform)
			{
				go.gameObject.SetActive(true);
				bg.Add(go.gameObject);
			}
		}
		else
		{
			foreach (GameObject obj in bg)
			{
				obj.SetActive(false);
			}
		}
	}

	private void OnDragEnd()
	{
		foreach (GameObject obj2 in BackgroundDragDrop.bg)
		{
			obj2.SetActive(false);
		}
	}

    private void OnClick()
    {
        parent.OnClick();
    }
}
