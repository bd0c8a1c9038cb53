// Stand-in for Unity's Application, PlayerPrefs and Resources.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese,
		Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian,
		Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
		Ukrainian, Vietnamese, Unknown, Hungarian = Hugarian
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>
		/// In this stub a UNITY_LANGUAGE environment variable that names an enum value takes
		/// precedence, and otherwise the language comes from the current .NET UI culture, whereas
		/// Unity reports the operating system's language.
		/// </summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				SystemLanguage lang;
				string env = Environment.GetEnvironmentVariable("UNITY_LANGUAGE");
				if (!string.IsNullOrEmpty(env) && Enum.TryParse(env, true, out lang)) return lang;
				CultureInfo c = CultureInfo.CurrentUICulture;
				while (c.Parent != null && c.Parent != CultureInfo.InvariantCulture && c.Parent != c) c = c.Parent;
				if (c.TwoLetterISOLanguageName == "sh" || c.Name == "sr" || c.Name == "hr" || c.Name == "bs") return SystemLanguage.SerboCroatian;
				if (c.Name == "nb" || c.Name == "nn" || c.Name == "no") return SystemLanguage.Norwegian;
				string english = c.EnglishName;
				int paren = english.IndexOf(" (");
				if (paren > 0) english = english.Substring(0, paren);
				return Enum.TryParse(english, true, out lang) ? lang : SystemLanguage.Unknown;
			}
		}

		public static void LoadLevel(int index) { Engine.LoadLevel(index, null); }
		public static void LoadLevel(string name) { Engine.LoadLevel(-1, name); }

		public static AsyncOperation LoadLevelAsync(int index)
		{
			return Engine.LoadLevel(index, null) ? new AsyncOperation() : null;
		}

		/// <summary>
		/// Only logs the address here, where Unity opens it with the system's browser.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			PlayerPrefs.Flush();
			Engine.QuitRequested = true;
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live in a tab-separated UTF-8 text file, taken from UNITY_PLAYERPREFS or else
		/// PlayerPrefs.txt in the working directory, and it is rewritten when dirty on Quit, at
		/// process exit and at each frame's end, unlike Unity, which keeps them in a platform store
		/// and writes them on quit or Save.
		/// </summary>
		static string s_Path = DefaultPath();
		static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();
		static bool s_Loaded, s_Dirty;

		static PlayerPrefs() { AppDomain.CurrentDomain.ProcessExit += delegate { Flush(); }; }

		static string DefaultPath()
		{
			string env = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS");
			return string.IsNullOrEmpty(env) ? Path.Combine(Directory.GetCurrentDirectory(), "PlayerPrefs.txt") : env;
		}

		public static string path
		{
			set { Flush(); s_Path = value; s_Values.Clear(); s_Loaded = false; }
		}

		internal static void Reset()
		{
			s_Path = DefaultPath();
			s_Values.Clear();
			s_Loaded = true;
			s_Dirty = false;
		}

		static Dictionary<string, object> Values
		{
			get
			{
				if (s_Loaded) return s_Values;
				s_Loaded = true;
				if (!File.Exists(s_Path)) return s_Values;
				foreach (string line in File.ReadAllLines(s_Path, Encoding.UTF8))
				{
					string[] p = line.Split('\t');
					if (p.Length != 3) continue;
					string key = Unescape(p[1]), v = Unescape(p[2]);
					if (p[0] == "i") s_Values[key] = int.Parse(v, CultureInfo.InvariantCulture);
					else if (p[0] == "f") s_Values[key] = float.Parse(v, CultureInfo.InvariantCulture);
					else s_Values[key] = v;
				}
				return s_Values;
			}
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r").Replace("\t", "\\t"); }

		static string Unescape(string s)
		{
			StringBuilder b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
				char c = s[++i];
				b.Append(c == 'n' ? '\n' : c == 'r' ? '\r' : c == 't' ? '\t' : c);
			}
			return b.ToString();
		}

		internal static void Flush()
		{
			if (!s_Dirty) return;
			s_Dirty = false;
			StringBuilder b = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in s_Values)
			{
				string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				string v = kv.Value is float ? ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
				b.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(v)).Append('\n');
			}
			string dir = Path.GetDirectoryName(Path.GetFullPath(s_Path));
			Directory.CreateDirectory(dir);
			File.WriteAllText(s_Path, b.ToString(), new UTF8Encoding(false));
		}

		static void Set(string key, object value) { Values[key] = value; s_Dirty = true; }

		static T Get<T>(string key, T defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
		}

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static string GetString(string key) { return Get(key, ""); }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { if (Values.Remove(key)) s_Dirty = true; }
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> s_Assets = new Dictionary<string, Object>();

		public static void Register(string path, Object asset)
		{
			GameObject go = asset as GameObject;
			if (go != null)
			{
				foreach (Behaviour b in go.GetComponentsInChildren<Behaviour>(true))
					if (b.m_Live) { b.m_Live = false; Engine.s_Live.Remove(b); }
				go.SetScene(false);
				go.transform.parent = null;
			}
			s_Assets[path] = asset;
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object asset;
			if (s_Assets.TryGetValue(path, out asset))
			{
				if (systemTypeInstance.IsInstanceOfType(asset)) return asset;
				if (asset is GameObject && typeof(Component).IsAssignableFrom(systemTypeInstance))
					return ((GameObject)asset).GetComponent(systemTypeInstance);
				return null;
			}
			// Any path asked for as an AudioClip gives a new, empty clip named after the last path
			// part, whereas Unity gives null when no such asset exists.
			if (systemTypeInstance == typeof(AudioClip))
				return new AudioClip { name = path.Substring(path.LastIndexOf('/') + 1) };
			return null;
		}
	}
}
