/*
 * Turns the attached object by -15 degrees about Z every 0.1 s, which is 150 degrees a second,
 * from Awake until destroyed.
 */
using UnityEngine;

public class WaitRotationScript : MonoBehaviour
{
    float iRotationAngle;
    float iCurrentAngle;

    void Awake()
    {
        iRotationAngle = 15.0f;
        InvokeRepeating("Rotate", 0.0f, 0.1f);
    }

    void Rotate()
    {
        transform.Rotate(new Vector3(0.0f, 0.0f, -iRotationAngle));
    }

    void OnDestroy()
    {
        CancelInvoke();
    }
}
