/*
 * Runs the loading screen that downloads asset bundles and then leads into login. StartDownLoad
 * takes the manifest and resource URLs from LoginManager's login data and passes them to
 * AssetBundleMgr, which reports back through OnAssetBundleProgress and OnAssetBundleInitFinish.
 * Update and OnAssetBundleInitFinish share mPass and mFinish, so the finish callback fires from
 * whichever of the two runs last: the end of initialisation or the point three seconds after
 * StartDownLoad. After the download, a saved SSO account, a guest, Facebook, Google Play Games or
 * the native bridge can start login; all but the native bridge go through DoRealLogin, which hides
 * the form, shows a network tip and calls LoginManager.Connect.
 */
using UnityEngine;
using System.Collections;
using Facebook.Unity;
using System.Collections.Generic;

public class UIDownLoad : MonoBehaviour
{

    public UILabel mContent;
    public UILabel mTitle;
    public UISlider mSlider;
    public UITexture mNameCh;
    public UITexture mNameNoCh;
    public LMZoneList mZoneList;
    public GameObject mLoginForm;
    
    public GameObject mOKBtn;
    public delegate void HanleDownloadFinishDelegate();
    [HideInInspector]
    public HanleDownloadFinishDelegate OnDownloadFinish;

    /// <summary>
    /// Fallback used only until StartDownLoad replaces both URLs with values from the login data.
    /// </summary>
    private string mStrPreUrlDirectory = System.Environment.GetEnvironmentVariable("GAME_DOWNLOAD_URL") ?? "http://203.0.113.10/gameDownload";
    private string mStrRealUrlDirectory = System.Environment.GetEnvironmentVariable("GAME_DOWNLOAD_URL") ?? "http://203.0.113.10/gameDownload";

    /// <summary>
    /// Set by StartDownLoad. Until then it is 0, so Update measures from app start and can set
    /// mPass before any download begins.
    /// </summary>
    private float mStartTime = 0.0f;

    /// <summary>
    /// Minimum time, in seconds, the loading screen stays up before the finish callback may run,
    /// even if bundle initialisation ends sooner.
    /// </summary>
    private float mTempTime = 3.0f;

    /// <summary>
    /// Keeps Update polling until the finish callback has been dispatched from either path. Nothing
    /// resets it to true.
    /// </summary>
    private bool mCheckDownload = true;

    /// <summary>
    /// True once mTempTime has passed since mStartTime. OnAssetBundleInitFinish reads it to decide
    /// between dispatching now and leaving the dispatch to Update.
    /// </summary>
    private bool mPass = false;

    /// <summary>
    /// Set only when initialisation succeeds before the minimum time has passed. If the time had
    /// already passed, the finish is dispatched at once and this stays false, and
    /// getDownloadFinishState reports that value.
    /// </summary>
    private bool mFinish = false;


    void OnDestroy()
    {
        OnDownloadFinish = null;
        mContent = null;
        mTitle = null;
        mSlider = null;
        mNameCh = null;
        mNameNoCh = null;
        mZoneList = null;
        mOKBtn = null;
        mLoginForm = null;
    }

