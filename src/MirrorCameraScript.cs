/*
 * Mirrors the camera by negating its local z position and turning it 180 degrees around the y
 * axis.
 */
using UnityEngine;

public class MirrorCameraScript : MonoBehaviour
{
    public Vector3 mScale = new Vector3();

    public void MirrorFlipCamera()
    {
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -transform.localPosition.z);
        transform.localRotation = Quaternion.Euler(0, 180.0f, 0.0f);
    }
}
