/*
 * Gives a combatant its sound and particle effects. Start loads each named clip from the SFX
 * resources folder into the AudioSource components on the same GameObject, matched by component
 * order. It then wraps each source in an FX, pairing the hit variants with the shared hit
 * particle. The getters hand those FX objects to callers, but they return null until Start has
 * run.
 */
using UnityEngine;

public class FXCombatant : MonoBehaviour
{
	private FX attack1;
	private FX attack2;
	private FX charge;
	private FX special1;
	private FX special2;
	private FX hit;
	private FX die;
	private FX hit2;
	private FX silentHit;
	public string sAttack1;
	public string sAttack2;
	public string sCharge;
	public string sSpecial1;
	public string sSpecial2;
	public string sHit;
	public string sDie;
	public string sHit2;
	public ParticleSystem hitParticle;

	/// <summary>
	/// Returns the FX built in Start, or null before Start has run.
	/// </summary>
	public FX Attack1()
	{
		return attack1;
	}

	public FX Attack2()
	{
		return attack2;
	}

	public FX Charge()
	{
		return charge;
	}

	public FX Special1()
	{
		return special1;
	}

	public FX Special2()
	{
		return special2;
	}

	public FX Hit()
	{
		return hit;
	}

	public FX Die()
	{
		return die;
	}

	public FX Hit2()
	{
		return hit2;
	}

	public FX SilentHit()
	{
		return silentHit;
	}

	private void Start() 
	{
		// Component order fixes the mapping: index 0 is attack1 and so on through index 7, hit2.
		// With six sources, for example, die and hit2 get no clip and their FX receive a null
		// source.
		AudioSource[] sounds = GetComponents<AudioSource>();
		if (sounds.Length > 0) sounds[0].clip = (AudioClip)Resources.Load("SFX/" + sAttack1, typeof(AudioClip));
		if (sounds.Length > 1) sounds[1].clip = (AudioClip)Resources.Load("SFX/" + sAttack2, typeof(AudioClip));
		if (sounds.Length > 2) sounds[2].clip = (AudioClip)Resources.Load("SFX/" + sCharge, typeof(AudioClip));
		if (sounds.Length > 3) sounds[3].clip = (AudioClip)Resources.Load("SFX/" + sSpecial1, typeof(AudioClip));
		if (sounds.Length > 4) sounds[4].clip = (AudioClip)Resources.Load("SFX/" + sSpecial2, typeof(AudioClip));
		if (sounds.Length > 5) sounds[5].clip = (AudioClip)Resources.Load("SFX/" + sHit, typeof(AudioClip));
		if (sounds.Length > 6) sounds[6].clip = (AudioClip)Resources.Load("SFX/" + sDie, typeof(AudioClip));
		if (sounds.Length > 7) sounds[7].clip = (AudioClip)Resources.Load("SFX/" + sHit2, typeof(AudioClip));
		attack1 = new FX((sounds.Length > 0) ? sounds[0] : null, null);
		attack2 = new FX((sounds.Length > 1) ? sounds[1] : null, null);
		charge = new FX((sounds.Length > 2) ? sounds[2] : null, null);
		special1 = new FX((sounds.Length > 3) ? sounds[3] : null, null);
		special2 = new FX((sounds.Length > 4) ? sounds[4] : null, null);
		// The hit and hit2 effects share the same hitParticle reference.
		hit = new FX((sounds.Length > 5) ? sounds[5] : null, hitParticle);
		die = new FX((sounds.Length > 6) ? sounds[6] : null, null);
		hit2 = new FX((sounds.Length > 7) ? sounds[7] : null, hitParticle);
		// Built without any AudioSource, so only hitParticle is paired with it.
		silentHit = new FX(null, hitParticle);
	}
}
