/*
 * Fills the rank rules window with localised text. SetDisplay closes the login guide, chooses one
 * of two titles from the flag, fills six group labels, three description labels and the heading,
 * and then activates the window. The back button pops the window through UISegmentSgl.
 */
using UnityEngine;

public class UISegmentAbout : MonoBehaviour {
    public UILabel mTitle;
    public UILabel mTitle2;
    public UILabel[] mSegmentArray;
    public UILabel mSegment;
    public UILabel[] mSegmentDes;
    public UITextureInfo mTextureInfo;

    void OnDestroy()
    {
        mTitle = null;
        mTitle2 = null;
        for (int i = 0; i < mSegmentArray.Length; i++)
        {
            mSegmentArray[i] = null;
        }
        mSegmentArray = null;
        mSegment = null;
        for (int i = 0; i < mSegmentDes.Length; i++)
        {
            mSegmentDes[i] = null;
        }
        mSegmentDes = null;
    }

    /// <summary>
    /// Sets the background texture once, when the component first starts.
    /// </summary>
    void Start()
    {
        mTextureInfo.SetDisplay("bj_1", false);
    }

    /// <summary>
    /// mSegmentArray needs at least six labels and mSegmentDes at least three, because they are
    /// indexed directly.
    /// </summary>
    public void SetDisplay(bool bIsJueSha)
    {
        //新手引导关闭
        UILoginGuideSgl.Hidden();

        if (bIsJueSha)
        {
            mTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_JUNXIAN_RULE6);
        }
        else
        {
            mTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_JUNXIAN_RULE1);
        }
        mTitle2.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_JUNXIAN_RULE2);

        // Group keys map to labels in order, so key GROUP1 fills label 0.
        this.mSegmentArray[0].text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_JUNXIAN_GROUP1);
        this.mSegmentArray[1].text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_JUNXIAN_GROUP2);
        this.mSegmentArray[2].text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_JUNXIAN_GROUP3);
        this.mSegmentArray[3].text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_JUNXIAN_GROUP4);
        this.mSegmentArray[4].text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_JUNXIAN_GROUP5);
        this.mSegmentArray[5].text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_JUNXIAN_GROUP6);
        // Description keys run in reverse, so label 0 gets DES_3 and label 2 gets DES_1.
        this.mSegmentDes[0].text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_JUNXIAN_DES_3);
        this.mSegmentDes[1].text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_JUNXIAN_DES_2);
        this.mSegmentDes[2].text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_JUNXIAN_DES_1);
        this.mSegment.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_JUNXIAN);
        // The object is activated last, after all text is set.
        this.gameObject.SetActive(true);
    }

    public void OnBackEvnet()
    {
        UISegmentSgl.PopHidden();
    }
}
