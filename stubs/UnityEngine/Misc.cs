// Stand-in for Unity's attributes, Debug, Input, Screen and the IMGUI layout calls.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip) { }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message ?? "Null"); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + (message ?? "Null")); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + (message ?? "Null")); }

		// Pauses the editor; a player goes on.
		public static void Break() { }
	}

	public enum KeyCode { Escape = 27, B = 98, D = 100, E = 101, G = 103 }

	public static class Input
	{
		// The player has no keyboard: only the keys a test holds down.
		public static readonly System.Collections.Generic.HashSet<KeyCode> held = new System.Collections.Generic.HashSet<KeyCode>();
		// the keys held in the previous frame, kept by the frame loop
		internal static readonly System.Collections.Generic.HashSet<KeyCode> s_Previous = new System.Collections.Generic.HashSet<KeyCode>();
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return held.Contains(key) && !s_Previous.Contains(key); }
	}

	public static class Screen
	{
		static readonly int[] s_Size = ReadSize();

		static int[] ReadSize()
		{
			string env = Environment.GetEnvironmentVariable("UNITY_SCREEN");
			int w, h;
			string[] p = (env ?? "").ToLowerInvariant().Split('x');
			if (p.Length == 2 && int.TryParse(p[0], out w) && int.TryParse(p[1], out h)) return new int[] { w, h };
			return new int[] { 1280, 720 };
		}

		public static int width { get { return s_Size[0]; } }
		public static int height { get { return s_Size[1]; } }
	}

	public sealed class GUILayoutOption { }

	public sealed class GUIStyle
	{
		public static implicit operator GUIStyle(string str) { return new GUIStyle(); }
	}

	// OnGUI is called once a frame after the coroutines; nothing is drawn, a button is clicked only by a test.
	public static class GUILayout
	{
		static int s_Depth;
		// A test's click for the next OnGUI pass: the index of the button in the order of that pass's Button calls.
		public static int click = -1;
		internal static int s_Button;

		static void Begin() { s_Depth++; }
		static void End()
		{
			if (--s_Depth < 0) { s_Depth = 0; Debug.LogError("GUI Error: You are pushing more GUIClips than you are popping. Make sure they are balanced."); }
		}

		public static void BeginArea(Rect screenRect) { Begin(); }
		public static void EndArea() { End(); }
		public static void BeginVertical(params GUILayoutOption[] options) { Begin(); }
		public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) { Begin(); }
		public static void EndVertical() { End(); }
		public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) { Begin(); }
		public static void EndHorizontal() { End(); }
		public static void Label(string text, params GUILayoutOption[] options) { }
		public static bool Button(string text, params GUILayoutOption[] options) { return s_Button++ == click; }
	}
}
