/*
 * Edits a fight team's name, flag and declaration in one panel. Open stores the team info, and
 * SetDisPlay fills the inputs, the flag icon and the localized prompts from it. Each text field is
 * trimmed to its length cap with GameTool.SubInputString and then checked against the
 * reserved-word list. That happens when a single field is submitted, and again for both fields
 * when the change button is pressed. The flag is picked in a separate flag panel that reports back
 * through HandleFightTeamFlagEvent, and closing goes through FightTeamChangeInfoSgl.PopHidden.
 */
using UnityEngine;
using GSProto;
using FenbeNex;

public class FightTeamChangeInfoScript : MonoBehaviour
{
	public UIInput mFightTeamName;
    public UIHeadPortrait mFightTeamFlag;
	public UIInput mFightTeamDeclaration;
    public UILabel mLabelTeamName;
    public UILabel mLabelFightTeamDeclaration;
    /// <summary>
    /// Team info passed to Open. SetDisPlay reads the name, flag ID and notice from it, so Open
    /// must have run before SetDisPlay is called.
    /// </summary>
    public CMD_TEAM_GET_PLAYER_TEAM_INFO_SC mMyData;

    /// <summary>
    /// ID of the flag currently shown, starting at 1. SetDisPlay replaces it only when the factory
    /// returns a flag item for the stored ID, and HandleFightTeamFlagEvent replaces it with the
    /// picker's result. It is also the preselection handed to the picker.
    /// </summary>
    int mFightTeamFlagID = 1;
    /// <summary>
    /// Length caps passed to SubInputString for the name and the declaration. They are public, so
    /// the prefab can set them.
    /// </summary>
    public int iMaxNameCount = 12;
    public int iMaxDeclarationCount = 30;
	public void Open(CMD_TEAM_GET_PLAYER_TEAM_INFO_SC myData)
    {
        mMyData = myData;
        SetDisPlay();
    }
    public void SetDisPlay()
    {
        mLabelTeamName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_INPUTNAME);
        mLabelFightTeamDeclaration.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_INPUTDECLARATION);

        mFightTeamName.value = mMyData.strTeamName;
        // If the stored flag ID has no flag item, both the icon and mFightTeamFlagID keep their
        // previous values.
        TeamFlagItem item = LMMonoSignleton<FightTeamFactory>.GetInstance().GetTeamFlagItem(mMyData.iTeamFlagID);
        if (item != null)
        {
            mFightTeamFlagID = mMyData.iTeamFlagID;
            mFightTeamFlag.SetDisplay(item.mIcon);
        }
        mFightTeamDeclaration.value = mMyData.strTeamNotice;
    }
    public void OnSubmitName()
    {
        string strTmp = mFightTeamName.value;
        // Trimming happens before the reserved-word check, so the check runs on the text that
        // would actually be kept.
        strTmp = LMMonoSignleton<GameTool>.GetInstance().SubInputString(strTmp, iMaxNameCount);
        // On a reserved match, a warning tip shows for 3 seconds and the input keeps the untrimmed
        // text the player typed.
        if (strTmp != null && LMMonoSignleton<ReservedWordsManager>.GetInstance().HasKey(strTmp))
        {
            string strMsg = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_NAMEERROR_SAVE);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(strMsg, null, 3f, TipsType.Warn);
            return;
        }
        mFightTeamName.value = strTmp;
    }
    public void OnSubmitDeclaration()
    {
        string strTmp = mFightTeamDeclaration.value;
        // Same trim-then-check sequence as OnSubmitName, but with the declaration cap and the
        // declaration error text.
        strTmp = LMMonoSignleton<GameTool>.GetInstance().SubInputString(strTmp, iMaxDeclarationCount);
        if (strTmp != null && LMMonoSignleton<ReservedWordsManager>.GetInstance().HasKey(strTmp))
        {
            string strMsg = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_DECLARATIONERROR_SAVE);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(strMsg, null, 3f, TipsType.Warn);
            return;
        }
        mFightTeamDeclaration.value = strTmp;
    }
	/// <summary>
	/// Both field checks run again here because the player may press this button without submitting
	/// either field. The name is checked and written back first, so if the declaration is rejected,
	/// the trimmed name stays in the input.
	/// </summary>
	public void OnChangeTeamInfoClick()
	{
        string strTmp = mFightTeamName.value;
        strTmp = LMMonoSignleton<GameTool>.GetInstance().SubInputString(strTmp, iMaxNameCount);
        if (strTmp != null && LMMonoSignleton<ReservedWordsManager>.GetInstance().HasKey(strTmp))
        {
            string strMsg = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_NAMEERROR_SAVE);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(strMsg, null, 3f, TipsType.Warn);
            return;
        }
        mFightTeamName.value = strTmp;

        string strTmp2 = mFightTeamDeclaration.value;
        strTmp2 = LMMonoSignleton<GameTool>.GetInstance().SubInputString(strTmp2, iMaxDeclarationCount);
        if (strTmp2 != null && LMMonoSignleton<ReservedWordsManager>.GetInstance().HasKey(strTmp2))
        {
            string strMsg = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_DECLARATIONERROR_SAVE);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(strMsg, null, 3f, TipsType.Warn);
            return;
        }
        mFightTeamDeclaration.value = strTmp2;


        string strFightTeamName = mFightTeamName.value;

        // The empty check runs after trimming, so a name that SubInputString reduces to nothing is
        // rejected here as well.
        if (strFightTeamName == null || (strFightTeamName.Length == 0))
        {

            string strTmp3 = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_INPUTNAMENONULLTIPS);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(strTmp3, null, 3f, TipsType.Warn);

            return;
        }
        
        Actor mainActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (mainActor == null)
        {
            Debug.Log("actor is null");
            return;
        }

        FightTeamSystem fightTeamSys = mainActor.GetSubSystem<FightTeamSystem>();
        if (fightTeamSys == null)
        {
            Debug.Log("fightTeamSys is null");
        }

        // Reached only when both texts pass and the name is not empty. A fixed warning-style tip
        // shows, and then the panel closes through OnCloseClick.
        LMMonoSignleton<SampleTipsSgl>.GetInstance().Open("保存修改", null, 3f, TipsType.Warn);
        OnCloseClick();
    }
    public void OnChangeTeamFlagClick()
    {
        LMMonoSignleton<UIFightTeamFlagSgl>.GetInstance().Open(mFightTeamFlagID, HandleFightTeamFlagEvent);

    }
    /// <summary>
    /// Callback from the flag picker opened in OnChangeTeamFlagClick. The ID is stored even when
    /// the factory has no flag item for it; in that case only the icon stays as it was.
    /// </summary>
    public void HandleFightTeamFlagEvent(int iFlagID)
    {
        mFightTeamFlagID = iFlagID;
        TeamFlagItem item = LMMonoSignleton<FightTeamFactory>.GetInstance().GetTeamFlagItem(mFightTeamFlagID);
        if (item != null)
        {
            mFightTeamFlag.SetDisplay(item.mIcon);

        }
    }
	public void OnCloseClick()
	{
        FightTeamChangeInfoSgl.PopHidden();
	}
    /// <summary>
    /// Drops the inspector references when the object is destroyed.
    /// </summary>
    public void OnDestroy()
    {
        mFightTeamName = null;
        mFightTeamFlag = null;
        mFightTeamDeclaration = null;
        mLabelTeamName = null;
        mLabelFightTeamDeclaration = null;
    }
}
