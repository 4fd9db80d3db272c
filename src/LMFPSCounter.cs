/*
 * Every updateInterval seconds, writes two rates to the UILabel on the same object as
 * "rendered/fixed", e.g. "58/50", and colours the label by the rendered rate.
 */
using System.Collections.Generic;
using UnityEngine;

using System.Text;

public class LMFPSCounter : MonoBehaviour {

    public float updateInterval = 0.5f;

    private float accum = 0;
    private int frames = 0;
    private float timeleft;
    private UILabel label;
    private int fixedUpdateTime;

    private StringBuilder fpsStringBuilder = new StringBuilder();

    void Awake()
    {
        useGUILayout = false;
    }

    void Start()
    {
        label = transform.GetComponent<UILabel>();
        timeleft = updateInterval;
    }

    void FixedUpdate()
    {
        fixedUpdateTime++;
    }

    void Update()
    {
        timeleft -= Time.deltaTime;
        // Each frame adds its instantaneous rate scaled by timeScale; e.g. 0.02 s frames at
        // timeScale 1 add 50 each, and the average over the counted frames is shown.
        accum += Time.timeScale / Time.deltaTime;
        ++frames;
        if (timeleft <= 0.0f)
        {
            float fps = accum / frames;
            float logicfps = 0;
            // Counts FixedUpdate calls over the interval; e.g. 25 calls in 0.5 s give 50.
            logicfps = fixedUpdateTime / updateInterval;

            fixedUpdateTime = 0;

            fpsStringBuilder.Remove(0, fpsStringBuilder.Length);
            fpsStringBuilder.Append((int)fps);
            fpsStringBuilder.Append("/");
            fpsStringBuilder.Append((int)logicfps);
            label.text = fpsStringBuilder.ToString();
            // The label is red below 10, yellow from 10 to under 30, and green at 30 and above.
            if (fps < 10)
            {
                label.color = Color.red;
            }
            else if (fps < 30)
            {
                label.color = Color.yellow;
            }
            else
            {
                label.color = Color.green;
            }
            timeleft = updateInterval;
            accum = 0.0f;
            frames = 0;
        }
    }
}
