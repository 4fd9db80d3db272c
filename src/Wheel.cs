using UnityEngine;

/// <summary>
/// One wheel of the car: its WheelCollider, and the wheel model that turns with the speed and the
/// steering. A destroyed car's wheels stop turning.
/// </summary>
public class Wheel : MonoBehaviour
{
    public WheelCollider wheelCollider;
    public Transform mWheelModel;

    private float mSpinAngle = 0f;
    private bool mDestroyed = false;

    public void UpdateWheel(bool isBraking, float fSpeed, float fSteerAngle)
    {
        if (mDestroyed || mWheelModel == null)
        {
            return;
        }
        if (!isBraking && wheelCollider.radius > 0)
        {
            mSpinAngle += fSpeed / wheelCollider.radius * Mathf.Rad2Deg * Time.deltaTime;
        }
        mWheelModel.localRotation = Quaternion.Euler(mSpinAngle, fSteerAngle, 0);
    }

    public void BeDestroy()
    {
        mDestroyed = true;
    }
}
