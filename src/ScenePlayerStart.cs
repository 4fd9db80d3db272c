using UnityEngine;

/// <summary>
/// Player start point carrying an ID. Its object deactivates on Awake.
/// </summary>
public class ScenePlayerStart : MonoBehaviour {

    public int ID = 0;
	// Use this for initialization
	void Awake () {
        gameObject.SetActive(false);
	}
}
