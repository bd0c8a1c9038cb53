/*
 * Wraps the assigned particle in an FX created in Start; fx() returns null until Start has run.
 */
using UnityEngine;

public class FXSkill : MonoBehaviour {
    private FX effect;
    public ParticleSystem particle;
    
    public FX fx()
    {
        return effect;
    }
	// Use this for initialization
	void Start () 
    {
        effect = new FX(null, particle);
	}
}
