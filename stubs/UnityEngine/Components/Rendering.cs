// Part of the stand-in for the Unity engine: renderers and render assets (they keep values, draw nothing).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object
	{
		/// <summary>
		/// Gives a new Shader for any name and never null; Unity returns null when no shader has
		/// that name.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
		public int anisoLevel { get; set; } = 1;
	}

	public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }
		internal Texture2D() { }
		/// <summary>
		/// Decodes nothing and leaves width and height as they were; any non-empty array counts as
		/// success, where Unity parses PNG or JPG data and resizes the texture.
		/// </summary>
		public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
		public void Apply() { }
	}

	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
		internal RenderTexture() { }
		public static RenderTexture active { get; set; }
		public bool Create() { return true; }
		public void Release() { }
	}

	public class Mesh : Object
	{
		public Bounds bounds { get; set; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { shader = source.shader; m_Values = new Dictionary<string, object>(source.m_Values); renderQueue = source.renderQueue; }
		internal Material() { }

		public Shader shader { get; set; }
		public int renderQueue { get; set; }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }

		T Get<T>(string name) { return m_Values.TryGetValue(name, out object v) && v is T t ? t : default(T); }
		public void SetColor(string name, Color value) { m_Values[name] = value; }
		public Color GetColor(string name) { return m_Values.ContainsKey(name) ? Get<Color>(name) : Color.white; }
		public void SetFloat(string name, float value) { m_Values[name] = value; }
		public float GetFloat(string name) { return Get<float>(name); }
		public void SetInt(string name, int value) { m_Values[name] = value; }
		public int GetInt(string name) { return Get<int>(name); }
		public void SetVector(string name, Vector4 value) { m_Values[name] = value; }
		public void SetTexture(string name, Texture value) { m_Values[name] = value; }
		public Texture GetTexture(string name) { return Get<Texture>(name); }
		public void SetTextureOffset(string name, Vector2 value) { m_Values[name + "_ST.offset"] = value; }
		public Vector2 GetTextureOffset(string name) { return Get<Vector2>(name + "_ST.offset"); }
		public void SetTextureScale(string name, Vector2 value) { m_Values[name + "_ST.scale"] = value; }
	}

	public class Renderer : Component
	{
		Material[] m_Materials;

		public bool enabled { get; set; } = true;
		public int sortingOrder { get; set; }
		public int lightmapIndex { get; set; } = -1;
		public Vector4 lightmapScaleOffset { get; set; }
		/// <summary>
		/// A zero-size box at the position; Unity gives the world bounds of what is drawn.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

		public Material[] sharedMaterials { get { return m_Materials ?? (m_Materials = new Material[] { new Material() }); } set { m_Materials = value; } }
		/// <summary>
		/// Gives the same array as sharedMaterials; Unity's materials getter instantiates copies
		/// for this renderer.
		/// </summary>
		public Material[] materials { get { return sharedMaterials; } set { m_Materials = value; } }
		public Material sharedMaterial { get { return sharedMaterials.Length > 0 ? sharedMaterials[0] : null; } set { m_Materials = new[] { value }; } }
		public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }
	}

	public class MeshRenderer : Renderer { }
	public class MeshFilter : Component
	{
		public Mesh mesh { get; set; }
	}
	public class SkinnedMeshRenderer : Renderer
	{
	}
	public class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = Color.white;
		public Sprite sprite { get; set; }
	}
	public class Sprite : Object { }

	public class LineRenderer : Renderer
	{
		Vector3[] m_Positions = new Vector3[2];
		public int positionCount { get { return m_Positions.Length; } set { System.Array.Resize(ref m_Positions, value); } }
		public void SetVertexCount(int count) { positionCount = count; }
		public void SetPosition(int index, Vector3 position) { m_Positions[index] = position; }
		public void SetPositions(Vector3[] positions) { m_Positions = (Vector3[])positions.Clone(); }
	}

	public class TrailRenderer : Renderer
	{
		public float time { get; set; } = 5f;
		public void Clear() { }
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.SceneObjects())
					if (go.activeInHierarchy && go.tag == "MainCamera")
						foreach (Component c in go.m_Components) if (c is Camera cam && cam.enabled && !cam.m_Destroyed) return cam;
				return null;
			}
		}
		/// <summary>
		/// Same as main here; Unity's current is the camera now rendering and is null outside
		/// rendering.
		/// </summary>
		public static Camera current { get { return main; } }

		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float depth { get; set; }
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
		public RenderTexture targetTexture { get; set; }
		public float aspect { get { return pixelWidth / (float)pixelHeight; } }
		public int pixelWidth { get { return Mathf.RoundToInt(Screen.width * rect.width); } }
		public int pixelHeight { get { return Mathf.RoundToInt(Screen.height * rect.height); } }
		public Rect pixelRect { get { return new Rect(Screen.width * rect.x, Screen.height * rect.y, pixelWidth, pixelHeight); } }

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			if (orthographic) return new Vector3(v.x / (orthographicSize * aspect) * 0.5f + 0.5f, v.y / orthographicSize * 0.5f + 0.5f, v.z);
			float t = Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
			if (v.z == 0f) return new Vector3(0.5f, 0.5f, 0f);
			return new Vector3(v.x / (v.z * t * aspect) * 0.5f + 0.5f, v.y / (v.z * t) * 0.5f + 0.5f, v.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 p)
		{
			float h = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2f) * p.z;
			Vector3 v = new Vector3((p.x * 2f - 1f) * h * aspect, (p.y * 2f - 1f) * h, p.z);
			return transform.position + transform.rotation * v;
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 v = WorldToViewportPoint(position);
			Rect r = pixelRect;
			return new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }
		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			Rect r = pixelRect;
			return new Vector3((position.x - r.x) / r.width, (position.y - r.y) / r.height, position.z);
		}

		public Ray ViewportPointToRay(Vector3 position)
		{
			Vector3 near = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			Vector3 far = ViewportToWorldPoint(new Vector3(position.x, position.y, farClipPlane));
			return new Ray(near, far - near);
		}
		public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(ScreenToViewportPoint(position)); }
	}

	public class Light : Behaviour
	{
		public Color color { get; set; } = Color.white;
		public float range { get; set; } = 10f;
	}
}
