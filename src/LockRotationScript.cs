/*
 * Every frame resets the object's world rotation to identity, cancelling parent rotation.
 */
using UnityEngine;

public class LockRotationScript : MonoBehaviour
{
	void Update()
	{
		transform.rotation = Quaternion.Euler(0,0,0);
	}
}
