/*
 * Full-screen fade overlay drawn with a RawImage. Each frame, one flag moves the image toward
 * clear and the other moves it toward black. A fade-in ends when alpha drops below 0.2: the image
 * is hidden and the one-shot start callback runs. A fade-out ends when alpha rises above 0.8: the
 * image snaps to black, stays visible, and the end callback runs. StartFadeIn and StartFadeOut set
 * the flags, the starting colour and the callback. s_Inst holds the most recently awakened
 * instance.
 */
using UnityEngine;

public class SceneFadeInOut : MonoBehaviour {
    public static SceneFadeInOut s_Inst;
    private bool sceneStarting = true;
    private bool sceneEnding = false;

    private float fadeSpeed = 5f;

    System.Action m_sceneStartedCallBack;
    System.Action m_sceneEndedCallBack;
    UnityEngine.UI.RawImage rawImage;
    RectTransform m_rt = null;

    void Awake() {
        rawImage = GetComponent<UnityEngine.UI.RawImage>();
        m_rt = GetComponent<RectTransform>();
        // The overlay is sized to the screen's pixel size once, at Awake.
        m_rt.sizeDelta = new Vector2(Screen.width, Screen.height);
        s_Inst = this;
    }

    // Use this for initialization
    void Start() {
    }

    // Update is called once per frame
    void Update() {
        if (sceneStarting) {
            UpdateStartScene();
        }
        if (sceneEnding) {
            UpdateEndScene();
        }
    }

    void FadeToClear() {
        // The step uses fixedDeltaTime, not frame time: with Unity's default 0.02 it is 5 × 0.02 =
        // 0.1, so each frame covers 10% of the remaining distance.
        rawImage.color = Color.Lerp(rawImage.color, Color.clear, fadeSpeed * Time.fixedDeltaTime);
    }

    void FadeToBlack() {
        rawImage.color = Color.Lerp(rawImage.color, Color.black, fadeSpeed * Time.fixedDeltaTime);
    }

    void UpdateStartScene() {
        rawImage.enabled = true;
        FadeToClear();
        // Starting from 0.8 alpha, alpha goes 0.72, 0.648 and so on, and drops below 0.2 after 14
        // frames.
        if (rawImage.color.a < 0.2f) {
            rawImage.color = Color.clear;
            rawImage.enabled = false;
            sceneStarting = false;
            if (m_sceneStartedCallBack != null) {
                m_sceneStartedCallBack();
                // The callback is cleared so it runs only once.
                m_sceneStartedCallBack = null;
            }
        }
    }

    void UpdateEndScene() {
        rawImage.enabled = true;
        FadeToBlack();
        // Starting from clear, alpha is 1 − 0.9^n, which passes 0.8 after 16 frames.
        if (rawImage.color.a > 0.8f) {
            rawImage.color = Color.black;
            sceneEnding = false;
            if (m_sceneEndedCallBack != null) {
                m_sceneEndedCallBack();
                m_sceneEndedCallBack = null;
            }
        }
    }

    public void StartFadeOut(System.Action action = null) {
        rawImage.enabled = true;
        sceneStarting = false;
        sceneEnding = true;
        rawImage.color = Color.clear;
        m_sceneEndedCallBack = action;
    }

    public void StartFadeIn(System.Action action = null) {
        rawImage.enabled = true;
        sceneStarting = true;
        sceneEnding = false;
        // A fade-in starts from black at 0.8 alpha, not fully opaque.
        rawImage.color = new Color(0, 0, 0, 0.8f);
        m_sceneStartedCallBack = action;
    }

    void OnDestroy() {
    }
}
