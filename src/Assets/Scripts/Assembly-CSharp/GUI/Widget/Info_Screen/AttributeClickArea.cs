/*
 * Opens the tooltip for this attribute on click or after 0.7 seconds of hover, and fades it out
 * when hover ends.
 */
using System.Collections;
using UnityEngine;

public class AttributeClickArea : MonoBehaviour
{
	public GuiList.Attrib attribute;

	public AttributeTooltip tooltipper;

	private bool hovered;

	private void OnClick()
	{
		Debug.Log("Clicked!");
		tooltipper.SetAttribute(attribute);
	}

	public void OnHover(bool hover)
	{
		hovered = hover;
		if (hover)
		{
			StartCoroutine(delay());
		}
		else
		{
			tooltipper.FadeOutImmediatly();
		}
	}

	private IEnumerator delay()
	{
		yield return new WaitForSeconds(0.7f);
		// Checking hovered after the wait keeps a pointer that left early from opening the
		// tooltip.
		if (hovered)
		{
			tooltipper.SetAttribute(attribute);
		}
	}
}
