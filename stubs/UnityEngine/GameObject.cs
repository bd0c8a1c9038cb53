// Stand-in for UnityEngine.GameObject: components, activation, Find, SendMessage.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_Components = new List<Component>();
		internal bool m_ActiveSelf = true;
		internal bool m_InScene;
		internal bool m_DontDestroy;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			Transform t = new Transform();
			t.m_GameObject = this;
			m_Components.Add(t);
			if (inScene) SetScene(true);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)m_Components[0]; } }
		public bool activeSelf { get { return m_ActiveSelf; } }
		public bool activeInHierarchy
		{
			get { Transform p = transform.m_Parent; return m_ActiveSelf && (p == null || p.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value) return;
			m_ActiveSelf = value;
			UpdateState();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type componentType)
		{
			Component c = Component.Create(componentType);
			c.m_GameObject = this;
			m_Components.Add(c);
			Behaviour b = c as Behaviour;
			if (b != null) b.UpdateState();
			return c;
		}

		public Component AddComponent(string className)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				foreach (Type t in a.GetTypes())
					if (t.Name == className && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
						return AddComponent(t);
			Debug.LogError("Can't add component because class '" + className + "' doesn't exist!");
			return null;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_Components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in m_Components)
				if (c is T) list.Add((T)(object)c);
			return list.ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy) return default(T);
			T c = GetComponent<T>();
			if (c != null) return c;
			foreach (Transform child in transform.m_Children)
			{
				c = child.gameObject.GetComponentInChildren<T>();
				if (c != null) return c;
			}
			return default(T);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> list = new List<T>();
			Collect(list, includeInactive);
			return list.ToArray();
		}

		void Collect<T>(List<T> list, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) return;
			list.AddRange(GetComponents<T>());
			foreach (Transform child in transform.m_Children) child.gameObject.Collect(list, includeInactive);
		}

		public static GameObject Find(string name)
		{
			// Only the whole name is compared, so "A/B" is matched literally against object names
			// here, whereas Unity reads a '/' as a path down through the hierarchy.
			foreach (GameObject go in Engine.s_Objects)
				if (!go.m_Destroyed && go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public void SendMessage(string methodName, object value = null)
		{
			if (!Engine.Send(this, methodName, value)) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		internal void SetScene(bool inScene)
		{
			if (m_InScene != inScene)
			{
				m_InScene = inScene;
				if (inScene) Engine.s_Objects.Add(this);
				else Engine.s_Objects.Remove(this);
			}
			foreach (Transform child in transform.m_Children) child.gameObject.SetScene(inScene);
		}

		// Brings Awake/OnEnable/OnDisable of this tree in line with its activity.
		internal void UpdateState()
		{
			foreach (Component c in m_Components.ToArray())
			{
				Behaviour b = c as Behaviour;
				if (b != null) b.UpdateState();
			}
			foreach (Transform child in transform.m_Children.ToArray())
				if (child.m_Parent == transform) child.gameObject.UpdateState();
		}
	}
}
