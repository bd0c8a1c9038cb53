/*
 * At start, attaches a GUILoca and passes the child label's text through it. Clicking asks the
 * PopupActivator on the same object, if there is one, to activate its target.
 */
using UnityEngine;

public class ButtonNewProfile : MonoBehaviour
{
	private void Start()
	{
		base.gameObject.AddComponent<GUILoca>();
		if ((bool)GetComponentInChildren<UILabel>())
		{
			UILabel componentInChildren = GetComponentInChildren<UILabel>();
			componentInChildren.text = GetComponent<GUILoca>().Loca(componentInChildren.text);
		}
	}

	private void OnClick()
	{
		if ((bool)GetComponent<PopupActivator>())
		{
			GetComponent<PopupActivator>().ActivateTarget();
		}
	}
}
