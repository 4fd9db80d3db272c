/*
 * Destroys its own GameObject once the attached ParticleSystem's duration has passed since Start.
 */
using UnityEngine;

public class ParticleRecycleSelf : MonoBehaviour
{
    private float startTime;
    private float duration;

    void Start()
    {
        startTime = Time.time;
        ParticleSystem particle = GetComponent<ParticleSystem>();
        if (particle != null)
            duration = particle.duration;
        else
            Debug.LogWarning("This gameObject don't have Component ParticleSystem");

    }
    void Update()
    {
        // Without a ParticleSystem, duration stays 0; the elapsed time is still 0 in Start's
        // frame, so the object is destroyed on the next frame.
        if (Time.time - startTime > duration)
            if (gameObject != null)
                Destroy(gameObject);
    }
}
