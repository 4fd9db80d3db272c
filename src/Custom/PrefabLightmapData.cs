/*
 * Saves and restores a prefab's baked lighting. SaveLightmap records the lightmap index and
 * scale-offset of each lightmapped child MeshRenderer, together with the scene's current lightmap
 * textures, light probes and lightmaps mode, into serialized lists. LoadLightmap, run from Awake,
 * writes that data back into LightmapSettings and onto the recorded renderers, then static-batches
 * the object. A saved renderer index points into the saved texture list by position, so both lists
 * come from the same SaveLightmap call.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Custom
{
    public class PrefabLightmapData : MonoBehaviour
    {
        [System.Serializable]
        public struct Lightmap
        {
            public Texture2D lightmapColor;
            public Texture2D lightmapDir;
            public Texture2D shadowMask;
        }

        [System.Serializable]
        public struct RendererInfo
        {
            public Renderer renderer;
            public int lightmapIndex;
            public Vector4 lightmapOffsetScale;
        }

        public LightProbes m_lightProbes;
        public LightmapsMode m_lightmapsMode;
        public List<Lightmap> m_LightmapData = new List<Lightmap>();
        public List<RendererInfo> m_RendererInfo = new List<RendererInfo>();

        /// <summary>
        /// Loading at Awake applies the saved lighting as soon as an instance is created.
        /// </summary>
        void Awake()
        {
            LoadLightmap();
        }

        void OnDestroy()
        {
            m_lightProbes = null;
            m_LightmapData.Clear();
            m_LightmapData = null;
            m_RendererInfo.Clear();
            m_RendererInfo = null;
        }

        public void SaveLightmap()
        {
            m_RendererInfo.Clear();
            m_LightmapData.Clear();
            MeshRenderer[] renders = GetComponentsInChildren<MeshRenderer>();
            foreach (MeshRenderer r in renders)
            {
                // An index of -1 means the renderer has no lightmap, so it is not recorded or
                // restored.
                if (r.lightmapIndex != -1)
                {
                    RendererInfo info = new RendererInfo();
                    info.renderer = r;
                    info.lightmapOffsetScale = r.lightmapScaleOffset;
                    info.lightmapIndex = r.lightmapIndex;
                    m_RendererInfo.Add(info);
                }
            }

            m_lightProbes = LightmapSettings.lightProbes;
            m_lightmapsMode = LightmapSettings.lightmapsMode;

            // Textures are kept in their original order, so a saved lightmapIndex of 2 still
            // selects m_LightmapData[2] after loading.
            for (int i = 0; i < LightmapSettings.lightmaps.Length; i++)
            {
                Lightmap data = new Lightmap();
                data.lightmapColor = LightmapSettings.lightmaps[i].lightmapColor;
                data.lightmapDir = LightmapSettings.lightmaps[i].lightmapDir;
                data.shadowMask = LightmapSettings.lightmaps[i].shadowMask;
                m_LightmapData.Add(data);
            }
        }

        public void LoadLightmap()
        {
            LightmapSettings.lightProbes = m_lightProbes;
            LightmapSettings.lightmapsMode = m_lightmapsMode;

            // The array is sized from the saved list; an empty list produces an empty lightmap
            // array.
            LightmapData[] lightmaps = new LightmapData[m_LightmapData.Count];
            for (int i = 0; i < m_LightmapData.Count; i++)
            {
                LightmapData data = new LightmapData();
                data.lightmapColor = m_LightmapData[i].lightmapColor;
                data.lightmapDir = m_LightmapData[i].lightmapDir;
                data.shadowMask = m_LightmapData[i].shadowMask;
                lightmaps[i] = data;
            }
            // This replaces the scene-wide lightmap array as a whole, not just the entries this
            // prefab uses.
            LightmapSettings.lightmaps = lightmaps;

            // With no recorded renderers, the method returns before static batching.
            if (m_RendererInfo.Count <= 0)
            {
                return;
            }

            foreach (RendererInfo info in m_RendererInfo)
            {
                info.renderer.lightmapIndex = info.lightmapIndex;
                info.renderer.lightmapScaleOffset = info.lightmapOffsetScale;
            }

            // Batching runs last, after every recorded renderer has its index and scale-offset
            // back.
            StaticBatchingUtility.Combine(gameObject);
        }
    }
}
