/*
 * Lets the player enter a nickname, either when creating an account or when editing an existing
 * profile. Open records the mode and, when editing, fills in the saved nickname. OnOkEvent
 * shortens the input, rejects empty or reserved names with a notice that hides after three
 * seconds, and then sends CM_SET_ACCOUNT_PROFILE. Create mode sends default profile values; edit
 * mode copies age, portrait and signature from the main actor's PlayInfoData. After sending, the
 * dialog closes and a network tip opens.
 */
using UnityEngine;
using System.Text;
using System.Collections;

public class UIReNameMessageBox : MonoBehaviour
{
    public UIInput mInput;
    public UILabel mNotice;
    public Animator mAnimator;

    public UILabel mShareCodeLabel;
    public UILabel mNickNameLabel;

    public UIInput mShareCodeInput;

    /// <summary>
    /// Length limit passed to SubInputString when the nickname is shortened.
    /// </summary>
    private int mNameCount = 12;

    /// <summary>
    /// Set by Open. It selects between sending default profile values and copying the existing
    /// ones.
    /// </summary>
    private bool mIsCreate = true;

    void OnDestroy()
    {
        mInput = null;
        mNotice = null;
        mAnimator = null;

        mShareCodeLabel = null;
        mNickNameLabel = null;

        mShareCodeInput = null;
    }

    public void Open(bool bIsCreate)
    {
        if(mAnimator != null)
        {
            // Layer -1 lets the Animator play the first state named "OpenWindow" on any layer.
            mAnimator.Play("OpenWindow", -1);
        }

        mIsCreate = bIsCreate;

        mShareCodeLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_NOTICE_SHARECODE);
        mNickNameLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_USERNAME_TIPS);

        // In create mode the input keeps whatever text it already holds.
        if (!mIsCreate)
        {
            mInput.value = PlayerPrefs.GetString(LocalConstKey.NickName, string.Empty);
        }
    }
    
    public void OnCancel()
    {
        UIReNameMessageBoxSgl.PopHidden();
    }
    
    public void OnOkEvent()
    {
        // Submit is called before the value is read, then the value is shortened and written back,
        // so the field shows what will be sent.
        mInput.Submit();
        string str = mInput.value;

        mInput.value = LMMonoSignleton<GameTool>.GetInstance().SubInputString(str, mNameCount);

		if(mInput.value == null || mInput.value.Length <= 0 )
		{
			if(mNotice != null)
			{
				mNotice.gameObject.SetActive(true);
				mNotice.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INPUT_NICK_MUST);
				StartCoroutine(WaitForSecond(3.0f));
			}
			return;
		}

		// The reserved-word check runs on the shortened name, not on the raw input.
		if(mInput.value != null && LMMonoSignleton<ReservedWordsManager>.GetInstance().HasKey(mInput.value))    
		{
			if(mNotice != null)
			{
				mNotice.gameObject.SetActive(true);
				mNotice.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INPUT_RESERVED_WORLDS);
				StartCoroutine(WaitForSecond(3.0f));
			}
			return;
		}

        if (mIsCreate)
        {
            GSProto.CSMessage cs = new GSProto.CSMessage();

            cs.iCmd = (int)GSProto.GAMECMD.CM_SET_ACCOUNT_PROFILE;
            cs.csSetProfile = new GSProto.CM_SET_ACCOUNT_PROFILE_CS();
            cs.csSetProfile.bCreate = true;
            cs.csSetProfile.profile = new GSProto.AccountProfile();
            // The UTF-8 round trip keeps valid text unchanged but replaces invalid surrogates with
            // U+FFFD.
            cs.csSetProfile.profile.strName = Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(mInput.value));
            // The share code is sent as the suggester in both modes, including when it is empty.
            cs.csSetProfile.strSuggester = mShareCodeInput.value;

            // A new account gets age 0, head 1, sex 1 and an empty signature. The flag comes from
            // the saved country.
            cs.csSetProfile.profile.iAge = 0;
            cs.csSetProfile.profile.iHeadId = 1;
            cs.csSetProfile.profile.iSex = 1;
            cs.csSetProfile.profile.strSignature = string.Empty;
            cs.csSetProfile.profile.strFlag = PlayerPrefs.GetString(LocalConstKey.Country, string.Empty);
            PBNetworkWrapper.SendData(cs, false);	
        }
        else
        {
            Actor pMyMainActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            // With no main actor or no play info, the method returns with the dialog still open
            // and no request sent.
            if (pMyMainActor == null)
            {
                return;
            }
            PlayInfoData pInfoData = pMyMainActor.GetPlayInfoData();
            if (pInfoData == null)
            {
                return;
            }

            //玩家信息
            GSProto.CSMessage cs = new GSProto.CSMessage();

            cs.iCmd = (int)GSProto.GAMECMD.CM_SET_ACCOUNT_PROFILE;
            cs.csSetProfile = new GSProto.CM_SET_ACCOUNT_PROFILE_CS();
            cs.csSetProfile.bCreate = false;
            cs.csSetProfile.profile = new GSProto.AccountProfile();
            cs.csSetProfile.profile.strName = Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(mInput.value));
            cs.csSetProfile.strSuggester = mShareCodeInput.value;

            cs.csSetProfile.profile.iAge = pInfoData.mAge;
            cs.csSetProfile.profile.iHeadId = pInfoData.mPortraitID;
            // Sex is always sent as 1 in edit mode, not copied from the existing profile.
            cs.csSetProfile.profile.iSex = 1;
            cs.csSetProfile.profile.strSignature = pInfoData.mSignature;
            cs.csSetProfile.profile.strFlag = PlayerPrefs.GetString(LocalConstKey.Country, string.Empty);
            PBNetworkWrapper.SendData(cs, false);
        }
        
        // The dialog closes right after sending, and a network tip is shown for 3 s while the
        // reply is awaited.
        UIReNameMessageBoxSgl.PopHidden();
        LMMonoSignleton<UINetTipsSgl>.GetInstance().Open(3.0f);
	}

    /// <summary>
    /// A random name replaces the input only when it is non-empty.
    /// </summary>
    public void OnRandomName()
    {
        string name = LMMonoSignleton<NameManager>.GetInstance().RandomName();
        if (name != null && name.Length > 0)
        {
            mInput.value = name;
        }
    }

    /// <summary>
    /// Each failed attempt starts its own timer, so with overlapping attempts the notice hides 3 s
    /// after the earliest one.
    /// </summary>
    private IEnumerator WaitForSecond(float fTime)
    {
        yield return new WaitForSeconds(fTime);
        mNotice.gameObject.SetActive(false);
    }
}
