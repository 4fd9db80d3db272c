/*
 * Runs the startup logo screen and decides whether the game may proceed to download and login.
 * After a 2.5 s delay, GotoDownLoading checks network reachability and fetches the server config
 * JSON from a URL with a time stamp added to its query. Depending on the response, it shows a
 * retry box, a maintenance box that quits, or an update prompt; otherwise it stores the login data
 * in LoginManager and starts UIDownLoad or skips straight to HandleDownLoadFinishEvent. That
 * handler prepares resources, music and zones, then calls processLogin either directly or after
 * LoginManager.TestHosts, depending on whether a zone ID is saved.
 */
using UnityEngine;
using System;
using System.Collections;

public class UILogo : MonoBehaviour
{
    public UIDownLoad mUIDownLoad;
    public UILabel mGameDes;
    public GameObject mZenneRexLogoObj;
    public UILabel mWarning;
    public AudioClip mLogoAudio;
    /// <summary>
    /// Built once in logoInit and reused for every retry, so retries send the same time value.
    /// </summary>
    private string mHttpUrl = string.Empty;
    /// <summary>
    /// Filled only on the low-version path, and read when the player chooses YES to update.
    /// </summary>
    private string mDownloadAppUrl = string.Empty;

    void OnDestroy()
    {
        // Cancels the delayed start so it does not run against a destroyed object.
        CancelInvoke("GotoDownLoading");
        mUIDownLoad = null;
        mGameDes = null;
        mZenneRexLogoObj = null;
        mWarning = null;
        mLogoAudio = null;
    }

