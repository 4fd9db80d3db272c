/*
 * Drives a settings panel. It shows PlayerPrefs toggles, the control mode, account ids and sign-in
 * state as red or green sprites and localized labels, and writes changes back to PlayerPrefs.
 * SetDisplay rebuilds the whole view, and it is called again after each toggle, language or
 * home-refresh event, and account step. Account binding runs in stages. A Facebook or Google Play
 * sign-in fills LoginManager's SSO fields, then BindCurrentAccountToSSO stores the details and
 * asks for confirmation. Its callback sends the bind request, and HandleDoBindAccountEvent copies
 * LoginManager's fields into PlayerPrefs when the reply reports success. Logout clears both stores
 * and loads the UILogo scene.
 */
using System;
using System.Collections.Generic;
using Facebook.Unity;
using GSProto;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

public class WildSettingScript : MonoBehaviour
{
    public UILabel mLanuageLabel;
    public UISprite mSoundSprite;
    public UISprite mMusicSprite;
    public UISprite mFlagSprite;
    public UILabel mLabelOprTitle;
    public UILabel mLabelOprDesc;
    public UISprite mSpriteOprBg2;
    public UILabel mLabelChannelSignInTitle;
    public UISprite mSpriteChannelSignIn;
    public UILabel mLabelChannelSignIn;
    public UILabel mLabelSocialSignInTitle;
    public UISprite mSpriteSocialSignIn;
    public UILabel mLabelSocialSignIn;
    public UILabel mLabelLanguage;
    public UISprite mSpriteRocker;
    public UISprite m3DViewSprite;
    public UILabel mLabelChannelID;
    public UILabel mLabelUUID;
    public UILabel mLabelVersion;
    public UILabel mLabelEffect;
    public UISprite mSpriteEffect;

    public GameObject mLanguageBtnObj;
    public GameObject mPlatformBtnObj;
    public GameObject mSocialBtnObj;
    public GameObject mLoginOutBtnObj;

    /// <summary>
    /// Holds the SSO type, user id, token and bind flag between BindCurrentAccountToSSO and the
    /// confirmation callback, which reads them after the dialog answers.
    /// </summary>
    private BindCurrentAccountToSSOData mBindCurrentAccountData;

