/*
 * Has no members; it only marks the object it is attached to.
 */
using UnityEngine;

public class SceneRefreshPoint : MonoBehaviour
{
}
