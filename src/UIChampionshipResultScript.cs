/*
 * Fills the championship result dialog from a result message: score and rank text, the
 * championship's art, and the reward for the reached rank, each looked up through
 * ChampionshipFactory.
 */
using UnityEngine;
using GSProto;

public class UIChampionshipResultScript : MonoBehaviour
{
    public UITextureInfo mTexture;
    public UILabel mNowPoint;
    public UILabel mRank;
    public ChampionAwardScript mAward;
    CMD_CHAMPIONSHIP_RESULT_SC mData;

    void OnDestroy()
    {
        mTexture = null;
        mNowPoint = null;
        mRank = null;
        mAward = null;
    }

    public void SetDisplay(CMD_CHAMPIONSHIP_RESULT_SC data)
    {
        mData = data;
        mNowPoint.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAMPIONSHIP_NOWPOINT), mData.iCurScore);
        mRank.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAMPIONSHIP_NOWRANK), mData.iCurRank);
        FenbeNex.ChampionshipItem item = LMMonoSignleton<ChampionshipFactory>.GetInstance().GetChampionshipItem(mData.iId);
        // For an unknown championship id the reward text is emptied and the art is left as it was.
        if (item == null)
        {
            mAward.SetDisplay(string.Empty);
            return;
        }
        mTexture.SetDisplay(item.mArtID);
        FenbeNex.ChampionshipAwardItem awardItem = LMMonoSignleton<ChampionshipFactory>.GetInstance().GetChampionshipAwardItem(item.mSizeID, mData.iCurRank);
        // When no reward is defined for this size id and rank, the reward shows empty.
        mAward.SetDisplay(awardItem != null ? awardItem.mAward : string.Empty);
    }

    /// <summary>
    /// Confirm closes the dialog through the host singleton's PopHidden.
    /// </summary>
    public void OnConfirm()
    {
        UIChampionshipResultSgl.PopHidden();
    }
}
