/*
 * Drives an Android vibration plugin through a hidden Unity object that persists across scenes.
 * The static constructor runs on first use of any static member. It creates that object and
 * attaches the single component instance to it, then binds the plugin's Java class. Vibrate
 * restarts vibration and arms a countdown, and Update spends that countdown each frame.
 */
using UnityEngine;

public class EasyVibrationManager : MonoBehaviour
{
    static GameObject _attachGameObject;
    static EasyVibrationManager _instance;
    float _durationTime;

    static AndroidJavaObject _ajo;

    static EasyVibrationManager()
    {
        GameObject gameObject = new GameObject(typeof(EasyVibrationManager).Name);
        GameObject.DontDestroyOnLoad(gameObject);
        _instance = gameObject.AddComponent<EasyVibrationManager>();
        _attachGameObject = gameObject;
        _ajo = new AndroidJavaObject("com.unity.easyvibrationplugin.EasyVibration");
    }

    public static EasyVibrationManager Instance()
    {
        return _instance;
    }

    public static void StartVibrate()
    {
        if (_ajo != null)
        {
            _ajo.Call("StartVibrate");
        }
    }
    public static void StopVibrate()
    {
        if (_ajo != null)
        {
            _ajo.Call("StopVibrate");
        }
    }

    /// <summary>
    /// Stops any running vibration before starting again, so each call begins fresh and the new
    /// duration replaces any time still left.
    /// </summary>
    public static void Vibrate(float duration)
    {
        StopVibrate();
        StartVibrate();
        _instance._durationTime = duration;
    }

    void Update()
    {
        // Counts down by frame time. With Vibrate(0.5f) at a steady 60 fps, vibration stops after
        // about 30 frames.
        _durationTime -= Time.deltaTime;
        if (_durationTime < 0)
        {
            StopVibrate();
            _durationTime = 0;
        }
    }
}
