/*
 * Shows one season honor row. The label is a localized template formatted with the season ID, and
 * the cap icon comes from the factory entry for the honor level when one exists. Null data leaves
 * the row unchanged.
 */
using UnityEngine;

public class UIFightTeamSeasonItem : LMBaseCellScript
{
    public UILabel mLabelSeasonName;
    public UITextureInfo mTextureInfo;

    public void SetDisPlay(GSProto.HonorList data)
    {
        if (data != null)
        {
            string des = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_SEASONITEMDES);

            mLabelSeasonName.text = string.Format(des, data.iSeasonID);

            FenbeNex.FightTeamCapItem item = LMMonoSignleton<FightTeamFactory>.GetInstance().GetTeamCapItem(data.iHonorLevel);
            if (item != null)
            {
                mTextureInfo.SetDisplay(item.mCapIcon, true, null);
            }
        }
    }

    private void OnDestroy()
    {
        mLabelSeasonName = null;
        mTextureInfo = null;

        base.OnDestroy();
    }
}
