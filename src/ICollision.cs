/*
 * Interface for objects that report their collision bounds and their GameObject.
 */
using UnityEngine;

public interface ICollision {

	Bounds GetBounds();

	GameObject GetGameObject();
}
