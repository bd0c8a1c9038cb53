// Stand-in for UnityEngine.Object: name, Unity's null semantics, Instantiate (serialization copy), Destroy, Find.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string m_Name = "";
		internal bool m_Destroyed;

		public string name
		{
			get { Component c = this as Component; return c != null ? c.gameObject.name : m_Name; }
			set { Component c = this as Component; if (c != null) c.gameObject.name = value; else m_Name = value; }
		}

		public override bool Equals(object other)
		{
			Object o = other as Object;
			if (o == null && other != null && !(other is Object)) return false;
			return this == o;
		}

		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.m_Destroyed; }

		public static implicit operator bool(Object o) { return Alive(o); }
		public static bool operator ==(Object a, Object b)
		{
			if (!Alive(a) && !Alive(b)) return true;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static Object Instantiate(Object original)
		{
			GameObject go = SourceGameObject(original);
			return go == null ? Clone(original) : Instantiate(original, go.transform.position, go.transform.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object clone = Clone(original);
			GameObject go = SourceGameObject(clone);
			if (go != null)
			{
				go.transform.position = position;
				go.transform.rotation = rotation;
				go.SetScene(true);
				go.UpdateState();
			}
			return clone;
		}

		public static void Destroy(Object obj)
		{
			if (Alive(obj)) Engine.s_Destroy.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			Component c = target as Component;
			GameObject go = c != null ? c.gameObject : target as GameObject;
			// Here a child's root is marked. Unity only accepts a root object or a component on
			// one, and for a child it logs a warning and keeps nothing.
			if (go != null) go.transform.root.gameObject.m_DontDestroy = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Engine.s_Objects)
			{
				if (go.m_Destroyed || !go.activeInHierarchy) continue;
				T c = go.GetComponent<T>();
				if (c != null) return c;
			}
			return null;
		}

		public static T[] FindObjectsOfType<T>() where T : Component
		{
			List<T> list = new List<T>();
			foreach (GameObject go in Engine.s_Objects)
				if (!go.m_Destroyed && go.activeInHierarchy) list.AddRange(go.GetComponents<T>());
			return list.ToArray();
		}

		static GameObject SourceGameObject(Object o)
		{
			Component c = o as Component;
			return c != null ? c.gameObject : o as GameObject;
		}

		// Copies as Unity's serialization does; references into the cloned tree point at the copies.
		static Object Clone(Object original)
		{
			if (original == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = SourceGameObject(original);
			if (src == null)
			{
				// This is only a shallow copy, so arrays, lists and nested serializable objects
				// stay shared with the original. Unity instead instantiates a non-GameObject such
				// as a ScriptableObject through serialization, which gives the copy its own
				// values.
				Object copy = (Object)original.MemberwiseClone();
				copy.m_Name = original.m_Name + "(Clone)";
				return copy;
			}
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<Component> pairs = new List<Component>();
			GameObject root = CloneTree(src, map, pairs);
			root.name = src.name + "(Clone)";
			for (int i = 0; i < pairs.Count; i += 2)
				CopyFields(pairs[i], pairs[i + 1], typeof(Component), map, 0);
			return (Object)map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<object, object> map, List<Component> pairs)
		{
			GameObject go = new GameObject(src.name, false);
			go.m_ActiveSelf = src.m_ActiveSelf;
			map[src] = go;
			map[src.transform] = go.transform;
			go.transform.m_LocalPosition = src.transform.m_LocalPosition;
			go.transform.m_LocalRotation = src.transform.m_LocalRotation;
			go.transform.m_LocalScale = src.transform.m_LocalScale;
			foreach (Component c in src.m_Components)
			{
				if (c is Transform) continue;
				Component n = Component.Create(c.GetType());
				n.m_GameObject = go;
				go.m_Components.Add(n);
				map[c] = n;
				pairs.Add(c);
				pairs.Add(n);
			}
			foreach (Transform child in src.transform.m_Children)
			{
				GameObject cc = CloneTree(child.gameObject, map, pairs);
				cc.transform.m_Parent = go.transform;
				go.transform.m_Children.Add(cc.transform);
			}
			return go;
		}

		static readonly Dictionary<Type, List<FieldInfo>> s_Fields = new Dictionary<Type, List<FieldInfo>>();

		static List<FieldInfo> SerializedFields(Type type, Type stop)
		{
			List<FieldInfo> list;
			if (s_Fields.TryGetValue(type, out list)) return list;
			list = new List<FieldInfo>();
			for (Type t = type; t != null && t != stop && t != typeof(object) && t != typeof(ValueType); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && Serializable(f.FieldType, false))
						list.Add(f);
			s_Fields[type] = list;
			return list;
		}

		static bool Serializable(Type t, bool element)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return !element && t.GetArrayRank() == 1 && Serializable(t.GetElementType(), true);
			if (t.IsGenericType) return !element && t.GetGenericTypeDefinition() == typeof(List<>) && Serializable(t.GetGenericArguments()[0], true);
			return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract && t.Assembly != typeof(object).Assembly
				&& !typeof(Delegate).IsAssignableFrom(t);
		}

		static void CopyFields(object src, object dst, Type stop, Dictionary<object, object> map, int depth)
		{
			foreach (FieldInfo f in SerializedFields(src.GetType(), stop))
				f.SetValue(dst, CopyValue(f.GetValue(src), map, depth));
		}

		static object CopyValue(object v, Dictionary<object, object> map, int depth)
		{
			// A null array, list or serializable-class field stays null in the clone. Unity's
			// serializer stores none of these as null and gives the clone an empty or
			// default-constructed value instead.
			if (v == null) return null;
			Object o = v as Object;
			if (!ReferenceEquals(o, null))
			{
				object c;
				return map.TryGetValue(o, out c) ? c : o;
			}
			Type t = v.GetType();
			if (t.IsPrimitive || t.IsEnum || v is string) return v;
			Array a = v as Array;
			if (a != null)
			{
				Array r = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) r.SetValue(CopyValue(a.GetValue(i), map, depth), i);
				return r;
			}
			IList l = v as IList;
			if (l != null)
			{
				IList r = (IList)Activator.CreateInstance(t);
				foreach (object e in l) r.Add(CopyValue(e, map, depth));
				return r;
			}
			if (depth >= 7) return null;
			object n = Activator.CreateInstance(t, true);
			CopyFields(v, n, null, map, depth + 1);
			return n;
		}
	}
}
