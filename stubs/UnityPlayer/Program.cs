// Stand-in for the Unity player: registers the game's first two scenes as they hold the game's objects, loads scene 0,
// runs the frame loop and prints the log. It holds no game logic.
using UnityEngine;

public static class UnityPlayer
{
	public static void RegisterScenes()
	{
		// Scene 0: the splash, a GameObject with StartGame, its label and its logo sprite
		Engine.RegisterScene(0, "Splash", delegate
		{
			GameObject splash = new GameObject("StartGame");
			StartGame start = splash.AddComponent<StartGame>();
			GameObject label = new GameObject("Label");
			label.transform.parent = splash.transform;
			start.label = label.AddComponent<UILabel>();
			GameObject logo = new GameObject("Logo");
			logo.transform.parent = splash.transform;
			start.sprite = logo.AddComponent<UISprite>();
		});
		// Scene 1 "PreLoad1": the LoadManager that boots the game
		Engine.RegisterScene(1, "PreLoad1", delegate
		{
			new GameObject("LoadManager").AddComponent<LoadManager>();
		});
	}

	public static int Main(string[] args)
	{
		int frames = args.Length > 0 ? int.Parse(args[0]) : 500;
		RegisterScenes();
		Application.LoadLevel(0);
		Engine.Frame();
		// what the splash shows
		foreach (UILabel label in Object.FindObjectsOfType<UILabel>())
			Debug.Log("Label: " + label.text);
		foreach (UISprite sprite in Object.FindObjectsOfType<UISprite>())
			Debug.Log("Sprite: " + sprite.spriteName);
		Engine.RunFrames(frames);
		return 0;
	}
}
