// Part of the stand-in for the Unity engine: view files, the content a prefab or a scene holds that scripts read
// (inspector values, list lengths and items, named children, a state's end events), as plain JSON. The format is
// in src/Resources/README.md. Missing art stays a blank placeholder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	internal static class Views
	{
		static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

		// folder of the resource files: env UNITY_RESOURCES_PATH, default ./Resources
		internal static string Folder { get { return Path.GetFullPath(Environment.GetEnvironmentVariable("UNITY_RESOURCES_PATH") ?? "Resources"); } }

		// A prefab: a blank placeholder with what its file holds.
		internal static GameObject Prefab(string name, byte[] json)
		{
			GameObject go = new GameObject(name, true) { m_Placeholder = 1 };
			using (JsonDocument doc = Parse(json, name))
				if (doc != null) Apply(go, null, doc.RootElement, go);
			return go;
		}

		// A scene's roots with what its file holds (keys: root object names), made inactive and then woken together.
		internal static void Scene(string sceneName, IEnumerable<Type> startScripts)
		{
			List<GameObject> roots = new List<GameObject>();
			foreach (Type t in startScripts)
			{
				GameObject go = new GameObject(t.Name) { m_Placeholder = 1, m_ActiveSelf = false };
				go.AddComponent(t);
				roots.Add(go);
			}
			string file = Path.Combine(Folder, "Scenes", sceneName + ".unity");
			List<bool> active = roots.Select(r => true).ToList();
			if (File.Exists(file))
				using (JsonDocument doc = Parse(File.ReadAllBytes(file), file))
					foreach (JsonProperty root in doc?.RootElement.EnumerateObject() ?? Enumerable.Empty<JsonProperty>())
					{
						int i = roots.FindIndex(r => r.name == root.Name);
						if (i < 0)
						{
							roots.Add(new GameObject(root.Name) { m_Placeholder = 1, m_ActiveSelf = false });
							active.Add(true);
							i = roots.Count - 1;
						}
						if (root.Value.TryGetProperty("active", out JsonElement a) && a.ValueKind != JsonValueKind.Object) active[i] = a.GetBoolean();
						Apply(roots[i], null, root.Value, null);
					}
			for (int i = 0; i < roots.Count; i++)
			{
				roots[i].m_ActiveSelf = false;
				roots[i].SetActive(active[i]);
			}
		}

		static JsonDocument Parse(byte[] json, string what)
		{
			try { return JsonDocument.Parse(json, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }); }
			catch (JsonException e) { Debug.LogError("View " + what + ": " + e.Message); return null; }
		}

		// A node: "active", the fields of its own component, components by type name, and named children.
		static void Apply(GameObject go, Component own, JsonElement node, GameObject top)
		{
			if (node.ValueKind != JsonValueKind.Object) return;
			foreach (JsonProperty p in node.EnumerateObject())
			{
				MemberInfo m = own != null ? Member(own.GetType(), p.Name) : null;
				Type type;
				if (p.Name == "active" && p.Value.ValueKind != JsonValueKind.Object) go.m_ActiveSelf = p.Value.GetBoolean();
				else if (m != null) Set(own, m, p.Value, top);
				else if (p.Value.ValueKind == JsonValueKind.Null && (type = ComponentType(p.Name)) != null) (go.m_Absent ??= new HashSet<Type>()).Add(type);
				else if ((type = ComponentType(p.Name)) != null) Apply(go, go.Find(type) ?? go.AddComponent(type), p.Value, top);
				else Apply(Child(go, p.Name), null, p.Value, top);
			}
		}

		static GameObject Child(GameObject parent, string name)
		{
			Transform t = parent.transform.m_Children.FirstOrDefault(c => c.name == name && !c.m_GameObject.m_Destroyed);
			if (t != null) return t.m_GameObject;
			GameObject go = new GameObject(name, parent.m_IsAsset) { m_Placeholder = 1, m_SceneHandle = parent.m_SceneHandle };
			go.transform.m_Parent = parent.transform;
			parent.transform.m_Children.Add(go.transform);
			return go;
		}

		static MemberInfo Member(Type t, string name)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			for (; t != null && t != typeof(object); t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, flags | BindingFlags.DeclaredOnly);
				if (f != null) return f;
				PropertyInfo p = t.GetProperty(name, flags | BindingFlags.DeclaredOnly);
				if (p != null && p.CanWrite) return p;
			}
			return null;
		}

		static Type ComponentType(string name)
		{
			if (s_Types.TryGetValue(name, out Type found)) return found;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
				found = types.FirstOrDefault(x => (x.Name == name || x.FullName == name) && typeof(Component).IsAssignableFrom(x) && !x.IsAbstract);
				if (found != null) break;
			}
			return s_Types[name] = found;
		}

		static void Set(object target, MemberInfo m, JsonElement v, GameObject top)
		{
			Type t = m is FieldInfo f ? f.FieldType : ((PropertyInfo)m).PropertyType;
			object old = m is FieldInfo f2 ? f2.GetValue(target) : null;
			Component owner = target as Component;
			object value = Value(t, v, old, owner, m.Name, top);
			if (m is FieldInfo fi) fi.SetValue(target, value);
			else ((PropertyInfo)m).SetValue(target, value);
			// null, or a path to another object: the placeholder made for the field goes
			if ((value == null || v.ValueKind == JsonValueKind.String && value != old) && owner != null && ((old as Component)?.gameObject ?? old as GameObject) is GameObject g && g.m_Placeholder > 0 && g.transform.m_Parent == owner.transform && g.name == m.Name)
				Engine.DestroyNow(g);
		}

		// a field's value: a scalar, a vector or colour as an array of numbers, a list (its items, or only how many),
		// an object of the prefab (a node for the one in the field, or a path from the file's top to another one)
		static object Value(Type t, JsonElement v, object old, Component owner, string name, GameObject top)
		{
			if (v.ValueKind == JsonValueKind.Null) return null;
			if (t == typeof(string)) return v.GetString();
			if (t.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(t, v.GetString()) : Enum.ToObject(t, v.GetInt64());
			if (t == typeof(bool)) return v.GetBoolean();
			if (t.IsPrimitive) return Convert.ChangeType(v.GetDouble(), t);
			if (t.IsArray || t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				Type e = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
				IList before = old as IList;
				int n = v.ValueKind == JsonValueKind.Number ? v.GetInt32() : v.GetArrayLength();
				IList list = t.IsArray ? (IList)Array.CreateInstance(e, n) : (IList)Activator.CreateInstance(t);
				for (int i = 0; i < n; i++)
				{
					object item = before != null && i < before.Count ? before[i] : null;
					if (typeof(Object).IsAssignableFrom(e) && (item == null || (Object)item == null) && (v.ValueKind == JsonValueKind.Number || v[i].ValueKind == JsonValueKind.Object))
						item = Make(e, owner, name + i);
					if (v.ValueKind == JsonValueKind.Array) item = Value(e, v[i], item, owner, name + i, top);
					if (t.IsArray) list[i] = item; else list.Add(item);
				}
				return list;
			}
			if (typeof(Object).IsAssignableFrom(t))
			{
				if (v.ValueKind == JsonValueKind.String) return Resolve(t, v.GetString(), top);
				Object o = old as Object;
				if (o == null) o = Make(t, owner, name);
				GameObject go = o as GameObject ?? (o as Component)?.gameObject;
				if (go != null) Apply(go, o as Component, v, top);
				return o;
			}
			if (v.ValueKind == JsonValueKind.Array)
				return Activator.CreateInstance(t, v.EnumerateArray().Select(x => (object)x.GetSingle()).ToArray());
			object obj = old ?? Activator.CreateInstance(t);
			foreach (JsonProperty p in v.EnumerateObject())
			{
				MemberInfo m = Member(t, p.Name);
				if (m != null) Set(obj, m, p.Value, top);
			}
			return obj;
		}

		// a placeholder in a script's field: a child named after the field, or a blank asset
		static Object Make(Type t, Component owner, string name)
		{
			if (owner == null || !(t == typeof(GameObject) || t == typeof(Object) || typeof(Component).IsAssignableFrom(t)))
				return Placeholders.Blank(t, name);
			GameObject go = Child(owner.gameObject, name);
			return t == typeof(GameObject) || t == typeof(Object) ? (Object)go : go.GetComponent(t);
		}

		// "a/b" from the prefab's root ("." the root itself), or in a scene from a root object's name
		static Object Resolve(Type t, string path, GameObject top)
		{
			GameObject go = null;
			if (top != null) go = path == "." ? top : top.transform.Find(path)?.gameObject;
			else
			{
				string[] parts = path.Split(new[] { '/' }, 2);
				GameObject root = Engine.SceneObjects().FirstOrDefault(g => g.transform.m_Parent == null && g.name == parts[0]);
				go = parts.Length == 1 ? root : root?.transform.Find(parts[1])?.gameObject;
			}
			if (go == null) { Debug.LogError("View: no object " + path); return null; }
			return t == typeof(GameObject) || t == typeof(Object) ? (Object)go : go.GetComponent(t);
		}
	}
}
