using UnityEngine;

public class UpdateUI : MonoBehaviour {
	//-----------The gui to update
	public GUIFightOrganizer mFightOrganizer;
	
	
	//------------This updates the UI
	public void UpdateTheUI()
	{
		// The refresh only runs while an encounter exists. Outside a fight the call does nothing.
		if(GameManager.Instance.Encounter != null)
		{
			mFightOrganizer.UIUpdate();	
		}
	}
}
