/*
 * Fills the skill guide's OK button, left, right and title labels with localized text, and closes
 * the guide when clicked.
 */
using UnityEngine;
using GSProto;

public class UISkillGuide : MonoBehaviour
{
    public UILabel mButtonOKLabel;
    public UILabel mLeftLabel;
    public UILabel mRightLabel;
    public UILabel mTitleLabel;

    void OnDestroy()
    {
        mButtonOKLabel = null;
        mLeftLabel = null;
        mRightLabel = null;
        mTitleLabel = null;
    }
    public void SetDisplay()
    {
        gameObject.SetActive(true);
        mButtonOKLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SETTINGS_OK);
        mLeftLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEFT_MOVE);
        mRightLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RIGHT_FIRE);
        mTitleLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_GUESTURE);
    }

    public void OnClickEvent()
    {       
        // Pops the UI stack entry pushed when the guide opened, then destroys the guide singleton,
        // which also destroys its prefab instance.
        UIRootCacheManager.DoPop();
        UISkillGuideSgl.Hidden();
    }

}
