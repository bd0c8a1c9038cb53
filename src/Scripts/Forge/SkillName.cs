using UnityEngine;

public class SkillName : MonoBehaviour {
	
	// SkillList to reference as prefab
	public SkillList.SkillAni mSkill;
	
	// The name of the Skill
	public string mSkillName;
	
	// Characters with Skills include the link to their prefabs-folder
	// for matching names with actual skill-prefabs
	public SkillMin mSkillPrefab;
	
	public SkillName[] mSkillEvolutions;
	
}
