/*
 * Sets its label to the localized KEY_INVITE_WAIT_CREATE text on Start.
 */
using UnityEngine;

public class UICreateGameDisplayItem : MonoBehaviour
{

    public UILabel mLabel;


    void Start()
    {
        mLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INVITE_WAIT_CREATE);
    }

    void OnDestroy()
    {
        mLabel = null;
    }

}
