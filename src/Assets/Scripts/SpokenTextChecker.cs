using UnityEngine;

public class SpokenTextChecker : MonoBehaviour
{
	private SpokenText current;

	public void SetText(SpokenText pText)
	{
		current = pText;
	}

	// true when the text being spoken is shown whole; a text still being typed is completed at once instead
	public bool TextShown()
	{
		if (current == null || !current.gameObject.activeInHierarchy || !current.autotype || current.IsCompleted())
		{
			return true;
		}
		current.Skip();
		return false;
	}
}
