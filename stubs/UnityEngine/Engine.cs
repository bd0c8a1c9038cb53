// Stand-in for the Unity player loop: frames, messages by name, coroutines, destroy and level loading; plus Time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Every frame advances game time by exactly this step, so Time.deltaTime never varies,
		/// whereas Unity measures the real time between frames.
		/// </summary>
		const float step = 0.02f;
		public static bool QuitRequested;

		internal static readonly List<GameObject> s_Objects = new List<GameObject>();
		internal static readonly List<Behaviour> s_Live = new List<Behaviour>();
		internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		internal static readonly List<Object> s_Destroy = new List<Object>();
		internal static readonly Dictionary<int, KeyValuePair<string, Action>> s_Scenes = new Dictionary<int, KeyValuePair<string, Action>>();
		internal static double s_Time;
		internal static int s_Frame;
		internal static bool s_Deferring;
		static int s_PendingLevel = -1;

		public static void RegisterScene(int index, string name, Action build)
		{
			s_Scenes[index] = new KeyValuePair<string, Action>(name, build);
		}

		public static void RunFrames(int n)
		{
			for (int i = 0; i < n && !QuitRequested; i++) Frame();
		}

		public static void RunSeconds(float seconds)
		{
			double end = s_Time + seconds - 1e-6;
			while (s_Time < end && !QuitRequested) Frame();
		}

		public static void Frame()
		{
			s_Frame++;
			s_Time += step;
			Time.deltaTime = step;
			Time.time = (float)s_Time;
			for (bool any = true; any; )
			{
				any = false;
				foreach (Behaviour b in s_Live.ToArray())
					if (b.Running && !b.m_Started)
					{
						b.m_Started = any = true;
						Call(b, "Start");
					}
			}
			// FixedUpdate runs exactly once per frame and no LateUpdate is sent, whereas Unity
			// runs FixedUpdate as often as its fixed timestep needs and calls LateUpdate after
			// Update; OnGUI is also called once per frame here, not once per GUI event.
			Each("FixedUpdate");
			Each("Update");
			foreach (Coroutine c in s_Coroutines.ToArray())
				if (!c.m_Done && c.Ready) c.Step();
			GUILayout.s_Button = 0;
			Each("OnGUI");
			GUILayout.click = -1;
			Input.s_Previous.Clear();
			Input.s_Previous.UnionWith(Input.held);
			EndOfFrame();
		}

		static void Each(string message)
		{
			foreach (Behaviour b in s_Live.ToArray())
				if (b.Running && b.m_Started) Call(b, message);
		}

		static void EndOfFrame()
		{
			while (s_Destroy.Count > 0)
			{
				Object[] list = s_Destroy.ToArray();
				s_Destroy.Clear();
				foreach (Object o in list) DestroyNow(o);
			}
			s_Objects.RemoveAll(go => go.m_Destroyed);
			if (s_PendingLevel >= 0) LoadNow();
			PlayerPrefs.Flush();
		}

		public static void Reset()
		{
			foreach (GameObject go in s_Objects.ToArray())
				if (go.transform.m_Parent == null) DestroyNow(go);
			s_Objects.Clear();
			s_Live.Clear();
			s_Coroutines.Clear();
			s_Destroy.Clear();
			s_Scenes.Clear();
			Resources.s_Assets.Clear();
			PlayerPrefs.Reset();
			s_Time = 0;
			s_Frame = 0;
			Time.time = 0f;
			Time.deltaTime = step;
			QuitRequested = false;
			Input.held.Clear();
			Input.s_Previous.Clear();
			s_PendingLevel = -1;
			s_Deferring = false;
			Application.loadedLevelName = "";
		}

		internal static void DestroyNow(Object o)
		{
			if (o.m_Destroyed) return;
			GameObject go = o as GameObject;
			if (go != null)
			{
				List<Behaviour> tree = new List<Behaviour>();
				CollectTree(go, tree);
				foreach (Behaviour b in tree) if (b.m_Live) b.Disable();
				foreach (Behaviour b in tree) if (b.m_Awoken) Call(b, "OnDestroy");
				if (go.transform.m_Parent != null) go.transform.m_Parent.m_Children.Remove(go.transform);
				MarkDestroyed(go);
				return;
			}
			Component c = o as Component;
			if (c is Transform)
			{
				Debug.LogError("Destroying the transform component is not permitted. Destroy the game object instead.");
				return;
			}
			if (c != null)
			{
				Behaviour b = c as Behaviour;
				if (b != null && b.m_Live) b.Disable();
				if (b != null && b.m_Awoken) Call(b, "OnDestroy");
				c.gameObject.m_Components.Remove(c);
				if (c is MonoBehaviour) ((MonoBehaviour)c).StopAllCoroutines();
			}
			o.m_Destroyed = true;
		}

		static void CollectTree(GameObject go, List<Behaviour> list)
		{
			foreach (Component c in go.m_Components) if (c is Behaviour) list.Add((Behaviour)c);
			foreach (Transform t in go.transform.m_Children) CollectTree(t.gameObject, list);
		}

		static void MarkDestroyed(GameObject go)
		{
			go.m_Destroyed = true;
			foreach (Component c in go.m_Components)
			{
				c.m_Destroyed = true;
				if (c is MonoBehaviour) ((MonoBehaviour)c).StopAllCoroutines();
			}
			foreach (Transform t in go.transform.m_Children) MarkDestroyed(t.gameObject);
		}

		internal static bool LoadLevel(int index, string name)
		{
			foreach (KeyValuePair<int, KeyValuePair<string, Action>> s in s_Scenes)
				if (name == null ? s.Key == index : s.Value.Key == name)
				{
					s_PendingLevel = s.Key;
					return true;
				}
			Debug.LogError("Level '" + (name ?? index.ToString()) + "' (" + (name == null ? index : -1)
				+ ") couldn't be loaded because it has not been added to the build settings.\nTo add a level to the build settings use the menu File->Build Settings...");
			return false;
		}

		static void LoadNow()
		{
			int index = s_PendingLevel;
			s_PendingLevel = -1;
			foreach (GameObject go in s_Objects.ToArray())
				if (!go.m_Destroyed && go.transform.m_Parent == null && !go.m_DontDestroy) DestroyNow(go);
			s_Objects.RemoveAll(go => go.m_Destroyed);
			Application.loadedLevelName = s_Scenes[index].Key;
			Debug.Log("Loading level " + index + " '" + Application.loadedLevelName + "'");
			s_Deferring = true;
			try { s_Scenes[index].Value(); }
			finally { s_Deferring = false; }
			foreach (GameObject go in s_Objects.ToArray())
				if (go.transform.m_Parent == null) go.UpdateState();
			foreach (Behaviour b in s_Live.ToArray())
				if (b.Running) Call(b, "OnLevelWasLoaded", index);
		}

		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_Methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		static MethodInfo Method(Type type, string name)
		{
			Dictionary<string, MethodInfo> byName;
			if (!s_Methods.TryGetValue(type, out byName)) s_Methods[type] = byName = new Dictionary<string, MethodInfo>();
			MethodInfo m;
			if (byName.TryGetValue(name, out m)) return m;
			for (Type t = type; t != null && m == null && t != typeof(Component); t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length <= 1 && !mi.IsGenericMethodDefinition) { m = mi; break; }
			byName[name] = m;
			return m;
		}

		// Calls a message by name (private too); an exception is logged and ends this call only.
		internal static bool Call(Component c, string name, object arg = null)
		{
			MethodInfo m = Method(c.GetType(), name);
			if (m == null) return false;
			try
			{
				object r = m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new object[] { arg }, null);
				MonoBehaviour mb = c as MonoBehaviour;
				if (r is IEnumerator && mb != null) mb.StartCoroutine((IEnumerator)r);
			}
			catch (Exception e)
			{
				Debug.LogError(e);
			}
			return true;
		}

		internal static bool Send(GameObject go, string name, object arg)
		{
			if (!go.activeInHierarchy) return false;
			bool found = false;
			foreach (Component c in go.m_Components.ToArray())
				if (!c.m_Destroyed) found |= Call(c, name, arg);
			return found;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; } = 0.02f;
		public static float time { get; internal set; }
	}

	public sealed class WaitForSeconds
	{
		internal float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	/// <summary>
	/// This AsyncOperation has no members, unlike Unity's, which reports isDone and progress.
	/// </summary>
	public sealed class AsyncOperation { }

	public sealed class Coroutine
	{
		readonly MonoBehaviour m_Owner;
		readonly List<IEnumerator> m_Stack = new List<IEnumerator>();
		object m_Wait;
		double m_Until;
		int m_Since;
		internal bool m_Done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			m_Owner = owner;
			m_Stack.Add(routine);
		}

		internal bool Ready
		{
			get
			{
				if (Engine.s_Frame <= m_Since) return false;
				if (m_Wait is Coroutine) return ((Coroutine)m_Wait).m_Done;
				return !(m_Wait is WaitForSeconds) || Engine.s_Time >= m_Until - 1e-6;
			}
		}

		internal void Step()
		{
			while (!m_Done)
			{
				IEnumerator top = m_Stack[m_Stack.Count - 1];
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e)
				{
					Debug.LogError(e);
					End();
					return;
				}
				if (m_Done) return;
				if (!more)
				{
					m_Stack.RemoveAt(m_Stack.Count - 1);
					if (m_Stack.Count > 0) continue;
					End();
					foreach (Coroutine w in Engine.s_Coroutines.ToArray())
						if (w.m_Wait == this && !w.m_Done) w.Step();
					return;
				}
				object y = top.Current;
				if (y is IEnumerator)
				{
					m_Stack.Add((IEnumerator)y);
					continue;
				}
				m_Wait = y;
				m_Since = Engine.s_Frame;
				if (y is WaitForSeconds) m_Until = Engine.s_Time + ((WaitForSeconds)y).m_Seconds;
				return;
			}
		}

		internal void End()
		{
			m_Done = true;
			m_Owner.m_Coroutines.Remove(this);
			Engine.s_Coroutines.Remove(this);
		}
	}
}
