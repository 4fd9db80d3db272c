/*
 * Plays a clip once as positional sound from a temporary child object that removes itself:
 * Play3DSoundEffect builds the object with full 3D blend and linear falloff between 1 and 10
 * units, Start plays the clip, and Update destroys the object once the source stops.
 */
using UnityEngine;

class Audio3D : MonoBehaviour {
    AudioSource m_AudioSource;

    // Use this for initialization
    void Start () {
        m_AudioSource = GetComponent<AudioSource>();
        m_AudioSource.PlayOneShot(m_AudioSource.clip);
    }

    void Update()
    {
        if (!m_AudioSource.isPlaying)
        {
            Object.Destroy(gameObject);
        }
    }

    public static void Play3DSoundEffect(AudioClip audio, GameObject go){
        GameObject audio3dGameObject = new GameObject();
        // Start runs on a later frame, so the AudioSource and settings added below are in place
        // before it reads them.
        audio3dGameObject.AddComponent<Audio3D>();
        AudioSource audioSource = audio3dGameObject.AddComponent<AudioSource>();
        audioSource.clip = audio;
        audioSource.playOnAwake = false;
        audioSource.spatialBlend = 1f;
        audioSource.minDistance = 1f;
        audioSource.maxDistance = 10f;
        audioSource.rolloffMode = AudioRolloffMode.Linear; // Linear  Logarithmic
        audio3dGameObject.transform.parent = go.transform;
        audio3dGameObject.transform.position = go.transform.position;
    }

    void OnDestroy(){

        m_AudioSource = null;
    }
}
