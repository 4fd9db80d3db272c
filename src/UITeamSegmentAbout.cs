/*
 * Fills a rules panel with localized titles, segment names and descriptions, then activates it.
 * The back button closes it through UITeamSegmentSgl and the guide button opens UITeamGuideSgl.
 * Start sets the background texture once.
 */
using UnityEngine;
public class UITeamSegmentAbout : MonoBehaviour
{
    public UILabel mTitle;
    public UILabel mTitle2;
    public UILabel [] mSegmentArray;
    public UILabel mSegment;
	public UILabel [] mSegmentDes;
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
        mTextureInfo = null;
    }
    // Use this for initialization
    public void Start ()
    {
        mTextureInfo.SetDisplay("bj_1", false, null);
	}

    public void SetDisplay()
    {
        // UILoginGuideSgl is hidden each time the panel is filled.
        UILoginGuideSgl.Hidden();
        mTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DUANWEI_RULE1);
        mTitle2.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DUANWEI_RULE2);
        // Labels are indexed directly: mSegmentArray needs at least 7 entries and mSegmentDes at
        // least 5, or these lines throw IndexOutOfRangeException.
        mSegmentArray[0].text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DUANWEI_1);
        mSegmentArray[1].text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DUANWEI_2);
        mSegmentArray[2].text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DUANWEI_3);
        mSegmentArray[3].text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DUANWEI_4);
        mSegmentArray[4].text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DUANWEI_5);
        mSegmentArray[5].text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DUANWEI_6);
        mSegmentArray[6].text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DUANWEI_7);
        // The first three description labels take DES keys 3, 2 and 1 in reverse order; the last
        // two follow their index.
        mSegmentDes[0].text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DUANWEI_DES_3);
        mSegmentDes[1].text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DUANWEI_DES_2);
        mSegmentDes[2].text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DUANWEI_DES_1);
        mSegmentDes[3].text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DUANWEI_DES_4);
        mSegmentDes[4].text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DUANWEI_DES_5);

        mSegment.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DUANWEI);
        this.gameObject.SetActive(true);
    }

    public void OnBackEvnet()
    {
        // PopHidden destroys the singleton, and with it this panel, only when the cache manager
        // pops the segment entry.
        UITeamSegmentSgl.PopHidden();
	}

    public void OnTeamGuideClick()
    {
        LMMonoSignleton<UITeamGuideSgl>.GetInstance().Open();
    }
}
