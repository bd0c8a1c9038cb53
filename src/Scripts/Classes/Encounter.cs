using UnityEngine;

public class Encounter : MonoBehaviour {
    public enum EncounterType
	{
		combat,
		treasure,
		merchant
	}

	// This gets set accordingly in dungeon definition
	public Combatant fighterOne;
	public Combatant fighterTwo;

	public EncounterType encounterType;
}
