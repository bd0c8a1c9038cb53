/*
 * Keeps a per-profile list of named string globals in two parallel arrays, with editorLength
 * counting the slots that lookups scan. SaveGlobals writes slots to PlayerPrefs under keys built
 * from GameManager.Profile and the slot index. LoadGlobals reads them back into arrays with 100
 * spare slots so CreateNewGlobal can append. RemoveGlobal blanks a slot instead of shrinking the
 * list.
 */
using UnityEngine;
using System.Text;
using System.Collections;

public class GlobalVariables : MonoBehaviour
{
	[SerializeField]
    private string[] globalName;
    [SerializeField]
    private string[] globalValue;
	[SerializeField]
	private int editorLength;
	
	#region Properties
  	public string[] GlobalName {
		get { return globalName; }
		set { globalName = value; }
	}

	public string[] GlobalValue {
		get { return globalValue; }
		set { globalValue = value; }
	}
	
	public int EditorLength {
		get { return editorLength; }
		set { editorLength = value; }
	}

	#endregion
	
	
	public void SaveGlobals()
	{
		int counter=0;
		for (int i=0; i < editorLength; i++ )
		{
			if (!string.IsNullOrEmpty(globalName[i]))
			{
				PlayerPrefs.SetString("Profile"+GameManager.Profile+"GlobalName"+i, globalName[i]);
				PlayerPrefs.SetString("Profile"+GameManager.Profile+"GlobalValue"+i, globalValue[i]);
				// The count becomes one past the last named slot, so trailing blanks drop out but
				// inner gaps stay; slots 0 and 2 named out of 3 give a count of 3.
				counter = i + 1;
			}
			else
			{
				PlayerPrefs.DeleteKey("Profile"+GameManager.Profile+"GlobalName"+i);
				PlayerPrefs.DeleteKey("Profile"+GameManager.Profile+"GlobalValue"+i);
			}
		}

		PlayerPrefs.SetInt("Profile"+GameManager.Profile+"NumberOfGlobals",counter);
	}
	
	public IEnumerator LoadGlobals()
	{
		if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "NumberOfGlobals"))
		{
			editorLength = PlayerPrefs.GetInt("Profile" + GameManager.Profile + "NumberOfGlobals");

		}
		else
		{
			editorLength = 0;
		}


		// The 100 extra slots leave room for CreateNewGlobal to append after loading.
		globalName = new string[editorLength + 100];
		globalValue = new string[editorLength + 100];

		// This scans the whole enlarged array rather than just the saved count, so keys at indexes
		// beyond the count are still read.
		for (int i=0; i < globalName.Length; i++)
		{
			if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "GlobalName" + i))
			{
				globalName[i] = PlayerPrefs.GetString("Profile" + GameManager.Profile + "GlobalName" + i);
				if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "GlobalValue" + i))
				{
					globalValue[i] = PlayerPrefs.GetString("Profile" + GameManager.Profile + "GlobalValue" + i);
				}
				else
				{
					// A name without a stored value gets an empty string; slots without a name
					// stay null.
					globalValue[i] = string.Empty;
				}
			}
		}

		yield return null;
	}

	public void ResetGlobals()
	{
		for (int i=0; i < editorLength; i++)
		{
			PlayerPrefs.DeleteKey("Profile" + GameManager.Profile + "GlobalName" + i);
			PlayerPrefs.DeleteKey("Profile" + GameManager.Profile + "GlobalValue" + i);
		}

		PlayerPrefs.DeleteKey("Profile" + GameManager.Profile + "NumberOfGlobals");
		
		// This leaves 100 empty slots for new globals.
		globalName = new string[100];
		globalValue = new string[100];
		editorLength = 0;
	}

	//Gets a certain global
	public string GetGlobal (string pName)
	{
		for(int i=0;i<editorLength;i++)
		{
			if (pName == globalName[i])
			{
				return globalValue[i];
			}
		}
		
		return string.Empty;
	}
	
	//Sets a global or creates it
	public void SetGlobal (string pName, string pValue)
	{
		bool changed = false;
		// Every slot with this name is updated, not only the first.
		for(int i=0;i<editorLength;i++)
		{
			if (pName == globalName[i])
			{
				globalValue[i] = pValue;
				changed = true;
			}
		}
		
		//Don't find it? Create it!
		if (!changed)
			CreateNewGlobal(pName,pValue);
	}
	
	//Checks if a global exists
	public bool HasGlobal (string pName)
	{
		bool returnBool = false;
		for(int i=0;i<editorLength;i++)
		{
			if (globalName[i] == pName)
				returnBool = true;
		}
		return returnBool;
	}
	
	//Creates new global
	public void CreateNewGlobal(string pName, string pValue)
	{
		// The new entry goes at editorLength, the first slot past the scanned range.
		globalName[editorLength] = pName;
		globalValue[editorLength] = pValue;
		editorLength++;

	}
	
	//Removes a global
	public void RemoveGlobal(string pName)
	{
		for(int i=0;i<editorLength;i++)
		{
			if (globalName[i] == pName)
			{
				// editorLength is unchanged, and SaveGlobals deletes the keys of this now-empty
				// slot.
				globalName[i] = string.Empty;
				globalValue[i] = string.Empty;
			}
		}
	}
	
}
