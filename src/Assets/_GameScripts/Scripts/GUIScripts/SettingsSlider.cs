/*
 * Binds a slider to one of two saved volume settings. Awake loads the stored value, or 1.0 when
 * none is saved. When a drag ends, SliderUpdate saves the value under the matching PlayerPrefs key
 * and applies it to the effect sound manager or the main menu music.
 */
using UnityEngine;

public class SettingsSlider : MonoBehaviour
{
	
	public enum SettingType
	{	
		EffectVolume,
		MusicVolume,
	}
	
	public UIProgressBar slider;
	public SettingType type;
	
	void Awake ()
	{
		switch (type)
		{
			case (SettingType.EffectVolume):
				if (PlayerPrefs.HasKey("OptionEffectVolume"))
				{	
					slider.value = PlayerPrefs.GetFloat("OptionEffectVolume");
				}
				else
				{
					slider.value = 1.0f;
				}
				break;
			case (SettingType.MusicVolume):
				if (PlayerPrefs.HasKey("OptionMusicVolume"))
				{	
					slider.value = PlayerPrefs.GetFloat("OptionMusicVolume");
				}
				else
				{
					slider.value = 1.0f;
				}
				break;
			default:
				break;
		}
	}
	
	void Start()
	{
		// Subscribing in Start means the handler only runs after Awake has set the initial value.
		// OnDragFinished gives another public route to the same update.
		slider.onDragFinished += SliderUpdate;
	}
	
	public void OnDragFinished()
	{
		SliderUpdate();
	}
	
	public void SliderUpdate()
	{
		switch (type)
		{
			case (SettingType.EffectVolume):
				PlayerPrefs.SetFloat("OptionEffectVolume", slider.value);
				GuiSoundManager.Instance.SetVolume(slider.value, true);
				break;
			case (SettingType.MusicVolume):
				PlayerPrefs.SetFloat("OptionMusicVolume", slider.value);
				GameManager.Instance.MainMenuMusic.volume = slider.value;
				break;
			default:
				break;
		}
	}
}
