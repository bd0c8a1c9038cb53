// Stand-in for Unity's audio, camera, collider, particle and texture components (state only, nothing is rendered or heard).
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public float length;
	}

	public sealed class AudioListener : Behaviour { }

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;
		public float volume = 1f;
		public float minDistance = 1f;
		public float maxDistance = 500f;
		bool m_Playing;
		double m_Start;

		public bool isPlaying
		{
			get { return m_Playing && clip != null && (loop || clip.length <= 0f || Engine.s_Time < m_Start + clip.length - 1e-6); }
		}

		public void Play()
		{
			m_Playing = true;
			m_Start = Engine.s_Time;
		}

		public void Stop() { m_Playing = false; }

		void OnEnable() { if (playOnAwake && clip != null) Play(); }
		void OnDisable() { Stop(); }
	}

	public sealed class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
	}

	public sealed class Camera : Behaviour
	{
		public Rect rect = new Rect(0f, 0f, 1f, 1f);
		float m_Aspect = -1f;

		public float aspect
		{
			get { return m_Aspect > 0f ? m_Aspect : Screen.width * rect.width / (Screen.height * rect.height); }
			set { m_Aspect = value; }
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class Texture : Object { }

	public class Texture2D : Texture { }
}
