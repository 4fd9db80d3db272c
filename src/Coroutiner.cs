using System.Collections;
using UnityEngine;

/// <summary>
/// Runs coroutines for code that has no MonoBehaviour of its own, or whose object may go away
/// before the coroutine ends: they run on this singleton, which survives scene loads.
/// </summary>
public class Coroutiner : LMMonoSignleton<Coroutiner>
{
    public static new Coroutine StartCoroutine(IEnumerator routine)
    {
        MonoBehaviour runner = GetInstance();
        return runner.StartCoroutine(routine);
    }
}
