/*
 * Shakes the object, usually the battle UI's main camera, by moving its local position along x and
 * opposite z for one sine period, then restores it. The coroutine and DoStopShake share the saved
 * start position and the shaking flag, so a stop can put the camera back mid-shake. The static
 * helpers look up the CameraShake on UIBattle's main camera and do nothing if any link is missing.
 */
using UnityEngine;
using System.Collections;

internal class CameraShake : MonoBehaviour
{
    private Coroutine m_ShakeCoroutine;
    private Vector3 m_ShakeOriginalPos;
    private bool m_Shaking;

    public IEnumerator Shake(float duration, float magnitude)
    {
        Vector3 originalPos = transform.localPosition;
        m_ShakeOriginalPos = originalPos;
        m_Shaking = true;
        float elapsedTime = 0.0f;

        // A zero or negative duration skips the loop, so the position is just restored at once.
        while (elapsedTime < duration && duration > 0.0f)
        {
            // One full sine cycle over the duration: with 0.16s and 0.035, elapsed 0.04 gives
            // sin(π/2)·0.035 = 0.035, elapsed 0.08 gives 0, and elapsed 0.12 gives -0.035.
            float curMagnitude = Mathf.Sin(2 * Mathf.PI * (elapsedTime / duration)) * magnitude;
            transform.localPosition = originalPos + new Vector3(curMagnitude, 0, -curMagnitude);
            elapsedTime += Time.deltaTime;
            yield return 0;
        }

        transform.localPosition = originalPos;
        m_Shaking = false;
    }
    public void DoStartShake(float duration, float magnitude)
    {
        m_ShakeCoroutine = StartCoroutine(Shake(duration, magnitude));
    }
    public void DoStopShake()
    {
        if (m_ShakeCoroutine != null)
        {
            StopCoroutine(m_ShakeCoroutine);
            m_ShakeCoroutine = null;
        }
        if (m_Shaking)
        {
            transform.localPosition = m_ShakeOriginalPos;
            m_Shaking = false;
        }
    }
    public static void StartShake(float duration = 0.16f, float magnitude = 0.035f)
    {
        if (LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate() != null && LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate().MainCamera != null)
        {
            CameraShake cameraShake = LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate().MainCamera.GetComponent<CameraShake>();
            if (cameraShake != null)
            {
                // Stopping first restores the untouched position. Otherwise the new shake would
                // record the displaced position as its origin and leave the camera offset.
                cameraShake.DoStopShake();
                cameraShake.DoStartShake(duration, magnitude);
            }
        }
    }
    public static void StopShake()
    {
        if (LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate() != null && LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate().MainCamera != null)
        {
            CameraShake cameraShake = LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate().MainCamera.GetComponent<CameraShake>();
            if (cameraShake != null)
            {
                cameraShake.DoStopShake();
            }
        }
    }
}
