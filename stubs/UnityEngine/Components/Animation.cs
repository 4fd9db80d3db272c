// Part of the stand-in for the Unity engine: Animator, AnimationCurve (states are kept, nothing is animated).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum AnimatorCullingMode { AlwaysAnimate, CullUpdateTransforms, CullCompletely }

	public struct AnimatorStateInfo
	{
		internal string m_Name;
		internal float m_Start;
		internal float m_Speed;

		public bool IsName(string name) { return m_Name == name || (m_Name != null && m_Name.EndsWith("." + name)); }
		/// <summary>
		/// length is always 1 and loop always false in this stub; Unity gives the current clip's
		/// length and loop setting.
		/// </summary>
		public float length { get { return 1f; } }
		/// <summary>
		/// The speed is the one copied at Play time, so setting Animator.speed afterwards changes
		/// nothing here; Unity's Animator.speed also affects a state already playing.
		/// </summary>
		public float normalizedTime { get { return m_Name == null ? 0f : (Time.time - m_Start) * m_Speed; } }
		public float speed { get { return m_Speed; } }
		public bool loop { get { return false; } }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> m_Params = new Dictionary<string, object>();
		readonly Dictionary<int, AnimatorStateInfo> m_States = new Dictionary<int, AnimatorStateInfo>();
		readonly Dictionary<int, float> m_Weights = new Dictionary<int, float>();
		// the view's end events of the states' clips, "state=Function": called on the object's scripts when the clip ends
		// (a clip runs 1 s at speed 1)
		[SerializeField] internal string[] m_EndEvents = new string[0];
		// the view's default state: played each time the Animator is enabled (its object shown), as Unity's does
		[SerializeField] internal string m_DefaultState;

		public float speed { get; set; } = 1f;
		public AnimatorCullingMode cullingMode { get; set; }

		public void Play(string stateName) { Play(stateName, -1, 0f); }
		public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }
		public void Play(string stateName, int layer, float normalizedTime)
		{
			m_States[Math.Max(layer, 0)] = new AnimatorStateInfo { m_Name = stateName, m_Start = Time.time - normalizedTime, m_Speed = speed };
			foreach (string e in m_EndEvents)
				if (speed > 0f && e.StartsWith(stateName + "="))
					foreach (Component c in gameObject.m_Components)
						if (c is MonoBehaviour mb && Engine.Methods(mb.GetType(), e.Substring(stateName.Length + 1)).Length > 0)
							Engine.AddInvoke(mb, e.Substring(stateName.Length + 1), (1f - normalizedTime) / speed, -1f);
		}
		internal void OnEnable() { if (m_DefaultState != null) Play(m_DefaultState); }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return m_States.TryGetValue(layerIndex, out AnimatorStateInfo s) ? s : new AnimatorStateInfo { m_Speed = speed };
		}

		/// <summary>
		/// Only "Base Layer" is known here, as layer 0; Unity looks the name up among the
		/// controller's layers.
		/// </summary>
		public int GetLayerIndex(string layerName) { return layerName == "Base Layer" ? 0 : -1; }
		public void SetLayerWeight(int layerIndex, float weight) { m_Weights[layerIndex] = weight; }

		T Get<T>(string name) { return m_Params.TryGetValue(name, out object v) && v is T t ? t : default(T); }
		public void SetBool(string name, bool value) { m_Params[name] = value; }
		public void SetFloat(string name, float value) { m_Params[name] = value; }
		public float GetFloat(string name) { return Get<float>(name); }
		/// <summary>
		/// Does nothing in this stub; Unity's Animator.Update advances the animation by deltaTime.
		/// </summary>
		public void Update(float deltaTime) { }
	}

	public struct Keyframe
	{
		public float time, value, inTangent, outTangent;

		public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = 0f; outTangent = 0f; }
		public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
	}

	[Serializable]
	public class AnimationCurve
	{
		public Keyframe[] keys;

		public AnimationCurve(params Keyframe[] keys) { this.keys = keys ?? new Keyframe[0]; Array.Sort(this.keys, (a, b) => a.time.CompareTo(b.time)); }
		public AnimationCurve() : this(new Keyframe[0]) { }

		public int length { get { return keys.Length; } }
		public Keyframe this[int index] { get { return keys[index]; } }

		public float Evaluate(float time)
		{
			if (keys.Length == 0) return 0f;
			if (time <= keys[0].time) return keys[0].value;
			for (int i = 0; i < keys.Length - 1; i++)
			{
				Keyframe a = keys[i], b = keys[i + 1];
				if (time > b.time) continue;
				float dt = b.time - a.time;
				if (dt <= 0f) return b.value;
				float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
				return (2f * t3 - 3f * t2 + 1f) * a.value + (t3 - 2f * t2 + t) * dt * a.outTangent + (-2f * t3 + 3f * t2) * b.value + (t3 - t2) * dt * b.inTangent;
			}
			return keys[keys.Length - 1].value;
		}

		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			float s = (valueEnd - valueStart) / (timeEnd - timeStart);
			return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, s), new Keyframe(timeEnd, valueEnd, s, 0f));
		}
		public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
		}
	}
}
