/*
 * Disconnect dialog that shows the localized disconnect text at start; its button handler asks
 * LoginManager to reconnect.
 */
using UnityEngine;
using GSProto;

public class UIReLogin : MonoBehaviour
{
    public UILabel mContent;

    void OnDestroy()
    {
        mContent = null;
    }

    void Start()
    {
        mContent.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DISCONECT_TIPS);
    }

    public void OnReLoginEvent()
    {
        LMMonoSignleton<LoginManager>.GetInstance().ReConnect();
    }
}
