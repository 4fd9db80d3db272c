using System.Collections;
using UnityEngine;

/// <summary>
/// Flies objects along an arc from a start point to an end point, for curved shots and jumps.
/// </summary>
public class SkillCurveEffect : MonoBehaviour
{
    /// <summary>
    /// Starts the flight and returns its time in seconds: the ground distance over fSpeed. The arc
    /// is iHeight above the straight line at its middle. bIsOffsetEnd lands a little beside vEnd;
    /// bFaceForward turns the objects along the flight.
    /// </summary>
    public float DoAction(float fSpeed, Vector3 vStart, Vector3 vEnd, GameObject[] objs, bool bIsOffsetEnd, int iHeight, bool bFaceForward)
    {
        if (bIsOffsetEnd)
        {
            vEnd += new Vector3(Random.Range(-1f, 1f), 0, Random.Range(-1f, 1f));
        }
        Vector3 ground = vEnd - vStart;
        ground.y = 0;
        float fTime = fSpeed > 0 ? ground.magnitude / fSpeed : 0;
        StartCoroutine(Fly(fTime, vStart, vEnd, objs, iHeight, bFaceForward));
        return fTime;
    }

    IEnumerator Fly(float fTime, Vector3 vStart, Vector3 vEnd, GameObject[] objs, int iHeight, bool bFaceForward)
    {
        float t = 0;
        Vector3 lastPos = vStart;
        while (true)
        {
            float k = fTime > 0 ? Mathf.Clamp01(t / fTime) : 1;
            Vector3 pos = Vector3.Lerp(vStart, vEnd, k) + Vector3.up * (4 * iHeight * k * (1 - k));
            for (int i = 0; i < objs.Length; i++)
            {
                if (objs[i] == null)
                {
                    continue;
                }
                objs[i].transform.position = pos;
                if (bFaceForward && pos != lastPos)
                {
                    objs[i].transform.rotation = Quaternion.LookRotation(pos - lastPos);
                }
            }
            lastPos = pos;
            if (k >= 1)
            {
                yield break;
            }
            yield return null;
            t += Time.deltaTime;
        }
    }
}
