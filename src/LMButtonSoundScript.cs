/*
 * Plays a UI sound when the attached button is clicked, chosen by the buttonEvent field set on the
 * component.
 */
using UnityEngine;

public class LMButtonSoundScript : MonoBehaviour {
    public enButtonEventType buttonEvent = enButtonEventType.CLICK;
    void OnClick()
    {
        switch (buttonEvent)
        {
            case enButtonEventType.CLICK:
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_UI_CLICK, null);
                break;
            case enButtonEventType.CLOSE:
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_CLOSE, null);
                break;
            // CANCEL and TAG share the CLICK sound, and only CLOSE and BUY have their own; an
            // unlisted value logs an error and plays nothing.
            case enButtonEventType.CANCEL:
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_UI_CLICK, null);
                break;
            case enButtonEventType.TAG:
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_UI_CLICK, null);
                break;
            case enButtonEventType.BUY:
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_UI_BUY, null);
                break;
            default:
                UnityEngine.Debug.LogError("未能识别的类型");
                break;
        }
        
    }
}
