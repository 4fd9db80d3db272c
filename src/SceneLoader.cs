using UnityEngine;

/// <summary>
/// Loads mSceneName additively on Start. A null or empty name loads nothing.
/// </summary>
public class SceneLoader : MonoBehaviour
{
    public string mSceneName;
	// Use this for initialization
	void Start()
	{
        if (mSceneName != null && mSceneName != string.Empty)
        {
            Application.LoadLevelAdditive(mSceneName);
        }
	}

	// Update is called once per frame
	void Update()
	{

	}
}
