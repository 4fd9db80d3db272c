/*
 * Shows a recording indicator: SetDisplay toggles the whole object, and UpdateAudio writes the
 * time into a localized format string and shows the first iLouder level objects.
 */
using UnityEngine;

/// <summary>
//
/// 语音表现
/// 
/// </summary>
public class UIAudioPerform : MonoBehaviour {

    public GameObject [] mLounderArray;
    public UILabel mTime;
    void OnDestroy()
    {
        for (int i = 0; i < mLounderArray.Length; i++)
        {
            mLounderArray[i] = null;
        }
        mLounderArray = null;
        mTime = null;
    }
    public void SetDisplay(bool bShow)
    {
        this.gameObject.SetActive(bShow);
    }
    public void UpdateAudio(int iTime, int iLouder)
    {
        if (mTime != null)
        {
            mTime.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_AUDIONOTE_TALKING), iTime.ToString());
        }
        if (mLounderArray != null)
        {
            for (int i = 0; i < mLounderArray.Length; i++)
            {
                if (mLounderArray[i] != null)
                {
                    // Example with five level objects and iLouder 3: indices 0 to 2 are shown and
                    // 3 and 4 hidden. iLouder 0 or less hides all of them.
                    if (i < iLouder)
                    {
                        mLounderArray[i].SetActive(true);
                    }
                    else
                    {
                        mLounderArray[i].SetActive(false);
                    }
                }
            }
        }
    }
}
