// Stand-in for Unity's legacy Animation: clips with a length, played and queued along game time.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum PlayMode { StopAll = 4 }
	public enum QueueMode { CompleteOthers = 0 }

	public class TrackedReference
	{
		public static implicit operator bool(TrackedReference exists) { return exists != null; }
	}

	public sealed class AnimationClip : Object
	{
		public float length;
	}

	public sealed class AnimationState : TrackedReference
	{
		public string name;
		public AnimationClip clip;
		/// <summary>
		/// The layer is stored but never read here, so states never play side by side on separate
		/// layers as they can in Unity.
		/// </summary>
		public int layer;
	}

	public sealed class Animation : Behaviour
	{
		[SerializeField] List<AnimationClip> m_Clips = new List<AnimationClip>();
		[SerializeField] List<string> m_Names = new List<string>();
		Dictionary<string, AnimationState> m_States;
		AnimationState m_Current;
		double m_End;
		readonly List<AnimationState> m_Queue = new List<AnimationState>();

		Dictionary<string, AnimationState> States
		{
			get
			{
				if (m_States != null) return m_States;
				m_States = new Dictionary<string, AnimationState>();
				for (int i = 0; i < m_Clips.Count; i++)
					m_States[m_Names[i]] = new AnimationState { name = m_Names[i], clip = m_Clips[i] };
				return m_States;
			}
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			m_Clips.Add(clip);
			m_Names.Add(newName);
			States[newName] = new AnimationState { name = newName, clip = clip };
		}

		public AnimationClip GetClip(string name)
		{
			AnimationState s = this[name];
			return s != null ? s.clip : null;
		}

		public AnimationState this[string name]
		{
			get { AnimationState s; return States.TryGetValue(name, out s) ? s : null; }
		}

		public bool isPlaying { get { Advance(); return m_Current != null; } }

		public bool IsPlaying(string name)
		{
			Advance();
			return m_Current != null && m_Current.name == name;
		}

		public bool Play(string animation, PlayMode mode) { return Play(animation); }

		public bool Play(string animation)
		{
			AnimationState s = this[animation];
			if (s == null)
			{
				Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!\nPlease attach an animation clip with the name '" + animation + "' or call this function only for existing animations.", this);
				return false;
			}
			m_Queue.Clear();
			Begin(s, Engine.s_Time);
			return true;
		}

		public AnimationState PlayQueued(string animation, QueueMode queue) { return PlayQueued(animation); }

		public AnimationState PlayQueued(string animation)
		{
			AnimationState s = this[animation];
			if (s == null)
			{
				Debug.LogError("The animation state " + animation + " could not be played because it couldn't be found!");
				return null;
			}
			Advance();
			if (m_Current == null) Begin(s, Engine.s_Time);
			else m_Queue.Add(s);
			return s;
		}

		public void Stop()
		{
			m_Current = null;
			m_Queue.Clear();
		}

		void Begin(AnimationState s, double start)
		{
			m_Current = s;
			m_End = start + s.clip.length;
		}

		/// <summary>
		/// A clip here always ends once its length has passed, then the next queued state starts or
		/// isPlaying turns false, unlike Unity, where a clip whose wrap mode loops keeps playing
		/// until it is stopped.
		/// </summary>
		void Advance()
		{
			while (m_Current != null && Engine.s_Time >= m_End - 1e-6)
			{
				if (m_Queue.Count == 0) { m_Current = null; break; }
				AnimationState next = m_Queue[0];
				m_Queue.RemoveAt(0);
				Begin(next, m_End);
			}
		}
	}
}