    void Start()
    {
        // Locks to landscape first. Auto-rotation is enabled only after the portrait options are
        // turned off below.
        Screen.orientation = ScreenOrientation.Landscape;
        if (BuildSystemConfig.BUILD_TARGET.Equals(BuildSystemConfig.TARGET_custom))
        {
            LMMonoSignleton<NativeBridgeManager>.GetInstance().SimpleInit();
        }
		// On Google and iOS builds the description and warning labels are hidden.
		bool openComplaince =BuildSystemConfig.BUILD_TARGET.Equals(BuildSystemConfig.TARGET_google) || BuildSystemConfig.BUILD_TARGET.Equals(BuildSystemConfig.TARGET_ios);

        mGameDes.gameObject.SetActive(!openComplaince);
        mWarning.gameObject.SetActive(!openComplaince);
        // Only schedules the network step, so the label texts and logo sound set below are in
        // place before it runs.
        logoInit();
        mWarning.text = LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_NOTICE_DES);
        mGameDes.text = LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_LOGO_CONFIRM);
        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(mLogoAudio);

        Screen.autorotateToPortrait = false;
        Screen.autorotateToPortraitUpsideDown = false;
        Screen.autorotateToLandscapeLeft = true;
        Screen.autorotateToLandscapeRight = true;
        Screen.orientation = ScreenOrientation.AutoRotation;

    }

    /// <summary>
    /// On the custom target the URL comes from the native bridge, with GAME_SERVER_HOST as fallback
    /// when that is null or empty.
    /// </summary>
    private void logoInit()
    {
        LMMonoSignleton<LoginManager>.GetInstance().mFromLogo = true;
        string loginHttpUrl = BuildSystemConfig.GAME_SERVER_HOST;
		if(BuildSystemConfig.BUILD_TARGET.Equals(BuildSystemConfig.TARGET_custom))
		{
			loginHttpUrl = LMMonoSignleton<NativeBridgeManager>.GetInstance().GetConfigJsonUrl();
		}
		//如果没有连接上native
		if(loginHttpUrl == null || loginHttpUrl.Length <= 0)
		{
			loginHttpUrl = BuildSystemConfig.GAME_SERVER_HOST;
		}
        Debug.Log("LoginHttpUrl : " + loginHttpUrl);
        // Seconds since the Unix epoch, with a fractional part. It is appended as "?time=", so
        // each launch requests a different URL; for a host H and a value of 12.5 the URL becomes
        // "H?time=12.5".
        double timeStamp = (DateTime.Now - new DateTime(1970, 1, 1).ToLocalTime()).TotalSeconds;
        string url = loginHttpUrl + "?time=" + timeStamp;
        mHttpUrl = url;
        // GotoDownLoading is invoked by name after 2.5 s.
        Invoke("GotoDownLoading", 2.5f);
    }

    private IEnumerator GetSend(string url)
    {
        WWW postData = new WWW(url);
        yield return postData;

        if (postData != null)
        {
            // A request error shows an OK box whose button calls GotoDownLoading again, rechecking
            // reachability before resending.
            if (postData.error != null)
            {
                Debug.LogError(postData.error);
                mUIDownLoad.gameObject.SetActive(true);
                mUIDownLoad.SetSlider(false);
                MessageBoxData messageBoxData = new MessageBoxData();
                messageBoxData.mMessageBoxType = enMessageBoxType.enType_OK;
                messageBoxData.mTitle = LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_NOTICE_TITLE);
                messageBoxData.mContent = LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_NONETWORK_TIPS);
                messageBoxData.mMidBtnDes = LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_NOTICE_OK);
                messageBoxData.mShowClose = false;
                LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(messageBoxData, HandleRequestErrorMessageBoxCallback, enMessageGetMoreType.enType_Diamond);
            }
            else
            {
                if (postData.text != null && postData.text.Length > 0)
                {
                    LoginJosnData loginJosnData = JsonUtility.FromJson<LoginJosnData>(postData.text);
                    // Assigned to LoginManager.mLoginJsonData before any check. The mLoginJosnData
                    // field that UIDownLoad reads is set only on the normal path below.
                    LMMonoSignleton<LoginManager>.GetInstance().mLoginJsonData = loginJosnData;
                    if (loginJosnData != null)
                    {
                        VersionData mLocalVersionData = new VersionData(BuildSystemConfig.BUILD_VERSION);
                        // Maintenance is checked before version, so a maintenance flag wins even
                        // when the build is also out of date.
                        VersionData mMinVersionData = new VersionData(loginJosnData.min_version);

                        // 是否维护中
                        if (loginJosnData.maintenance != null && loginJosnData.maintenance.Length > 0 && int.Parse(loginJosnData.maintenance) > 0)
                        {
                            // Runs when maintenance is non-empty and parses to an integer above
                            // zero, for example "1". The box offers one button, and
                            // HandleServerBusyMessageBoxCallback quits.
                            mUIDownLoad.gameObject.SetActive(true);
                            mUIDownLoad.SetSlider(false);
                            MessageBoxData messageBoxData = new MessageBoxData();
                            messageBoxData.mMessageBoxType = enMessageBoxType.enType_OK;
                            messageBoxData.mTitle = LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_NOTICE_TITLE);
                            messageBoxData.mContent = LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_SERVERBUSY_TIPS);
                            messageBoxData.mMidBtnDes = LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_NOTICE_OK);
                            messageBoxData.mShowClose = false;
                            LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(messageBoxData, HandleServerBusyMessageBoxCallback, enMessageGetMoreType.enType_Diamond);
                        }
                        else if (mMinVersionData.largerThan(mLocalVersionData))
                        {
                            // The server's minimum version is above this build: YES opens
                            // app_update_url, NO quits.
                            mUIDownLoad.gameObject.SetActive(true);
                            mUIDownLoad.SetSlider(false);
                            mDownloadAppUrl = loginJosnData.app_update_url;
                            MessageBoxData messageBoxData = new MessageBoxData();
                            messageBoxData.mMessageBoxType = enMessageBoxType.enType_YES_NO;
                            messageBoxData.mTitle = LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_NOTICE_TITLE);
                            messageBoxData.mContent = LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_LOWVERSION_TIPS);
                            messageBoxData.mLeftBtnDes = LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_NOTICE_NO);
                            messageBoxData.mRightBtnDes = LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_NOTICE_YES);
                            messageBoxData.mShowClose = false;
                            LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(messageBoxData, HandleLowVersionMessageBoxCallback, enMessageGetMoreType.enType_Diamond);
                        }
                        else
                        {
                            // When the local build is newer than the server's published version,
                            // mExperienceService becomes true, and UIDownLoad then uses the
                            // arraignment URLs.
                            LMMonoSignleton<LoginManager>.GetInstance().mLoginJosnData = loginJosnData;
                            LMMonoSignleton<LoginManager>.GetInstance().mVersionData = new VersionData(LMMonoSignleton<LoginManager>.GetInstance().mLoginJosnData.version);
                            LMMonoSignleton<LoginManager>.GetInstance().mExperienceService = mLocalVersionData.largerThan(LMMonoSignleton<LoginManager>.GetInstance().mVersionData);                           
                            // With DOWNLOAD_OPEN off, the asset download is skipped and the finish
                            // handler runs at once.
                            if(CommonConfig.DOWNLOAD_OPEN)
                            {
                                if (mUIDownLoad != null)
                                {
                                    mUIDownLoad.StartDownLoad(HandleDownLoadFinishEvent);
                                }
                            }
                            else
                            {
                                HandleDownLoadFinishEvent();
                            }
                        }
                    }
                    else
                    {
                        Debug.LogError(" loginJosnData is null !!! ");
                    }
                }
                else
                {
                    Debug.LogError(" postData.text is null !!! ");
                }
            }
        }
        else
        {
            Debug.LogError(" postData is null !!! ");
        }
    }

    /// <summary>
    /// Retrying goes through GotoDownLoading, not GetSend, so a lost connection now leads to the
    /// quit box.
    /// </summary>
    private void HandleRequestErrorMessageBoxCallback(enClickType type)
    {
        UIMessageBoxSgl.PopHidden();
        GotoDownLoading();
    }

    protected void HandleServerBusyMessageBoxCallback(enClickType type)
    {
        UIMessageBoxSgl.PopHidden();
        Application.Quit();
    }

    /// <summary>
    /// Click types other than YES and NO only close the box.
    /// </summary>
    protected void HandleLowVersionMessageBoxCallback(enClickType type)
    {
        UIMessageBoxSgl.PopHidden();
        if (type == enClickType.enType_YES)
        {
            Application.OpenURL(mDownloadAppUrl);
        }
        else if (type == enClickType.enType_NO)
        {
            Application.Quit();
        }
    }

    private void HandleDownLoadFinishEvent()
    {
        Debug.Log("=++=HandleDownLoadFinishEvent()=++=");
        if (mUIDownLoad != null)
        {
            // Clears UIDownLoad's callback so no later dispatch re-enters this handler.
            mUIDownLoad.EndDownLoad();
        }
        GameRes.Init();
        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayBGM(enSound.KEY_BGM_CHOOSESEVER, true);
        LMMonoSignleton<LoginManager>.GetInstance().InitZone();
        mUIDownLoad.SetSlider(false);
        mUIDownLoad.gameObject.SetActive(true);
        mUIDownLoad.SetSlider(false);
        // With a saved zone ID, login proceeds at once. Otherwise LoginManager.TestHosts runs
        // first and calls processLogin when done.
        if (PlayerPrefs.HasKey(LocalConstKey.ZoneId))
        {
            processLogin();
        }
        else
        {
            LMMonoSignleton<LoginManager>.GetInstance().TestHosts(processLogin);
        }

    }

    /// <summary>
    /// Requests the announcement and then shows the login buttons. A saved SSO account makes
    /// ShowLoginButtons connect directly.
    /// </summary>
    private void processLogin()
    {
        mUIDownLoad.SetAnnouncement(null);
        mUIDownLoad.ShowLoginButtons();
    }

    /// <summary>
    /// When there is no network, an OK box is shown whose button quits the app. Otherwise the
    /// config request starts.
    /// </summary>
    private void GotoDownLoading()
    {
        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            mUIDownLoad.gameObject.SetActive(true);
            mUIDownLoad.SetSlider(false);
            MessageBoxData messageBoxData = new MessageBoxData();
            messageBoxData.mMessageBoxType = enMessageBoxType.enType_OK;
            messageBoxData.mTitle = LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_NOTICE_TITLE);
            messageBoxData.mContent = LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_NONETWORK_TIPS);
            messageBoxData.mMidBtnDes = LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_NOTICE_OK);
            messageBoxData.mShowClose = false;
            LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(messageBoxData, HandleNotReachableMessageBoxCallback, enMessageGetMoreType.enType_Diamond);
        }
        else
        {
            StartCoroutine(GetSend(mHttpUrl));
        }
    }

    protected void HandleNotReachableMessageBoxCallback(enClickType type)
    {
        UIMessageBoxSgl.PopHidden();
        Application.Quit();
    }

    /// <summary>
    /// isCallLogin stays true on every non-custom target, so this login retry can only happen in
    /// custom builds. There it runs when focus returns, UIDownLoad reports its finish flag and the
    /// native bridge reports no login call.
    /// </summary>
    private void OnApplicationFocus(bool focus)
    {
        bool isCallLogin = true;
        if (BuildSystemConfig.BUILD_TARGET.Equals(BuildSystemConfig.TARGET_custom))
        {
            isCallLogin = LMMonoSignleton<NativeBridgeManager>.GetInstance().GetIsCallLogin();
        }
        if (focus == true && mUIDownLoad.getDownloadFinishState() == true && isCallLogin == false)
        {
            processLogin();
        }
    }
}
