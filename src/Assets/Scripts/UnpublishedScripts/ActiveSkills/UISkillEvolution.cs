using UnityEngine;

/// <summary>
/// Maps a skill name string to its configured SkillName and builds fresh instances of its evolution
/// prefabs.
/// </summary>
public class UISkillEvolution : MonoBehaviour {
	//-----------debug
	public bool debug;



	//-----------Skill 1
	public SkillName mElementargeschoss;
	public SkillName mErdschild;
	public SkillName mBlitzangriff;
	//-----------Skill 2
	public SkillName mFlammenhieb;
	public SkillName mVerderben;
	public SkillName mZermalmen;
	//-----------Skill 3
	public SkillName mWindschlag;
	public SkillName mFeuerbombe;
	public SkillName mAtmosphärentausch;
	//-----------Skill 4
	public SkillName mBlizzard;
	public SkillName mGranitfaust;
	public SkillName mLavaschwert;
	//-----------Skill 5
	public SkillName mRegeneration;
	public SkillName mBrennenderZorn;
	public SkillName mDiamantklinge;
	//-----------Skill 6
	public SkillName mFestfrieren;
	public SkillName mFlammentornado;
	public SkillName mLuftspiegelung;
	//-----------Skill 7
	public SkillName mMeteorregen;
	public SkillName mVakuum;
	public SkillName mWasserklon;



	//-----------Function to find out which skill corresponds to the requested skill, given by string. 
	//-----------returns the skill evoltuions array for usage in the GUI
	public SkillMin[] SkillEvolutions(string pSkillName)
	{
		DebugLog("EVOLUTION: Name of skill is " + pSkillName);
		// Stays null, and is returned as null, when the name is unknown or the skill has no
		// evolutions.
		SkillName mSkill = null;
		SkillMin[] mSkillSpawn = null;
		switch(pSkillName)
		{
		case "Elementargeschoss": 
			mSkill = mElementargeschoss; break;
		case "Verderben": 
			mSkill = mVerderben; break;
		case "Windschlag": 
			mSkill = mWindschlag; break;
		case "Erdschild":
			mSkill = mErdschild; break;
		case "Blizzard":
			mSkill = mBlizzard; break;
		case "Regeneration":
			mSkill = mRegeneration; break;
			
		// The case label is spelled "ae" while the field uses "ä". Callers must pass this exact
		// spelling.
		case "Atmosphaerentausch":
			mSkill = mAtmosphärentausch; break;
		// The matching key is "Blitzangriff2", not "Blitzangriff". Other names must match their
		// field names exactly.
		case "Blitzangriff2":
			mSkill = mBlitzangriff; break;
		case "Zermalmen":
			mSkill = mZermalmen; break;
			
		case "Meteorregen":
			mSkill = mMeteorregen; break;
		case "Lavaschwert":
			mSkill = mLavaschwert; break;
		case "Luftspiegelung":
			mSkill = mLuftspiegelung; break;
			
		case "BrennenderZorn":
			mSkill = mBrennenderZorn; break;
		case "Diamantklinge":
			mSkill = mDiamantklinge; break;
		case "Festfrieren":
			mSkill = mFestfrieren; break;
			
		case "Feuerbombe":
			mSkill = mFeuerbombe; break;
		case "Flammenhieb":
			mSkill = mFlammenhieb; break;
		case "Flammentornado":
			mSkill = mFlammentornado; break;
			
		case "Granitfaust":
			mSkill = mGranitfaust; break;
		case "Vakuum":
			mSkill = mVakuum; break;
		case "Wasserklon":
			mSkill = mWasserklon; break;
			//-----------default should theoreticall ynever happen
		default: break;
		}
		//-----------If the skill is fetched, and the skill has at least one evolution, process the evolutions
		if(mSkill != null && mSkill.mSkillEvolutions.Length > 0)
		{
			//-----------Create the array
			mSkillSpawn = new SkillMin[mSkill.mSkillEvolutions.Length];
			DebugLog("EVOLUTION: SkillEvolution Array is " + mSkillSpawn.Length + " long");
			DebugLog("lPSkillName (" + mSkill + ") array is:");
			//-----------Debug each skilltype
			for(int i = 0; i < mSkillSpawn.Length; i++)
			{
				DebugLog(i + ": " + mSkill.mSkillEvolutions[i].mSkillPrefab.gameObject.name);
			}//-------end loop int i
			//-----------Store the skills for end of fight
			SkillGlobalInfo mSkillInfo = GameManager.Instance.GetComponent<SkillGlobalInfo>();
			//-----------Spawn the skill prefab, which is located in each buff as skillprefab variable
			for(int i = 0; i < mSkillSpawn.Length; i++)
			{
				DebugLog("EVOLUTION: Index is " + i);
				DebugLog("EVOLUTION: Spawning skillprefab " + mSkill.mSkillEvolutions[i].mSkillPrefab.gameObject.name);
				// Each call creates new instances at the prefab's own position with no rotation.
				// The caller owns the returned objects.
				mSkillSpawn[i] = Instantiate(mSkill.mSkillEvolutions[i].mSkillPrefab, mSkill.mSkillEvolutions[i].mSkillPrefab.transform.position, Quaternion.identity) as SkillMin;
				// Every spawned skill shares the same SkillGlobalInfo taken from the GameManager
				// object.
				mSkillSpawn[i].SetGlobalInfo(mSkillInfo);
			}//------end loop int i
		}
		//-----------returns the array, default return is null
		return mSkillSpawn;
	}
	
	
	
	
	//-----------This is for debugging and logging
	void DebugLog(string dWrite)
	{
		// Messages are printed only when the debug flag is set, but callers still build the
		// strings.
		if(debug == true)
		{
			Debug.Log(dWrite);
		}
	}
}
