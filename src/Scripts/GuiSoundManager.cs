using UnityEngine;

public class GuiSoundManager : MonoBehaviour
{
	// one source a sound, in the order of GuiList.GUISound
	public AudioSource[] sounds = new AudioSource[0];

	private float effectVolume = 1f;

	private static GuiSoundManager instance;

	public static GuiSoundManager Instance { get { return instance; } }

	private void Awake()
	{
		instance = this;
		if (PlayerPrefs.HasKey("OptionEffectVolume"))
		{
			effectVolume = PlayerPrefs.GetFloat("OptionEffectVolume");
		}
	}

	public void PlaySound(GuiList.GUISound pSound)
	{
		AudioSource sound = sounds[(int)pSound];
		sound.volume = effectVolume;
		sound.Play();
	}

	// pEffect: the effect volume of the GUI sounds (the music slider sets its source itself)
	public void SetVolume(float pVolume, bool pEffect)
	{
		if (pEffect)
		{
			effectVolume = pVolume;
		}
	}
}
