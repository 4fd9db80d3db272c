using UnityEngine;

/// <summary>
/// Breaks a destroyed tank into pieces: each piece in mFracturedObjs is thrown away from the blast
/// point, along the explosion direction when one is set, and FracturedObjectReSet puts the pieces
/// back where they were.
/// </summary>
public class TankFractureScript : MonoBehaviour
{
    public Rigidbody[] mFracturedObjs;

    private Vector3[] mLocalPos;
    private Quaternion[] mLocalRot;
    private Vector3 mExplosionDirection = Vector3.zero;

    void Awake()
    {
        mLocalPos = new Vector3[mFracturedObjs.Length];
        mLocalRot = new Quaternion[mFracturedObjs.Length];
        for (int i = 0; i < mFracturedObjs.Length; i++)
        {
            mLocalPos[i] = mFracturedObjs[i].transform.localPosition;
            mLocalRot[i] = mFracturedObjs[i].transform.localRotation;
        }
    }

    public void SetExplosionDirection(Vector3 vDirection)
    {
        mExplosionDirection = vDirection;
    }

    public void PlayFracturedEffect(Vector3 vPos, float fForce)
    {
        gameObject.SetActive(true);
        for (int i = 0; i < mFracturedObjs.Length; i++)
        {
            Rigidbody piece = mFracturedObjs[i];
            piece.gameObject.SetActive(true);
            piece.isKinematic = false;
            Vector3 dir = (piece.transform.position - vPos).normalized + mExplosionDirection.normalized;
            piece.AddForce(dir.normalized * fForce, ForceMode.Impulse);
        }
    }

    public void FracturedObjectReSet()
    {
        for (int i = 0; i < mFracturedObjs.Length; i++)
        {
            Rigidbody piece = mFracturedObjs[i];
            piece.velocity = Vector3.zero;
            piece.angularVelocity = Vector3.zero;
            piece.isKinematic = true;
            piece.transform.localPosition = mLocalPos[i];
            piece.transform.localRotation = mLocalRot[i];
        }
        mExplosionDirection = Vector3.zero;
    }

    /// <summary>
    /// Puts the pieces back and hides them.
    /// </summary>
    public void Clear()
    {
        FracturedObjectReSet();
        gameObject.SetActive(false);
    }
}
