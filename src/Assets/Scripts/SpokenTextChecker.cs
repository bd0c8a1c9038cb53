using UnityEngine;
using System.Collections.Generic;

public class SpokenTextChecker : MonoBehaviour
{
	// every text handed over; a queued dialog's text is handed over too and switched off again at once
	private List<SpokenText> texts = new List<SpokenText>();

	public void SetText(SpokenText pText)
	{
		texts.Remove(pText);
		texts.Add(pText);
	}

	// true when the texts being spoken are shown whole; a text still being typed is completed at once instead
	public bool TextShown()
	{
		texts.RemoveAll(t => t == null);
		foreach (SpokenText t in texts)
		{
			if (t.gameObject.activeInHierarchy && t.autotype && !t.IsCompleted())
			{
				t.Skip();
				return false;
			}
		}
		return true;
	}
}
