/*
 * Starts an optional sound and an optional particle system together. The sound's volume comes from
 * the saved effect-volume preference, or 1 when none is saved. IsPlaying only looks at the sound.
 */
using UnityEngine;

public class FX
{
	private AudioSource sound;
	private ParticleSystem particle;

	public FX(AudioSource pSound, ParticleSystem pParticle)
	{
		sound = pSound;
		particle = pParticle;
	}

	public void Play()
	{
		if (sound != null)
		{
			if (PlayerPrefs.HasKey("OptionEffectVolume"))
			{
				sound.volume = PlayerPrefs.GetFloat("OptionEffectVolume");
			}
			else
			{
				sound.volume = 1f;
			}
			sound.Play();
		}
		if (particle != null)
		{
			particle.Play();
		}
	}

	public bool IsPlaying()
	{
		if (sound != null)
		{
			return sound.isPlaying;
		}
		return false;
	}
}