    void Start()
    {
        // Google and iOS builds show mNameNoCh; every other target shows mNameCh.
        if(BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_google || BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_ios)
        {
            mNameCh.gameObject.SetActive(false);
            mNameNoCh.gameObject.SetActive(true);
        }
        else
        {
            mNameCh.gameObject.SetActive(true);
            mNameNoCh.gameObject.SetActive(false);
        }
        // Ten keys, KEY_SSO_TIPS_MAX included. Next(10) returns 0 to 9, so any of them, MAX too,
        // can be picked as the tip text.
        List<enLanguage> tipsList = new List<enLanguage>();
        tipsList.Add(enLanguage.KEY_SSO_TIPS_0);
        tipsList.Add(enLanguage.KEY_SSO_TIPS_1);
        tipsList.Add(enLanguage.KEY_SSO_TIPS_2);
        tipsList.Add(enLanguage.KEY_SSO_TIPS_3);
        tipsList.Add(enLanguage.KEY_SSO_TIPS_4);
        tipsList.Add(enLanguage.KEY_SSO_TIPS_5);
        tipsList.Add(enLanguage.KEY_SSO_TIPS_6);
        tipsList.Add(enLanguage.KEY_SSO_TIPS_7);
        tipsList.Add(enLanguage.KEY_SSO_TIPS_8);
        tipsList.Add(enLanguage.KEY_SSO_TIPS_MAX);

        mContent.text = LMMonoSignleton<PreRunManager>.GetInstance().GetText(tipsList[new System.Random().Next(tipsList.Count)]);
        mContent.gameObject.SetActive(true);
		// On the Google target, Play Games is configured and activated here, before
		// OnLoginChannelAccount calls Social.localUser.Authenticate.
		if (BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_google)
		{
			GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder().Build();
			GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);
			GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
			GooglePlayGames.PlayGamesPlatform.Activate();
		}
    }

    /// <summary>
    /// Can be called again from the error-box retry. Each call resets mStartTime, so the
    /// three-second minimum starts over, and it re-reads the URLs from the current login data.
    /// </summary>
    public void StartDownLoad(HanleDownloadFinishDelegate callback)
    {
        mStartTime = Time.realtimeSinceStartup;

        // The experience-service flag, set by UILogo when the local build is newer than the
        // server's version, selects the arraignment manifest and asset URLs instead of the normal
        // pair.
        if(LMMonoSignleton<LoginManager>.GetInstance().mExperienceService)
        {
            mStrPreUrlDirectory = LMMonoSignleton<LoginManager>.GetInstance().mLoginJosnData.arraignment_manifest_url;
            mStrRealUrlDirectory = LMMonoSignleton<LoginManager>.GetInstance().mLoginJosnData.arraignment_asserts_url;
        }
        else
        {
            mStrPreUrlDirectory = LMMonoSignleton<LoginManager>.GetInstance().mLoginJosnData.manifest_url;
            mStrRealUrlDirectory = LMMonoSignleton<LoginManager>.GetInstance().mLoginJosnData.asserts_url;
        }

        OnDownloadFinish = callback;
        // Activating the object lets Update run and poll the minimum time.
        this.gameObject.SetActive(true);
        Debug.Log("manifest|" + mStrPreUrlDirectory + "|res|" + mStrRealUrlDirectory);
        AssetBundleMgr.InitlizeAssetBundle(mStrPreUrlDirectory, mStrRealUrlDirectory, this.OnAssetBundleInitFinish, this.OnAssetBundleProgress);
    }

    public void EndDownLoad()
    {
        OnDownloadFinish = null;
    }

    /// <summary>
    /// Example: StartDownLoad at 10.0 s and initialisation ends at 11.2 s, so mPass is false and
    /// mFinish is set. At about 13.0 s Update sees more than 3 s and dispatches. If initialisation
    /// instead ends at 14.0 s, Update has already set mPass and OnAssetBundleInitFinish dispatches
    /// directly.
    /// </summary>
    void Update()
    {
        if (mCheckDownload)
        {
            float d_value = Time.realtimeSinceStartup - mStartTime;
            if(d_value > mTempTime)//3s
            {
                mPass = true;
                if (mFinish == true)
                {
                    mCheckDownload = false;
                    DoDownloadFinish();
                }
            }
            else
            {
                // Resetting matters after a retry: the new mStartTime makes the elapsed time small
                // again.
                mPass = false;
            }
        }
    }

    protected void OnAssetBundleInitFinish(bool bOK, string strErrMsg)
    {
        Debug.Log("OnAssetBundleInitFinish bOK : " + bOK + " strErrMsg : " + strErrMsg);

        // On failure, an OK-only box without a close button is shown. Its button restarts the
        // whole download through HandleDownloadErrorMessageBoxCallback.
        if (!bOK)
        {
            MessageBoxData messageBoxData = new MessageBoxData();
            messageBoxData.mMessageBoxType = enMessageBoxType.enType_OK;
            messageBoxData.mTitle = LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_NOTICE_TITLE);
            messageBoxData.mContent = LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_NONETWORK_TIPS);
            messageBoxData.mMidBtnDes = LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_NOTICE_OK);
            messageBoxData.mShowClose = false;
            LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(messageBoxData, HandleDownloadErrorMessageBoxCallback, enMessageGetMoreType.enType_Diamond);
            return;
        }

        // The slider is filled and then hidden once initialisation succeeds.
        if (mSlider != null)
        {
            mSlider.value = 1.0f;
            mSlider.gameObject.SetActive(false);
        }

        if(mPass == true)
        {
            mCheckDownload = false;
            DoDownloadFinish();
        }
        else
        {
            mFinish = true;
        }
    }

    /// <summary>
    /// Passes the current OnDownloadFinish back in, so the retry keeps the same callback. If
    /// EndDownLoad has already cleared it, the retry carries null.
    /// </summary>
    private void HandleDownloadErrorMessageBoxCallback(enClickType type)
    {
        UIMessageBoxSgl.PopHidden();
        StartDownLoad(OnDownloadFinish);
    }

    /// <summary>
    /// fProgress is a percentage. For example, 42.6 sets the slider to 0.426 and shows "43%",
    /// because {0:0} rounds. Byte counts are divided by 1024 to show kilobytes, so 51200 shows as
    /// 50K.
    /// </summary>
    protected void OnAssetBundleProgress(DownLoadProgress downLoadProgress)
    {
        if (mSlider != null)
        {
            mSlider.value = ((float)downLoadProgress.fProgress) / 100.0f;
        }
       
        // During the download phase the text shows the percentage and sizes, or only the unzip
        // text while compressing. Outside the download phase it shows the unzip text followed by
        // "100%".
        if (downLoadProgress.bDownload == true)
        {
            if (downLoadProgress.bCompressing == false)
            {
                mTitle.text = LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_RES_TIPS) + string.Format("{0:0}", downLoadProgress.fProgress) + "% (" + (downLoadProgress.fDownLoadBytes/1024) + "K / " + (downLoadProgress.fTotalBytes/1024) + "K)";
            }
            else
            {
                mTitle.text = LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_UNZIP_TIPS);
            }
        }
        else
        {
            mTitle.text = LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_UNZIP_TIPS) + "100%";
        }
    }

    public void SetSlider(bool b)
    {
        if (mSlider != null)
        {
            mSlider.gameObject.SetActive(b);
        }
    }

    /// <summary>
    /// After EndDownLoad clears the callback, any later dispatch does nothing.
    /// </summary>
    private void DoDownloadFinish()
    {
        if (OnDownloadFinish != null)
        {
            OnDownloadFinish();
        }
    }

    /// <summary>
    /// A non-empty saved SSO user ID skips the form. The saved type and token are copied into
    /// LoginManager and the connection starts straight away.
    /// </summary>
    public void ShowLoginButtons()
    {
        mContent.gameObject.SetActive(false);
        mSlider.gameObject.SetActive(false);
        string SSOUserID = PlayerPrefs.GetString(LocalConstKey.SSOUserID, string.Empty);
        if (SSOUserID != string.Empty )//自动登录
        {  
            UnityEngine.Debug.Log("Auto fast login");
            LMMonoSignleton<LoginManager>.GetInstance().mSSOUserID = SSOUserID;
            LMMonoSignleton<LoginManager>.GetInstance().mSSOType =PlayerPrefs.GetString(LocalConstKey.SSOType,string.Empty);
            LMMonoSignleton<LoginManager>.GetInstance().mSSOToken =PlayerPrefs.GetString(LocalConstKey.SSOToken, string.Empty);
            DoRealLogin();
        }
        else
        {
            ShowLoginForm();
        }
    }

    /// <summary>
    /// A saved guest UUID is written as the UserUUID before connecting. With none saved, the stored
    /// UserUUID is left as it is.
    /// </summary>
    public void OnLoginGuest()
    {
        string guestUUID = PlayerPrefs.GetString(LocalConstKey.GuestUUID, string.Empty);
        if (guestUUID != string.Empty)//自动登录
        {
            PlayerPrefs.SetString(LocalConstKey.UserUUID, guestUUID);
        }
        DoRealLogin();
    }

    /// <summary>
    /// Message-box variant of guest login: only YES connects, and the box is popped whatever was
    /// clicked.
    /// </summary>
    private void HandleLoginGuest(enClickType type)
    {
        if (type == enClickType.enType_YES)
        {
            string guestUUID = PlayerPrefs.GetString(LocalConstKey.GuestUUID, string.Empty);
            if (guestUUID != string.Empty)//自动登录
            {
                PlayerPrefs.SetString(LocalConstKey.UserUUID, guestUUID);
            }
            DoRealLogin();
        }
        UIMessageBoxSgl.PopHidden();                
    }

    /// <summary>
    /// Success stores the Facebook user ID with the Facebook SSO prefix as type and an empty token,
    /// then connects. Cancellation or failure only logs, leaving the form as it is.
    /// </summary>
    void FacebookAuthCallback(ILoginResult result)
    {
        
        if (FB.IsLoggedIn)
        {
            // AccessToken class will have session details
            var aToken = AccessToken.CurrentAccessToken;
            // Print current access token's User ID
            Debug.Log(aToken.UserId);
            // Print current access token's granted permissions
            foreach (string perm in aToken.Permissions)
            {
                Debug.Log(perm);
            }
            LMMonoSignleton<LoginManager>.GetInstance().mSSOUserID = aToken.UserId;
            LMMonoSignleton<LoginManager>.GetInstance().mSSOType = LocalConstKey.SSOFacebookPrefix;
            LMMonoSignleton<LoginManager>.GetInstance().mSSOToken = string.Empty;
            Debug.Log("UserID:" + LMMonoSignleton<LoginManager>.GetInstance().mSSOUserID + " SSOType:" + LMMonoSignleton<LoginManager>.GetInstance().mSSOType);
            DoRealLogin();
        }
        else
        {
            Debug.Log("User cancelled facebook login");
        }
    }

    public void OnLoginSocialAccount()
    {
        // On the custom and "ioscn" targets this only logs; no login request is made there.
        if (BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_custom || BuildSystemConfig.BUILD_TARGET == "ioscn")
        {
            Debug.Log("Login with wechat ...");
        }
        else
        {
            Debug.Log("Login with facebook ...");
            var perms = new List<string>() { "public_profile", "email", "user_friends" };
            // The result arrives asynchronously in FacebookAuthCallback.
            FB.LogInWithReadPermissions(perms, FacebookAuthCallback);
        }
       
    }

    /// <summary>
    /// HideLoginForm schedules the form to reappear in 5 s. The Google branch connects on success;
    /// on failure it clears the SSO ID, warns, hides the network tip and shows the form at once.
    /// </summary>
    public void OnLoginChannelAccount()
    {
        Debug.Log("Account login");
        HideLoginForm();
        LMMonoSignleton<UINetTipsSgl>.GetInstance().Open(3.0f);

		if (BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_google)
		{
			LMMonoSignleton<UINetTipsSgl>.GetInstance().Open(3.0f);
			Social.localUser.Authenticate((bool success) =>
		    {
			    if (success)
			    {
				    Debug.Log("Authentication successful");
				    Debug.Log("User ID:" + Social.localUser.id);
                    // A Play Games login sends an empty SSO type together with the platform user
                    // ID.
                    LMMonoSignleton<LoginManager>.GetInstance().mSSOType = string.Empty;
                    LMMonoSignleton<LoginManager>.GetInstance().mSSOUserID = Social.localUser.id;
                    DoRealLogin();
			    }
			    else
			    {
				    LMMonoSignleton<LoginManager>.GetInstance().mSSOUserID = string.Empty;
				    Debug.Log("Authentication failed,Using localID");
			        LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOGIN_FAILED), null, 3, TipsType.Warn);
			        UINetTipsSgl.Hidden();
			        ShowLoginForm();
			    }
		    });
		}
		else if(BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_custom)
		{
			// The native bridge handles this login itself; nothing here calls DoRealLogin.
			LMMonoSignleton<NativeBridgeManager>.GetInstance().SimpleLogin();
        }
		else
		{
            //提示没登录
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOGIN_FAILED), null, 3, TipsType.Warn);
        }
    }

    /// <summary>
    /// Called by name through Invoke, so renaming it breaks HideLoginForm. It also opens the zone
    /// list when one is assigned.
    /// </summary>
    private void ShowLoginForm()
    {
        if(mZoneList)
            mZoneList.Open();

        if (mLoginForm)
        {
            mLoginForm.SetActive(true);            
        }
    }

    private void HideLoginForm()
    {
        
        if (mLoginForm)
        {
            mLoginForm.SetActive(false);
        }
        // Nothing in this class cancels this, so the form comes back after 5 s whether or not
        // login has finished.
        Invoke("ShowLoginForm", 5.0f);
    }

    /// <summary>
    /// The ping tick is stopped and the existing network connection closed before Connect, so the
    /// new login starts on a fresh connection.
    /// </summary>
    private void DoRealLogin()
    {
        LMMonoSignleton<LoginManager>.GetInstance().StopPingTick();
        Debug.Log("DoRealLogin Start");
        LMNetworkManager.Close();
        HideLoginForm();
        LMMonoSignleton<UINetTipsSgl>.GetInstance().Open(3.0f);
        LMMonoSignleton<LoginManager>.GetInstance().Connect();
    }

    /// <summary>
    /// Posts the current language to the news URL from the login data. If there is no login data or
    /// the URL is empty, nothing is requested and no tip is shown.
    /// </summary>
    public void SetAnnouncement(UIAnnouncementScript.OnOKCallBack c = null)
    {
        WWWForm wForm = new WWWForm();
        wForm.AddField("lang", LMMonoSignleton<LocManager>.GetInstance().GetCurLangStr());
        LoginJosnData pLoginJosnData = LMMonoSignleton<LoginManager>.GetInstance().mLoginJosnData;
        if (pLoginJosnData != null)
        {
            string url = pLoginJosnData.news_url;
            if (url != null && url.Length > 0)
            {
                LMMonoSignleton<UINetTipsSgl>.GetInstance().Open(3.0f);
                StartCoroutine(GetSend(url, wForm, c));
            }
        }
    }

    /// <summary>
    /// Waits for the request to finish and then hides the network tip that SetAnnouncement opened.
    /// </summary>
    public IEnumerator GetSend(string url, WWWForm wForm, UIAnnouncementScript.OnOKCallBack c = null)
    {
        WWW data = new WWW(url, wForm);
        yield return data;
        UINetTipsSgl.Hidden();
        if (data != null)
        {
           
        }
    }

    public bool getDownloadFinishState()
    {
        return mFinish;
    }
}