    private void Start()
    {
        // Each subscription here has a matching UnSubscribeEvent in OnDestroy; the language and
        // home-refresh events rerun SetDisplay, and the bind event handles the server's bind
        // result.
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_LANGUAGE_CONFIG_CHANGE, OnLanguageConfigChange);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_DO_BINDACCOUNT, HandleDoBindAccountEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_HOMEUI, OnCountryChange);

        // On the banshu target the language button and both account buttons are hidden, so the
        // account flows cannot be started from these buttons.
        if (BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_banshu)
        {
            mLanguageBtnObj.SetActive(false);
            mPlatformBtnObj.SetActive(false);
            mSocialBtnObj.SetActive(false);
        }
    }

    public void OnOprLeft()
    {
        int iOpr = 2;
        int iMode = PlayerPrefs.GetInt(LocalConstKey.ControlMode, 0);

        // Steps back through two modes with wrap-around. Adding iOpr before the modulo keeps the
        // result non-negative, so mode 0 becomes (0 - 1 + 2) % 2 = 1 and mode 1 becomes 0.
        iMode = ((iMode - 1) + iOpr) % iOpr;

        ShowOprText(iMode);

        PlayerPrefs.SetInt(LocalConstKey.ControlMode, iMode);
    }

    public void OnOprRight()
    {
        int iOpr = 2;
        int iMode = PlayerPrefs.GetInt(LocalConstKey.ControlMode, 0);

        // Steps forward with wrap-around: 0 becomes 1, and 1 becomes (1 + 1) % 2 = 0.
        iMode = ((iMode + 1) % iOpr);

        ShowOprText(iMode);

        PlayerPrefs.SetInt(LocalConstKey.ControlMode, iMode);
    }

    /// <summary>
    /// Fills the title and description labels for a control mode; a value outside 0 to 2 leaves
    /// both labels as they were.
    /// </summary>
    public void ShowOprText(int iOpr)
    {
        switch (iOpr)
        {
            case 0:
                mLabelOprTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CONTROL_0_TITLE);
                mLabelOprDesc.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CONTROL_0_DES);
                break;
            case 1:
                mLabelOprTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CONTROL_1_TITLE);
                mLabelOprDesc.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CONTROL_1_DES);
                break;
            case 2:
                mLabelOprTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CONTROL_2_TITLE);
                mLabelOprDesc.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CONTROL_2_DES);
                break;
        }
    }

    public void SetDisplay()
    {
        mLabelUUID.mForceNoArabic = true;
        mLabelVersion.mForceNoArabic = true;
        mLabelChannelID.mForceNoArabic = true;
        if(mSoundSprite != null)
        {
            // For BattleMute, MusicMute, DoubleRocker and Effect, a stored value above zero
            // selects the red sprite, and the default 0 selects green.
            mSoundSprite.spriteName = PlayerPrefs.GetInt(LocalConstKey.BattleMute, 0) > 0 ? "btn_red_M" : "btn_green_M";
        }

        if(mMusicSprite != null)
        {
            mMusicSprite.spriteName = PlayerPrefs.GetInt(LocalConstKey.MusicMute, 0) > 0 ? "btn_red_M" : "btn_green_M";
        }

        if(mSpriteRocker != null)
        {
            mSpriteRocker.spriteName = PlayerPrefs.GetInt(LocalConstKey.DoubleRocker, 0) > 0 ? "btn_red_M" : "btn_green_M";
        }

        if (mSpriteOprBg2 != null)
        {
            // FixedJoystick and _3DView are read the other way round, where above zero is green.
            // _3DView defaults to 1, so an unset pref shows green, the same default Toggle uses
            // for that key.
            mSpriteOprBg2.spriteName = PlayerPrefs.GetInt(LocalConstKey.FixedJoystick, 0) > 0 ? "btn_green_M" : "btn_red_M";
        }

        if (mFlagSprite != null)
        {
            // A Country value of "*" shows red, and any other value, including an unset pref,
            // shows green. OnFlagShowClick switches the sent flag between "*" and empty.
            mFlagSprite.spriteName = PlayerPrefs.GetString(LocalConstKey.Country, string.Empty).Equals("*") ? "btn_red_M" : "btn_green_M";
        }

        if (m3DViewSprite != null)
        {
            m3DViewSprite.spriteName = PlayerPrefs.GetInt(LocalConstKey._3DView, 1) > 0 ? "btn_green_M" : "btn_red_M";
        }

        if (mSpriteEffect != null)
        {
            mSpriteEffect.spriteName = PlayerPrefs.GetInt(LocalConstKey.Effect, 0) > 0 ? "btn_red_M" : "btn_green_M";
        }

        ShowOprText(PlayerPrefs.GetInt(LocalConstKey.ControlMode, 0));

        // -1 is used when no zone is stored and appears as is in the UUID label, giving
        // "<uuid>@-1".
        int iZone = PlayerPrefs.GetInt(LocalConstKey.ZoneId, -1);

        mLabelLanguage.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SELECTLANGUAGE_DES);
        string ssoId  = PlayerPrefs.GetString(LocalConstKey.SSOUserID, string.Empty);
        string ssoType = PlayerPrefs.GetString(LocalConstKey.SSOType, string.Empty);
        // The channel id label is rewritten only when an SSO id is stored; otherwise it keeps its
        // previous text. A stored id with an empty type is treated as Google, so type "" and id
        // "42" displays as the Google prefix, then "*", then "42". The replaced ssoType also feeds
        // the sign-in checks below.
        if (ssoId != string.Empty)
        {
            if(ssoType == string.Empty)
            {
                ssoType = LocalConstKey.SSOGooglePrefix;
            }
          
            mLabelChannelID.text = ssoType + "*" + ssoId;
        }

        mLabelUUID.text = PlayerPrefs.GetString(LocalConstKey.UserUUID, string.Empty) + "@" + iZone;
        mLabelVersion.text = "v" + BuildSystemConfig.BUILD_VERSION;

        if (BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_google)
        {
            mLabelChannelSignInTitle.text = "Google Play Sign-In";
        }
        else if (BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_custom)
        {
            mLabelChannelSignInTitle.text = "Account Sign-in";
        }

        bool bSigned = false;
        bool bSocialSigned = false;
        // Custom and ioscn builds treat WeChat as the social account, and all other builds use
        // Facebook. bSocialSigned is true only when the stored type equals that prefix.
        if (BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_custom
        || BuildSystemConfig.BUILD_TARGET == "ioscn")
        {
            mLabelSocialSignInTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SETTING_ACCOUNT_WEXIN);
            bSocialSigned = (ssoType == LocalConstKey.SSOWeChatPrefix);
        }
        else
        {
            mLabelSocialSignInTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SETTING_ACCOUNT_FACEBOOK);
            bSocialSigned = (ssoType == LocalConstKey.SSOFacebookPrefix);
        }

        mSpriteSocialSignIn.spriteName = bSocialSigned ? "btn_green_M" : "btn_red_M";
        mLabelSocialSignIn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(bSocialSigned ? enLanguage.KEY_SETTING_ACCOUNT_BINDED : enLanguage.KEY_SETTING_ACCOUNT_UN_BINDED);

        // Once the social account is bound, its button's collider is disabled so it cannot be
        // clicked; OnBtnSocialAccount can still be reached through WildSettingSgl.
        BoxCollider bx = mSocialBtnObj.GetComponent<BoxCollider>();
        if (bx != null)
        {
            bx.enabled = !bSocialSigned;
        }

        // The platform row counts as signed when an SSO type is present and it is not the social
        // one. With type empty and id "42", the type becomes the Google prefix above, so bSigned
        // is true. A Facebook type makes bSocialSigned true and bSigned false. No id and no type
        // leaves both false.
        if (ssoType != string.Empty)
        {
            bSigned = !bSocialSigned;
        }

        mSpriteChannelSignIn.spriteName = bSigned ? "btn_green_M" : "btn_red_M";
        mLabelChannelSignIn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(bSigned ? enLanguage.KEY_SETTING_ACCOUNT_BINDED : enLanguage.KEY_SETTING_ACCOUNT_UN_BINDED);

        // As with the social button, a signed platform account disables its click target.
        BoxCollider bx1 = mPlatformBtnObj.GetComponent<BoxCollider>();
        if (bx1 != null)
        {
            bx1.enabled = !bSigned;
        }
    }

    public void OnModifyName()
    {
        // The settings panel is popped from the UI stack before the rename box opens.
        WildSettingSgl.PopHidden();
        LMMonoSignleton<UIReNameMessageBoxSgl>.GetInstance().Open(false);
    }
    
    public void OnFeedBackClick()
    {
        LMMonoSignleton<UIEvaluateSgl>.GetInstance().Open();
    }

    void OnDestroy()
    {
        // GetInstanceWithoutCreate is checked first so that teardown does not go through
        // GetInstance; the three unsubscriptions mirror Start.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_LANGUAGE_CONFIG_CHANGE, OnLanguageConfigChange);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_DO_BINDACCOUNT, HandleDoBindAccountEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_HOMEUI, OnCountryChange);
        }
        mLanuageLabel = null;
        mLabelLanguage = null;
        mSoundSprite = null;
        mMusicSprite = null;
        mLabelVersion = null;
        mSpriteChannelSignIn = null;
        mLabelChannelID = null;
        mLabelChannelSignIn = null;
        mLabelChannelSignInTitle = null;
        mLabelUUID = null;
        mSpriteOprBg2 = null;
        mLoginOutBtnObj = null;
        mLanguageBtnObj = null;
        mPlatformBtnObj = null;
        mSocialBtnObj = null;
        mFlagSprite = null;
        m3DViewSprite = null;
        mLabelEffect = null;
        mSpriteEffect = null;
    }

    public void HandleCloseEvent()
    {
        WildSettingSgl.PopHidden();
    }

    public void Toggle(string strKey)
    {
        // Flips a stored int flag: 0 becomes 1 and any other value becomes 0. The default is 1 for
        // _3DView and 0 for every other key, matching SetDisplay, so an unset _3DView reads 1 and
        // is written as 0 on the first click. SetDisplay then redraws every sprite, not only the
        // toggled one.
        bool bMask = (PlayerPrefs.GetInt(strKey, strKey == LocalConstKey._3DView ? 1 : 0) == 0);
        PlayerPrefs.SetInt(strKey, bMask ? 1 : 0);
        SetDisplay();
    }

    public void HandleSoundEvent()
    {
        Toggle(LocalConstKey.BattleMute);
    }

    public void HandleOpr2Event()
    {
        Toggle(LocalConstKey.FixedJoystick);
    }

    public void HandleRockerEvent()
    {
        Toggle(LocalConstKey.DoubleRocker);
    }

    public void OnClick3DView()
    {
        Toggle(LocalConstKey._3DView);
    }

    public void OnClickEffect()
    {
        Toggle(LocalConstKey.Effect);
    }

    public void HandleMusicEvent()
    {
        Toggle(LocalConstKey.MusicMute);
        // Runs after Toggle has written the new MusicMute value.
        LMMonoSignleton<GameTool>.GetInstance().PlayRandomBGM();
    }

    public void OnBtnLogout()
    {
        // The branch is chosen from LoginManager's in-memory SSO id and type, not from
        // PlayerPrefs. A type that matches none of the known prefixes falls back to the build
        // target: Google builds sign out of Play Games and custom builds call the native logout.
        if(LMMonoSignleton<LoginManager>.GetInstance().mSSOUserID != string.Empty)
        {
            string ssoType = LMMonoSignleton<LoginManager>.GetInstance().mSSOType;
            if(ssoType == LocalConstKey.SSOFacebookPrefix)
            {
                if (FB.IsLoggedIn)
                {
                    FB.LogOut();
                }
            }
            else if(ssoType == LocalConstKey.SSOWeChatPrefix)
            {
                // do nothing
            }
            else if(ssoType == LocalConstKey.SSOGooglePrefix)
            {
                ((PlayGamesPlatform)Social.Active).SignOut();
            }
            else if (ssoType == LocalConstKey.SSOApplePrefix)
            {
                // do nothing
            }
            else
            {
                if (BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_google)
                {
                    ((PlayGamesPlatform)Social.Active).SignOut();
                }
                else if(BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_custom)
                {
                    LMMonoSignleton<NativeBridgeManager>.GetInstance().SimpleLogout();
                }
            }
            // The user UUID reverts to the stored guest UUID, or to empty if none is stored. The
            // SSO fields are cleared in both PlayerPrefs and LoginManager so the two stores agree,
            // and the bind reminder flag is reset.
            PlayerPrefs.SetString(LocalConstKey.UserUUID, PlayerPrefs.GetString(LocalConstKey.GuestUUID, string.Empty));
            PlayerPrefs.SetString(LocalConstKey.SSOUserID, string.Empty);
            PlayerPrefs.SetString(LocalConstKey.SSOType, string.Empty);
            PlayerPrefs.SetString(LocalConstKey.SSOToken, string.Empty);
            LMMonoSignleton<LoginManager>.GetInstance().mSSOUserID = string.Empty;
            LMMonoSignleton<LoginManager>.GetInstance().mSSOType = string.Empty;
            LMMonoSignleton<LoginManager>.GetInstance().mSSOToken = string.Empty;
            LMMonoSignleton<GameManager>.GetInstance().mBindAccountReminded = false;
        }
        // Audio stops and the UILogo scene loads whether or not an SSO account was signed in.
        LMMonoSignleton<LMAudioSgl>.GetInstance().Stop();
        SceneManager.LoadScene("UILogo");
    }

    public void OnBtnExitGame()
    {
        LMMonoSignleton<LoginManager>.GetInstance().ConfirmExitGame();
    }

    private void HandleDoBindAccountEvent(int iEventID, object args)
    {
        // The net tips are hidden only when a UILogin instance already exists.
        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<UILogin>.GetInstance().HiddenNetTips();
        }

        // args must be an EventArgs_BindAccountInfo; a null mDoBindAccount makes the event a
        // no-op.
        EventArgs_BindAccountInfo e = (EventArgs_BindAccountInfo)args;
        if (e.mDoBindAccount != null)
        {
            // On a zero result, LoginManager's SSO fields are copied into PlayerPrefs. This is the
            // point where a new binding first reaches the prefs that SetDisplay reads.
            if (e.mDoBindAccount.iResult == 0)
            {
                PlayerPrefs.SetString(LocalConstKey.SSOType, LMMonoSignleton<LoginManager>.GetInstance().mSSOType);
                PlayerPrefs.SetString(LocalConstKey.SSOUserID, LMMonoSignleton<LoginManager>.GetInstance().mSSOUserID);
                PlayerPrefs.SetString(LocalConstKey.SSOToken, LMMonoSignleton<LoginManager>.GetInstance().mSSOToken);
                SetDisplay();

                // An empty stored id after a successful reply shows the disconnected tip. On the
                // unbind path, OnBtnSocialAccount clears LoginManager right after sending the
                // request, so a reply handled after that stores empty values. Otherwise the
                // connected tip is shown.
                if (PlayerPrefs.GetString(LocalConstKey.SSOUserID, string.Empty) == string.Empty)
                {
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHANNEL_SIGNIN_DISCONNECTED), null, 3f, TipsType.Warn);
                }
                else
                {
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().OpenGoodNews(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHANNEL_SIGNIN_CONNECTED), null, 3f);
                }
            }
            else
            {
                // Any non-zero result leaves PlayerPrefs untouched and shows the bind-failed
                // warning.
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SETTING_ACCOUNT_BIND_FAILED), null, 3f, TipsType.Warn);
            }
        }
    }

    /// <summary>
    /// The details are kept in mBindCurrentAccountData because the confirmation dialog answers
    /// later through HandleBindCurrentAccountToSSOCallBack. An unbind (bBind false) skips the
    /// dialog and calls the callback directly with YES, so the request is sent at once.
    /// </summary>
    void BindCurrentAccountToSSO(string ssoType, string ssoUserId, string ssoToken, bool bBind = true)
    {
        mBindCurrentAccountData.ssoType = ssoType;
        mBindCurrentAccountData.ssoUserId = ssoUserId;
        mBindCurrentAccountData.ssoToken = ssoToken;
        mBindCurrentAccountData.bBind = bBind;
        if(!bBind)
        {
            HandleBindCurrentAccountToSSOCallBack(enClickType.enType_YES);
        }else {
            MessageBoxData mbd = new MessageBoxData();
            mbd.mMessageBoxType = enMessageBoxType.enType_YES_NO;
            mbd.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_ACCOUNT_CONTENT);
            mbd.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE);
            mbd.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL);
            mbd.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
            LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(mbd, HandleBindCurrentAccountToSSOCallBack, enMessageGetMoreType.enType_Diamond);
        }
    }

    void HandleBindCurrentAccountToSSOCallBack(enClickType enType)
    {
        // The message box is popped for either answer, and only YES builds and sends the request.
        UIMessageBoxSgl.PopHidden();
        if (enType == enClickType.enType_YES)
        {
            CSMessage req = new CSMessage();
            req.iCmd = 10040;
            req.reqBindAccount = new CMD_DO_BINDACCOUNT_CS();
            req.reqBindAccount.useCurrentData = true;
            req.reqBindAccount.account = new GameAccount();
            // Binding sends the current UserUUID, while unbinding sends an empty UUID.
            req.reqBindAccount.account.strUUID = mBindCurrentAccountData.bBind ? PlayerPrefs.GetString(LocalConstKey.UserUUID, string.Empty) : string.Empty;
            // A non-empty SSO type selects the custom account form, with the type as channel key
            // and account type 9. An empty type, as passed by the Google Play path in
            // OnBtnPlatformAccount, selects the Google form with account type 3. That path also
            // passes an empty token, so strIDToken is empty.
            if (mBindCurrentAccountData.ssoType != string.Empty)
            {
                req.reqBindAccount.account.iAccountType = 9;
                req.reqBindAccount.account.customAccount = new AccountCustom();
                req.reqBindAccount.account.customAccount.channelKey = mBindCurrentAccountData.ssoType;
                req.reqBindAccount.account.customAccount.userSid = mBindCurrentAccountData.ssoUserId;
                req.reqBindAccount.account.customAccount.userToken = mBindCurrentAccountData.ssoToken;
            }
            else
            {
                req.reqBindAccount.account.iAccountType = 3;
                req.reqBindAccount.account.googleAccount = new AccountGoogle();
                req.reqBindAccount.account.googleAccount.strIDToken = mBindCurrentAccountData.ssoToken;
                req.reqBindAccount.account.googleAccount.strID = mBindCurrentAccountData.ssoUserId;
            }
            PBNetworkWrapper.SendData(req, false);
        }
    }

    void FacebookAuthCallback(ILoginResult result)
    {
        // Only a logged-in result goes on; otherwise the callback just logs.
        if (FB.IsLoggedIn)
        {
            AccessToken tok = AccessToken.CurrentAccessToken;
            Debug.Log(tok.UserId);
            foreach (string perm in tok.Permissions)
            {
                Debug.Log(perm);
            }
            // LoginManager gets the Facebook identity now, but PlayerPrefs only after the server
            // confirms the bind. The SetDisplay call below therefore still reads the old prefs and
            // shows the account as unbound.
            LMMonoSignleton<LoginManager>.GetInstance().mSSOType = LocalConstKey.SSOFacebookPrefix;
            LMMonoSignleton<LoginManager>.GetInstance().mSSOUserID = tok.UserId;
            LMMonoSignleton<LoginManager>.GetInstance().mSSOToken = tok.TokenString;
            BindCurrentAccountToSSO(LocalConstKey.SSOFacebookPrefix, tok.UserId, tok.TokenString, true);
            SetDisplay();
        }
        else
        {
            Debug.Log("User cancelled facebook login");
        }
    }

    public void OnBtnSocialAccount()
    {
        // Custom and ioscn builds take no action here.
        if (BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_custom
         || BuildSystemConfig.BUILD_TARGET == "ioscn")
        {
        }
        else
        {
            // Facebook
            string ssoType = PlayerPrefs.GetString(LocalConstKey.SSOType, string.Empty);
            string ssoId = PlayerPrefs.GetString(LocalConstKey.SSOUserID, string.Empty);
            bool bFaceBook = ssoType == LocalConstKey.SSOFacebookPrefix;
            if (bFaceBook)
            {
                string strPlayerID = PlayerPrefs.GetString(LocalConstKey.UserUUID, string.Empty);
                string strSSOPlayerID = ssoType + "*" + ssoId;
                // When UserUUID equals the same "type*id" form that SetDisplay shows, the click
                // returns without unbinding.
                if (strPlayerID == strSSOPlayerID)
                {
                    return;
                }
                else
                {
                    // An unbind request is sent only while the Facebook SDK still has a session,
                    // using that session's token; the local SSO fields are cleared either way.
                    if (FB.IsLoggedIn)
                    {
                        AccessToken tok = AccessToken.CurrentAccessToken;
                        BindCurrentAccountToSSO(LocalConstKey.SSOFacebookPrefix, tok.UserId, tok.TokenString,false);
                        FB.LogOut();
                    }
                    PlayerPrefs.SetString(LocalConstKey.SSOUserID, string.Empty);
                    PlayerPrefs.SetString(LocalConstKey.SSOType, string.Empty);
                    PlayerPrefs.SetString(LocalConstKey.SSOToken, string.Empty);
                    LMMonoSignleton<LoginManager>.GetInstance().mSSOUserID = string.Empty;
                    LMMonoSignleton<LoginManager>.GetInstance().mSSOType = string.Empty;
                    LMMonoSignleton<LoginManager>.GetInstance().mSSOToken = string.Empty;
                    SetDisplay();
                }
            }
            else
            {
                // With no Facebook binding, a login starts with these read permissions and
                // FacebookAuthCallback continues the flow.
                var perms = new List<string>() { "public_profile", "email", "user_friends" };
                FB.LogInWithReadPermissions(perms, FacebookAuthCallback);
            }
        }
    }

    public void OnBtnPlatformAccount()
    {
        string ssoType = PlayerPrefs.GetString(LocalConstKey.SSOType, string.Empty);
        string ssoId = PlayerPrefs.GetString(LocalConstKey.SSOUserID, string.Empty);
        // Any stored SSO id, whatever its type, makes this a no-op.
        if (ssoId != string.Empty)
        {
            return;
        }

        if (BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_google)
        {
            LMMonoSignleton<UINetTipsSgl>.GetInstance().Open(3f);
            // The authentication callback runs later, and the net tips opened above are hidden on
            // both outcomes.
            Social.localUser.Authenticate((bool success) =>
             {
                 if (success)
                 {
                     Debug.Log("Authentication successful");
                     Debug.Log("User ID:" + Social.localUser.id);
                     // An empty SSO type marks this as a Google Play binding, which selects the
                     // Google account form in the bind request.
                     LMMonoSignleton<LoginManager>.GetInstance().mSSOType = string.Empty;
                     LMMonoSignleton<LoginManager>.GetInstance().mSSOUserID = Social.localUser.id;
                     BindCurrentAccountToSSO(string.Empty, Social.localUser.id, string.Empty, true);
                     SetDisplay();
                     UINetTipsSgl.Hidden();
                 }
                 else
                 {
                     // On failure only LoginManager's user id is cleared, and a login-failed tip
                     // is shown.
                     LMMonoSignleton<LoginManager>.GetInstance().mSSOUserID = string.Empty;
                     Debug.Log("Authentication failed,Using localID");
                     LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOGIN_FAILED), null, 3f, TipsType.Warn);
                     UINetTipsSgl.Hidden();
                 }
             });
        }
        else if (BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_custom)
        {
        }
        else
        {
            // Builds other than google and custom report a login failure.
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOGIN_FAILED), null, 3f, TipsType.Warn);
        }
    }

    public void OnFlagShowClick()
    {
        // Computes the opposite flag: "*" becomes empty and anything else becomes "*". The Country
        // pref itself is not written here.
        string strShow = PlayerPrefs.GetString(LocalConstKey.Country, string.Empty);
        if (strShow.Equals("*"))
        {
            strShow = string.Empty;
        }
        else
        {
            strShow = "*";
        }
        // No request is sent without an actor and its play info.
        Actor mActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (mActor != null)
        {
            PlayInfoData pid = mActor.GetPlayInfoData();
            if (pid != null)
            {
                CSMessage req = new CSMessage();
                req.iCmd = 11302;
                req.csSetProfile = new CM_SET_ACCOUNT_PROFILE_CS();
                req.csSetProfile.bCreate = false;
                req.csSetProfile.profile = new AccountProfile();
                // Encoding the name to UTF-8 and decoding it again replaces any unpaired surrogate
                // with U+FFFD.
                req.csSetProfile.profile.strName = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetBytes(pid.mName));
                req.csSetProfile.strSuggester = string.Empty;
                // The other profile fields are copied from the current play info, except iSex,
                // which is always sent as 1.
                req.csSetProfile.profile.iAge = pid.mAge;
                req.csSetProfile.profile.iHeadId = pid.mPortraitID;
                req.csSetProfile.profile.iSex = 1;
                req.csSetProfile.profile.strSignature = pid.mSignature;
                req.csSetProfile.profile.strFlag = strShow;
                PBNetworkWrapper.SendData(req, false);
            }
        }

    }

    public void OnBtnQuitApp()
    {
    }

    protected void OnLanguageConfigChange(int iEventID, object args)
    {
        // A language change reruns SetDisplay, which reloads every localized label.
        SetDisplay();
    }

    protected void OnCountryChange(int iEventID, object args)
    {
        // Fires on EVENT_GLOBAL_REFRESH_HOMEUI and redraws the whole panel.
        SetDisplay();
    }

    public void HandleLanuageEvent()
    {
        LMMonoSignleton<UILanguageSelectSgl>.GetInstance().Open();
    }

    public void OnTestEvent()
    {
        Actor mActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        PlayInfoData pid = mActor.GetPlayInfoData();

        // Sends the player's UUID with a TestUnityAnalytics event.
        LMMonoSignleton<AnalyticsManager>.GetInstance().Event("TestUnityAnalytics", pid.mUUID);
    }

    
}
