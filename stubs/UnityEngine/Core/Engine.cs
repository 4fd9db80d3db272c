// Part of the stand-in for the Unity engine: the player loop (messages, Invoke, Destroy, frames).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static List<GameObject> s_Objects = new List<GameObject>();
		static readonly List<(Object obj, float due)> s_Destroy = new List<(Object, float)>();
		static readonly List<InvokeRec> s_Invokes = new List<InvokeRec>();
		static readonly Dictionary<(Type, string), MethodInfo[]> s_Methods = new Dictionary<(Type, string), MethodInfo[]>();
		static float s_FixedTime;

		class InvokeRec { public MonoBehaviour b; public string name; public float time; public float rate; }

		internal static List<GameObject> SceneObjects()
		{
			s_Objects.RemoveAll(g => g.m_Destroyed);
			return new List<GameObject>(s_Objects);
		}

		internal static MethodInfo[] Methods(Type type, string name)
		{
			if (s_Methods.TryGetValue((type, name), out MethodInfo[] found)) return found;
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition && !list.Exists(x => x.GetBaseDefinition() == m.GetBaseDefinition()))
						list.Add(m);
			return s_Methods[(type, name)] = list.ToArray();
		}

		internal static object Call(Component target, string name, object arg, out bool found)
		{
			found = false;
			MethodInfo[] ms = Methods(target.GetType(), name);
			if (ms.Length == 0) return null;
			found = true;
			MethodInfo pick = null;
			foreach (MethodInfo m in ms)
			{
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg))) { pick = m; break; }
				if (ps.Length == 0 && pick == null) pick = m;
			}
			if (pick == null) pick = ms[0];
			object[] args = pick.GetParameters().Length == 0 ? null : new[] { arg ?? DefaultOf(pick.GetParameters()[0].ParameterType) };
			try { return pick.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
			catch (ArgumentException e) { Debug.LogException(e); }
			return null;
		}

		static object DefaultOf(Type t) { return t.IsValueType ? Activator.CreateInstance(t) : null; }

		internal static void Message(Component c, string name)
		{
			if (!(c is MonoBehaviour mb) || c.m_Destroyed) return;
			object r = Call(mb, name, null, out bool found);
			// Message starts a coroutine whenever any message method it calls returns an
			// IEnumerator, including Awake, OnEnable, Update and LateUpdate. Unity allows Start to
			// be a coroutine but not Awake or Update.
			if (r is IEnumerator e && mb.gameObject.activeInHierarchy) Coroutine.Start(mb, e, null);
		}

		internal static bool Send(GameObject go, string name, object value)
		{
			bool any = false;
			if (!go.activeInHierarchy) return false;
			foreach (Component c in go.m_Components.ToArray())
			{
				if (!(c is MonoBehaviour) || c.m_Destroyed) continue;
				Call(c, name, value, out bool found);
				any |= found;
			}
			return any;
		}

		internal static Component AddComponent(GameObject go, Type type)
		{
			if (type == typeof(Transform)) return go.transform;
			foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
					if (req != null && go.Find(req) == null) AddComponent(go, req);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_GameObject = go;
			go.m_Components.Add(c);
			if (go.m_Placeholder > 0) Placeholders.Fill(c, go.m_Placeholder);
			if (go.activeInHierarchy) Wake(c);
			return c;
		}

		static void Wake(Component c)
		{
			if (c.m_Destroyed) return;
			if (!c.m_Awoken)
			{
				c.m_Awoken = true;
				Message(c, "Awake");
			}
			if (c is Behaviour b && b.m_Enabled && !b.m_EnableSent && !c.m_Destroyed && c.gameObject.activeInHierarchy)
			{
				b.m_EnableSent = true;
				Message(c, "OnEnable");
				(c as Animator)?.OnEnable();
			}
		}

		internal static void Activate(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.m_Components.ToArray()) Wake(c);
			foreach (Transform t in go.transform.m_Children.ToArray()) Activate(t.m_GameObject);
		}

		static void Deactivate(GameObject go)
		{
			foreach (Component c in go.m_Components.ToArray())
			{
				if (c is Behaviour b && b.m_EnableSent)
				{
					b.m_EnableSent = false;
					Message(c, "OnDisable");
				}
				if (c is MonoBehaviour mb) Coroutine.Stop(mb, x => true);
			}
			foreach (Transform t in go.transform.m_Children.ToArray()) Deactivate(t.m_GameObject);
		}

		internal static void Adopt(GameObject child, GameObject parent)
		{
			foreach (GameObject g in child.transform.Subtree())
			{
				g.m_SceneHandle = parent.m_SceneHandle;
				g.m_DontDestroy = parent.transform.root.gameObject.m_DontDestroy;
			}
		}

		internal static void ActivityChanged(GameObject go, bool before)
		{
			bool after = go.activeInHierarchy;
			if (after && !before) Activate(go);
			else if (before && !after) Deactivate(go);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (b.m_Destroyed || b.m_GameObject == null || !b.m_GameObject.activeInHierarchy) return;
			if (b.m_Enabled) Wake(b);
			else if (b.m_EnableSent)
			{
				b.m_EnableSent = false;
				Message(b, "OnDisable");
			}
		}

		internal static void Destroy(Object obj, float t)
		{
			if (obj == null) return;
			s_Destroy.Add((obj, Time.time + t));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj == null) return;
			if (obj is GameObject go)
			{
				if (go.activeInHierarchy) Deactivate(go);
				foreach (GameObject g in go.transform.Subtree())
					foreach (Component c in g.m_Components.ToArray()) Kill(c);
				if (go.transform.m_Parent != null) go.transform.m_Parent.m_Children.Remove(go.transform);
				foreach (GameObject g in go.transform.Subtree()) g.m_Destroyed = true;
				s_Objects.RemoveAll(g => g.m_Destroyed);
			}
			else if (obj is Component c)
			{
				if (c is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
				if (c is Behaviour b && b.m_EnableSent)
				{
					b.m_EnableSent = false;
					Message(c, "OnDisable");
				}
				Kill(c);
				c.m_GameObject?.m_Components.Remove(c);
			}
			else obj.m_Destroyed = true;
		}

		static void Kill(Component c)
		{
			if (c.m_Destroyed) return;
			if (c.m_Awoken && !(c is Transform)) Message(c, "OnDestroy");
			c.m_Destroyed = true;
			if (c is MonoBehaviour mb)
			{
				Coroutine.Stop(mb, x => true);
				CancelInvoke(mb, null);
			}
		}

		internal static void AddInvoke(MonoBehaviour b, string name, float time, float rate)
		{
			s_Invokes.Add(new InvokeRec { b = b, name = name, time = Time.time + time, rate = rate });
		}

		internal static void CancelInvoke(MonoBehaviour b, string name)
		{
			s_Invokes.RemoveAll(r => r.b == (object)b && (name == null || r.name == name));
		}

		internal static bool IsInvoking(MonoBehaviour b, string name)
		{
			return s_Invokes.Exists(r => r.b == (object)b && (name == null || r.name == name));
		}

		static void RunInvokes()
		{
			foreach (InvokeRec r in s_Invokes.ToArray())
			{
				if (r.time > Time.time || !s_Invokes.Contains(r)) continue;
				if (r.b == null) { s_Invokes.Remove(r); continue; }
				if (r.rate >= 0f) r.time += Math.Max(r.rate, 0.0001f);
				else s_Invokes.Remove(r);
				Call(r.b, r.name, null, out bool found);
				if (!found) Debug.LogError("Trying to Invoke method: " + r.b.GetType().Name + "." + r.name + " couldn't be called.");
			}
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in SceneObjects())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.m_Components)
					if (c is MonoBehaviour mb && mb.m_Enabled && mb.m_EnableSent && !mb.m_Destroyed) list.Add(mb);
			}
			return list;
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour mb in Live())
				if (mb.m_Started && mb.isActiveAndEnabled && !mb.m_Destroyed) Message(mb, message);
		}

		internal static void Step(float dt)
		{
			DestroyDue(); // what the host destroyed between frames went at the end of the frame it acted in
			Time.Advance(dt);
			SceneManagement.SceneManager.ProcessLoads();
			Coroutine.Run(3); // as in Unity, a coroutine waiting on a load goes on in the frame it ends, before the scene's Start
			foreach (MonoBehaviour mb in Live())
			{
				if (mb.m_Started || !mb.isActiveAndEnabled || mb.m_Destroyed) continue;
				mb.m_Started = true;
				Message(mb, "Start");
			}
			if (s_FixedTime < Time.time - Time.maximumDeltaTime) s_FixedTime = Time.time - Time.maximumDeltaTime;
			while (s_FixedTime + Time.fixedDeltaTime <= Time.time)
			{
				s_FixedTime += Time.fixedDeltaTime;
				Each("FixedUpdate");
				Coroutine.Run(2);
			}
			Each("Update");
			RunInvokes();
			Coroutine.Run(0);
			Each("LateUpdate");
			Coroutine.Run(1);
			DestroyDue();
		}

		static void DestroyDue()
		{
			foreach (var d in s_Destroy.ToArray())
			{
				if (d.due > Time.time) continue;
				s_Destroy.Remove(d);
				DestroyNow(d.obj);
			}
		}

		internal static void SendAll(string message, object arg)
		{
			foreach (MonoBehaviour mb in Live()) Call(mb, message, arg, out bool found);
		}

		internal static void Reset(bool sendQuit)
		{
			if (sendQuit) SendAll("OnApplicationQuit", null);
			foreach (GameObject go in SceneObjects())
				if (go.transform.m_Parent == null) DestroyNow(go);
			s_Objects.Clear();
			s_Destroy.Clear();
			s_Invokes.Clear();
			Coroutine.s_All.Clear();
			s_FixedTime = 0f;
			Time.ResetTime();
			SceneManagement.SceneManager.ResetScenes();
			Resources.s_Cache.Clear();
		}
	}
}
