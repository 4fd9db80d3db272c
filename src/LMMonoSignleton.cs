/*
 * Generic lazy singleton for components: it looks up an existing instance of T in the scene, or
 * creates a persistent GameObject carrying a new T and places it under MonoSingletonRoot when that
 * object exists.
 */
using UnityEngine;

public class LMMonoSignleton<T> : MonoBehaviour where T : Component
{
    private static GameObject _attachGameObject = null;
    /// <summary>
    /// Static fields are kept per closed generic type, so each T has its own instance and its own
    /// created object.
    /// </summary>
    static private T _instance;

    public static bool HasInstance()
    {
        return _instance != null;
    }

    public static T GetInstance()
    {
        if (_instance == null)
        {
            // A scene object found here is adopted without DontDestroyOnLoad and is not recorded
            // in _attachGameObject.
            _instance = FindObjectOfType(typeof(T)) as T;
            
            if (_instance == null)
            {
                GameObject obj = new GameObject(typeof(T).Name);

                // The created holder survives scene loads until DestroyInstance is called.
                DontDestroyOnLoad(obj);

                _instance = obj.AddComponent<T>();

                GameObject parent = GameObject.Find("MonoSingletonRoot");
                if (parent != null)
                {
                    obj.transform.parent = parent.transform;
                }
                _attachGameObject = obj;
            }
        }
        return _instance;
    }

    public static T GetInstanceWithoutCreate()
    {
        if (_instance == null)
        {
            _instance = FindObjectOfType(typeof(T)) as T;
        }

        return _instance;
    }

    /// <summary>
    /// Destroys the instance's GameObject and the created holder, which are the same object when
    /// GetInstance created it, then clears both fields so the next GetInstance searches or creates
    /// again.
    /// </summary>
    public static void DestroyInstance()
    {
        if (_instance != null)
        {
            Destroy(_instance.gameObject);
        }

        _instance = null;

        if (_attachGameObject != null)
        {
            Destroy(_attachGameObject);
        }

        _attachGameObject = null;
    }
}
