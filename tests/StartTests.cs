/*
 * Checks that scene 0's splash takes its loading text and logo from the stored GameLanguage pref.
 * With no pref it falls back to the UI culture: German for de-DE and English for fr-FR. The splash
 * then moves on to PreLoad1 after one frame.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Theory]
	[InlineData("Deutsch", "en-US", "Lade ...", "DSA_german")]
	[InlineData("English", "de-DE", "Loading ...", "DSA_english")]
	[InlineData(null, "de-DE", "Lade ...", "DSA_german")]
	[InlineData(null, "fr-FR", "Loading ...", "DSA_english")]
	public void SplashFollowsLanguageAndLoadsLevel1(string key, string culture, string text, string sprite)
	{
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		if (key != null)
			PlayerPrefs.SetString("GameLanguage", key);
		UnityPlayer.RegisterScenes();
		Application.LoadLevel(0);
		Engine.Frame();
		StartGame start = Object.FindObjectOfType<StartGame>();
		Assert.Equal(text, start.label.text);
		Assert.Equal(sprite, start.sprite.spriteName);

		Engine.Frame();
		Assert.Equal("PreLoad1", Application.loadedLevelName);
		Assert.Same(Object.FindObjectOfType<LoadManager>(), LoadManager.Instance);
		Assert.Empty(errors);
		Engine.Frame();
		// The next frame must log exactly one error, raised in LoadManager.SetupGame, and the ten
		// frames after it must log no others.
		Assert.Contains("The Object you want to instantiate is null.", Assert.Single(errors));
		Assert.Contains("LoadManager.SetupGame", errors[0]);
		Engine.RunFrames(10);
		Assert.Single(errors);
	}
}
