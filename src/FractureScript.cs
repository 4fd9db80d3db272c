using UnityEngine;

/// <summary>
/// A breaking scene block: Explosion throws every piece (a Rigidbody under this object) away from
/// the block's centre.
/// </summary>
public class FractureScript : MonoBehaviour
{
    public float mForce = 200f;

    public void Explosion()
    {
        Rigidbody[] pieces = GetComponentsInChildren<Rigidbody>();
        for (int i = 0; i < pieces.Length; i++)
        {
            pieces[i].isKinematic = false;
            Vector3 dir = pieces[i].transform.position - transform.position;
            pieces[i].AddForce(dir.normalized * mForce, ForceMode.Impulse);
        }
    }
}
