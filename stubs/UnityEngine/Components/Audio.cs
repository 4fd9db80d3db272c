// Part of the stand-in for the Unity engine: AudioSource and ParticleSystem (values kept, silent, nothing emitted).
namespace UnityEngine
{
	public enum AudioRolloffMode { Logarithmic, Linear, Custom }

	public class AudioSource : Behaviour
	{
		float m_PlayedAt = -1f;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool playOnAwake { get; set; } = true;
		public float spatialBlend { get; set; }
		public float minDistance { get; set; } = 1f;
		public float maxDistance { get; set; } = 500f;
		public AudioRolloffMode rolloffMode { get; set; }
		public int priority { get; set; } = 128;
		public float time { get { return m_PlayedAt < 0f ? 0f : Time.time - m_PlayedAt; } set { m_PlayedAt = Time.time - value; } }

		public bool isPlaying
		{
			get { return m_PlayedAt >= 0f && clip != null && (loop || Time.time - m_PlayedAt < clip.length); }
		}

		public void Play() { m_PlayedAt = Time.time; }
		/// <summary>
		/// The delay is ignored and playback starts at once, where Unity waits that many samples
		/// first.
		/// </summary>
		public void Play(ulong delay) { Play(); }
		public void Stop() { m_PlayedAt = -1f; }
		/// <summary>
		/// Pause clears the position just as Stop does, so time reads 0; Unity's Pause keeps it.
		/// </summary>
		public void Pause() { m_PlayedAt = -1f; }
		/// <summary>
		/// Does nothing here, where Unity plays the clip once.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}

	public class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}

	public class ParticleSystem : Component
	{
		float m_PlayedAt = -1f;

		public struct MainModule
		{
			internal ParticleSystem m_Owner;
			public float duration { get { return m_Owner.duration; } set { m_Owner.duration = value; } }
			public bool loop { get { return m_Owner.loop; } set { m_Owner.loop = value; } }
			public bool playOnAwake { get { return m_Owner.playOnAwake; } set { m_Owner.playOnAwake = value; } }
		}

		public MainModule main { get { return new MainModule { m_Owner = this }; } }
		public float duration { get; set; } = 5f;
		public bool loop { get; set; } = true;
		public bool playOnAwake { get; set; } = true;
		public float time { get { return m_PlayedAt < 0f ? 0f : Time.time - m_PlayedAt; } }
		public bool isPlaying { get { return m_PlayedAt >= 0f && (loop || Time.time - m_PlayedAt < duration); } }
		public bool isStopped { get { return !isPlaying; } }

		public void Play() { Play(true); }
		public void Play(bool withChildren) { m_PlayedAt = Time.time; if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) if (p != this) p.m_PlayedAt = Time.time; }
		public void Stop() { Stop(true); }
		public void Stop(bool withChildren) { m_PlayedAt = -1f; if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) p.m_PlayedAt = -1f; }
		/// <summary>
		/// Pause and Clear do nothing here, so a paused system keeps counting time; Unity freezes
		/// or removes the particles.
		/// </summary>
		public void Pause() { }
		public void Pause(bool withChildren) { }
		public void Clear() { }
		public void Clear(bool withChildren) { }
	}

	public class ParticleSystemRenderer : Renderer
	{
		public Material trailMaterial { get; set; }
	}
}
