// Stand-in for Unity's audio, camera, collider, particle and texture components (state only, nothing is rendered or heard).
namespace UnityEngine
{
	public sealed class AudioClip : Object { }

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

		// a clip holds no sound data here, so it plays until stopped
		public bool isPlaying { get { return m_Playing && clip != null; } }

		public void Play() { m_Playing = true; }

		public void Stop() { m_Playing = false; }

		void OnEnable() { if (playOnAwake && clip != null) Play(); }
		void OnDisable() { Stop(); }
	}

	public sealed class ParticleSystem : Component
	{
		// nothing is rendered
		public void Play() { }
	}

	public sealed class Camera : Behaviour
	{
		public Rect rect = new Rect(0f, 0f, 1f, 1f);
		public float aspect;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class Texture : Object { }

	public class Texture2D : Texture { }
}
