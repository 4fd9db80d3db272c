/*
 * Turbo visuals for the car. Play starts the first entry of turboParticles and the main particle,
 * and Stop halts the main particle. The isPlaying flag makes repeated Play calls leave a running
 * main particle untouched, and makes Stop act only when it is running. The sound and level methods
 * hold no code.
 */
using UnityEngine;

public class TurboEffect : MonoBehaviour
{
    [SerializeField] private ParticleSystem mainTurboParticle;
    [SerializeField] private ParticleSystem[] turboParticles;

    [SerializeField] private AudioClip[] turboSounds;
    [SerializeField] private AudioClip turboStartSound;
    [SerializeField] private AudioClip turboSound;
    [SerializeField] private AudioClip turboStopSound;

    private int level;

    private bool isPlaying;

    private void Awake()
    {
    }

    public void Play()
    {
        PlayTurboParticle();
        PlayMainTurboParticle();

        PlayStartTurboSound();
        PlayTurboSound();
    }

    private void PlayMainTurboParticle()
    {
        if (isPlaying == true)
        {

        }
        else
        {
            isPlaying = true;

            mainTurboParticle.Play();
        }
    }

    private void PlayStartTurboSound()
    {
    }

    private void PlayStopTurboSound()
    {
    }

    private void PlayTurboParticle()
    {
        // Only index 0 is used; the array needs at least one system or this throws
        // IndexOutOfRangeException.
        turboParticles[0].Play();
    }

    private void PlayTurboSound()
    {
    }

    private void ResetLevel()
    {
        level = 0;
    }

    public void Stop()
    {
        StopMainTurboParticle();
        StopTurboSound();
    }

    private void StopMainTurboParticle()
    {
        if (isPlaying == true)
        {
            isPlaying = false;

            mainTurboParticle.Stop();
        }
        else
        {

        }
    }

    private void StopTurboSound()
    {
    }
}
