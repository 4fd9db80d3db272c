// Part of the stand-in for the Unity engine: Instantiate (deep copy of serialized fields, references remapped).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Cloner
	{
		internal static Object Clone(Object original, Transform parent, bool worldSpace, Vector3? pos, Quaternion? rot)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
			if (srcGo == null)
			{
				Object copy = original is Material mat ? new Material(mat) : (Object)Activator.CreateInstance(original.GetType(), true);
				// Passing true copies every non-readonly field, private unserialized ones too,
				// where Unity copies only the serialized data of a ScriptableObject or other
				// asset.
				CopyFields(original, copy, new Dictionary<Object, Object>(), true);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = CloneTree(srcGo, map);
			foreach (KeyValuePair<Object, Object> kv in new List<KeyValuePair<Object, Object>>(map))
				if (kv.Key is Component c && !(c is Transform)) CopyFields(c, kv.Value, map, false);
			root.name = srcGo.name + "(Clone)";
			Transform t = root.transform;
			if (parent != null)
			{
				t.m_Parent = parent;
				parent.m_Children.Add(t);
				Engine.Adopt(root, parent.gameObject);
				if (worldSpace && pos == null)
				{
					t.position = srcGo.transform.position;
					t.rotation = srcGo.transform.rotation;
				}
			}
			if (pos != null)
			{
				t.position = pos.Value;
				t.rotation = rot.Value;
			}
			Engine.Activate(root);
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject dst = new GameObject(src.name, false);
			dst.m_ActiveSelf = src.m_ActiveSelf;
			dst.layer = src.layer;
			dst.tag = src.tag;
			dst.isStatic = src.isStatic;
			dst.m_Placeholder = src.m_Placeholder;
			dst.m_Absent = src.m_Absent;
			map[src] = dst;
			map[src.transform] = dst.transform;
			dst.transform.localPosition = src.transform.localPosition;
			dst.transform.localRotation = src.transform.localRotation;
			dst.transform.localScale = src.transform.localScale;
			foreach (Component c in src.m_Components)
			{
				if (c is Transform || c.m_Destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.m_GameObject = dst;
				dst.m_Components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in src.transform.m_Children)
			{
				if (child.m_GameObject.m_Destroyed) continue;
				GameObject cc = CloneTree(child.m_GameObject, map);
				cc.transform.m_Parent = dst.transform;
				dst.transform.m_Children.Add(cc.transform);
			}
			return dst;
		}

		static readonly Assembly s_Engine = typeof(Object).Assembly;

		internal static bool Serialized(FieldInfo f)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
			if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) return false;
			return SerializableType(f.FieldType);
		}

		static bool SerializableType(Type t)
		{
			if (t.IsArray) return t.GetArrayRank() == 1 && SerializableType(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return SerializableType(t.GetGenericArguments()[0]);
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.Assembly == s_Engine && t.IsValueType) return true;
			if (typeof(Delegate).IsAssignableFrom(t) || t.IsGenericType || t.IsAbstract || t.IsInterface) return false;
			return t.IsDefined(typeof(SerializableAttribute), false);
		}

		internal static IEnumerable<FieldInfo> Fields(Type type, bool all)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((all && !f.IsInitOnly) || Serialized(f)) yield return f;
		}

		static void CopyFields(Object src, Object dst, Dictionary<Object, Object> map, bool all)
		{
			all |= src.GetType().Assembly == s_Engine;
			if (src is Behaviour b) ((Behaviour)dst).m_Enabled = b.m_Enabled;
			foreach (FieldInfo f in Fields(src.GetType(), all))
				f.SetValue(dst, Copy(f.GetValue(src), map, 0));
		}

		static object Copy(object v, Dictionary<Object, Object> map, int depth)
		{
			if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum) return v;
			if (v is Object o) return (object)o != null && map.TryGetValue(o, out Object m) ? m : v;
			if (depth > 8) return v;
			Type t = v.GetType();
			if (v is Array arr)
			{
				Array a = Array.CreateInstance(t.GetElementType(), arr.Length);
				for (int i = 0; i < arr.Length; i++) a.SetValue(Copy(arr.GetValue(i), map, depth + 1), i);
				return a;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList l = (IList)Activator.CreateInstance(t);
				foreach (object e in (IList)v) l.Add(Copy(e, map, depth + 1));
				return l;
			}
			if (t.IsValueType || !t.IsDefined(typeof(SerializableAttribute), false) || t.GetConstructor(Type.EmptyTypes) == null) return v;
			object n = Activator.CreateInstance(t);
			for (Type b = t; b != null && b != typeof(object); b = b.BaseType)
				foreach (FieldInfo f in b.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (Serialized(f)) f.SetValue(n, Copy(f.GetValue(v), map, depth + 1));
			return n;
		}
	}

	internal static class Placeholders
	{
		const int MaxDepth = 6;

		/// <summary>
		/// Unlike Unity, where unassigned object references stay null and arrays of them stay
		/// empty, this gives each null serialized field of an object type a made-up child
		/// GameObject, component or asset. It sizes such arrays up to the highest constant index
		/// the class's code reads and fills each entry the same way.
		/// </summary>
		internal static void Fill(Component c, int depth)
		{
			if (depth > MaxDepth) return;
			foreach (FieldInfo f in Cloner.Fields(c.GetType(), false))
			{
				if (f.GetValue(c) != null || f.IsDefined(typeof(HideInInspector), false)) continue;
				Type t = f.FieldType;
				object v = null;
				if (t == typeof(string)) v = "";
				else if (t.IsArray) v = BlankArray(c, f, depth);
				else if (t.IsGenericType) v = Activator.CreateInstance(t);
				else if (t == typeof(GameObject) || t == typeof(Object)) v = Child(c, f.Name, depth);
				else if (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract) v = t != typeof(Transform) && OnAncestor(c.transform, t) is Component up ? up : Child(c, f.Name, depth).GetComponent(t);
				else if (typeof(Object).IsAssignableFrom(t) && !typeof(Component).IsAssignableFrom(t) && !t.IsAbstract) v = Blank(t, f.Name);
				if (v != null) f.SetValue(c, v);
			}
		}

		// a scene's array holds as many entries as the script's code reads by a constant index
		static Array BlankArray(Component c, FieldInfo f, int depth)
		{
			Type e = f.FieldType.GetElementType();
			bool objects = typeof(Object).IsAssignableFrom(e) && !e.IsAbstract && (!typeof(Component).IsAssignableFrom(e) || OnAncestor(c.transform, e) == null);
			Array a = Array.CreateInstance(e, objects ? HighestIndex(f) + 1 : 0);
			for (int i = 0; i < a.Length; i++)
			{
				string name = f.Name + i;
				a.SetValue(e == typeof(GameObject) || e == typeof(Object) ? Child(c, name, depth) : typeof(Component).IsAssignableFrom(e) ? (object)Child(c, name, depth).GetComponent(e) : Blank(e, name), i);
			}
			return a;
		}

		// IL "ldfld f; ldc.i4 n; ldelem.ref/ldelema" in the methods of the field's class
		static int HighestIndex(FieldInfo f)
		{
			int max = -1;
			const BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			foreach (MethodBase m in f.DeclaringType.GetMethods(all).Cast<MethodBase>().Concat(f.DeclaringType.GetConstructors(all)))
			{
				byte[] il = m.GetMethodBody()?.GetILAsByteArray();
				for (int i = 0; il != null && i + 6 < il.Length; i++)
				{
					if (il[i] != 0x7B || BitConverter.ToInt32(il, i + 1) != f.MetadataToken) continue;
					int j = i + 5, n;
					if (il[j] >= 0x16 && il[j] <= 0x1E) { n = il[j] - 0x16; j += 1; }
					else if (il[j] == 0x1F && j + 1 < il.Length) { n = il[j + 1]; j += 2; }
					else continue;
					if (j < il.Length && (il[j] == 0x9A || il[j] == 0x8F) && n > max) max = n;
				}
			}
			return max;
		}

		// a placeholder's own kind is not made again below it: a field of that kind points at the one above (a Transform
		// field gets a child all the same)
		static Component OnAncestor(Transform t, Type type)
		{
			for (; t != null && t.gameObject.m_Placeholder > 0; t = t.m_Parent)
				foreach (Component c in t.gameObject.m_Components)
					if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		static GameObject Child(Component c, string name, int depth)
		{
			GameObject go = new GameObject(name, c.gameObject.m_IsAsset);
			go.m_Placeholder = depth + 1;
			go.transform.m_Parent = c.transform;
			c.transform.m_Children.Add(go.transform);
			go.m_SceneHandle = c.gameObject.m_SceneHandle;
			return go;
		}

		internal static Object Blank(Type t, string name)
		{
			if (t == typeof(GameObject) || t == typeof(Object))
				return new GameObject(name, true) { m_Placeholder = 1 };
			if (typeof(Component).IsAssignableFrom(t))
			{
				GameObject go = new GameObject(name, true) { m_Placeholder = 1 };
				return go.GetComponent(t);
			}
			Object o = (Object)Activator.CreateInstance(t, true);
			o.name = name;
			return o;
		}
	}
}
