/*
 * Keeps particle or renderer materials clipped to an NGUI soft-clip panel. It turns the panel's
 * clip rectangle into world-space min/max corners and writes them to the _Area vector of materials
 * using either of the two clip shaders. Start applies it at once and schedules a repeat every
 * ClipInterval seconds, and OnDestroy cancels the schedule. A panel without soft clipping gets no
 * clipping at all.
 */
using UnityEngine;

public class CustomUIClipper : MonoBehaviour
{
    private const string ShaderName1 = "Custom/Alpha Blend Clip";
    private const string ShaderName2 = "Custom/Particles Additive Clip";

    private const float ClipInterval = 0.5f;

    public UIPanel m_targetPanel;
    private Shader m_shader;
    
    void Start()
    {
        if (m_targetPanel != null && m_targetPanel.clipping == UIDrawCall.Clipping.SoftClip)
        {
            if (!IsInvoking("Clip"))
            {
                InvokeRepeating("Clip", 0, ClipInterval);
            }
            Clip();
        }
    }

    Vector4 CalcClipArea()
    {
        Vector4 ClipArea = m_targetPanel.finalClipRegion;
        // The clip region is center plus size; this turns it into corners, e.g. center (0,0) and
        // size (200,100) become (-100,-50,100,50).
        Vector4 panelclipregion = new Vector4()
        {
            x = ClipArea.x - ClipArea.z * 0.5f,
            y = ClipArea.y - ClipArea.w * 0.5f,
            z = ClipArea.x + ClipArea.z * 0.5f,
            w = ClipArea.y + ClipArea.w * 0.5f
        };

        UIRoot root = m_targetPanel.root;
        Vector3 size = m_targetPanel.transform.position;

        // Treats the view as 2 world units tall. With a 1280x720 screen and a 1280x720 manual
        // size, both scales are 2/720 ≈ 0.00278 per UI unit, and the larger of the two is used.
        float aspect = (float)Screen.width / Screen.height;
        float height = 2.0f;
        float width = height * aspect;
        float yScale = height / root.manualHeight;
        float xScale = width / root.manualWidth;

        float maxval = Mathf.Max(xScale, yScale);

        // Offsets the scaled corners by the panel's world position, giving (minX, minY, maxX,
        // maxY).
        Vector4 panelrealclipregion = new Vector4()
        {
            x = size.x + panelclipregion.x * maxval,
            y = size.y + panelclipregion.y * maxval,
            z = size.x + panelclipregion.z * maxval,
            w = size.y + panelclipregion.w * maxval
        };

        return panelrealclipregion;
    }

    void Clip()
    {
        Vector4 panelrealclipregion = CalcClipArea();

        ParticleSystemRenderer psr = GetComponent<ParticleSystemRenderer>();
        if (psr != null)
        {
            // Renderer.material returns this renderer's own material instance, so the particle
            // material and the trail material are each updated separately.
            Material material = psr.material;
            if (material != null && (material.shader.name == ShaderName1 || material.shader.name == ShaderName2))
            {
                material.SetVector("_Area", panelrealclipregion);
            }

            material = psr.trailMaterial;
            if (material != null && (material.shader.name == ShaderName1 || material.shader.name == ShaderName2))
            {
                material.SetVector("_Area", panelrealclipregion);
            }
        }
        else
        {
            Renderer[] rendererList = GetComponents<Renderer>();
            for (int i = 0; i < rendererList.Length; i++)
            {
                Material material = rendererList[i].material;
                if (material.shader.name == ShaderName1 || material.shader.name == ShaderName2)
                {
                    material.SetVector("_Area", panelrealclipregion);
                }
            }
        }
    }

    void OnDestroy()
    {
        CancelInvoke("Clip");
    }
}
