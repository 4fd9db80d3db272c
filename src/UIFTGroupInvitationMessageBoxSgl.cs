/*
 * Shows an invitation dialog with a player's name, a head portrait, a team segment label and a
 * description. UIFTGroupInvitationMessageBoxSgl creates the prefab once, under a given parent or
 * under UIRootCache, and UIFTGroupInvitationMessageBoxScript renders the MessageBoxData on it. A
 * second Open while the instance exists only refreshes the content and callback, without pushing
 * again or replaying the animation. Button clicks report YES or NO to the stored callback, and the
 * close button acts exactly like the left button. PopHidden removes the UIRootCacheManager entry
 * and destroys the singleton, which in turn destroys the prefab instance.
 */
using UnityEngine;
using System;

public class UIFTGroupInvitationMessageBoxScript : MonoBehaviour
{
    /// <summary>
    /// Slot 0 is the left button, 1 the middle and 2 the right; Refresh indexes all three slots.
    /// </summary>
    public GameObject[] mBtnArray;
    public UILabel[] mBtnLabelArray;
    public UISprite[] mBtnSpriteArray;

    public UILabel mContent;
    public UILabel mTitle;
    public GameObject mCloseBtnObj;

    public UIHeadPortrait mHead;
    /// <summary>
    /// Refresh always hides mRankObj and always shows mDanObj, so this box shows only the team
    /// segment view.
    /// </summary>
    public GameObject mRankObj;
    public GameObject mDanObj;
    public UILabel mLabelLevel;

    public UILabel mLabelDes;

    public Animator mAnimator;

    private MessageBoxData mMessageBoxData;
    private OnEventCallBack onEventCallBack;

    /// <summary>
    /// Nulls every array slot and reference on destroy; each array's Length is read, so the arrays
    /// must have been assigned.
    /// </summary>
    void OnDestroy()
    {
        for (int i = 0; i < mBtnArray.Length; ++i)
        {
            mBtnArray[i] = null;
        }
        mBtnArray = null;
        for (int i = 0; i < mBtnLabelArray.Length; ++i)
        {
            mBtnLabelArray[i] = null;
        }
        mBtnLabelArray = null;
        for (int i = 0; i < mBtnSpriteArray.Length; ++i)
        {
            mBtnSpriteArray[i] = null;
        }
        mBtnSpriteArray = null;
        mLabelLevel = null;
        mHead = null;
        mRankObj = null;
        mDanObj = null;
        mContent = null;
        mTitle = null;
        mLabelDes = null;
        mCloseBtnObj = null;
        mAnimator = null;
    }

    /// <summary>
    /// Fills the content before playing OpenWindow (layer -1 plays the first state with that name);
    /// this runs only when the singleton first creates the box.
    /// </summary>
    public void Open(MessageBoxData messageBoxData, OnEventCallBack callback)
    {
        Refresh(messageBoxData, callback);
        if(mAnimator!=null)
            mAnimator.Play ("OpenWindow", -1);
    }

    /// <summary>
    /// Stores the data and callback for the click handlers; a later call replaces both, so earlier
    /// callers stop receiving clicks.
    /// </summary>
    public void Refresh(MessageBoxData messageBoxData, OnEventCallBack callback)
    {
        if (mCloseBtnObj != null)
            mCloseBtnObj.SetActive(messageBoxData.mShowClose);

        mMessageBoxData = messageBoxData;
        onEventCallBack = callback;
        mTitle.text = mMessageBoxData.mTitle;
        // The main label shows the player name field, not mContent, and the description label
        // shows strInvitationDes.
        mContent.text = mMessageBoxData.mPlayerName;
        mLabelDes.text = mMessageBoxData.strInvitationDes;

        // When the portrait lookup for mHeadID returns an empty string, the portrait for head ID 1
        // is shown instead.
        string iconStr = LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(messageBoxData.mHeadID);
        if (iconStr != string.Empty)
        {
            mHead.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(messageBoxData.mHeadID));
        }
        else
        {
            mHead.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(1));
        }



        mRankObj.SetActive(false);
        mDanObj.SetActive(true);

        // Label text is the localized segment name, a space, then the localized name description,
        // both ids cast to enLanguage; if no segment item exists for mDanID the label keeps its
        // previous text.
        FenbeNex.TeamSegmentItem mItem = LMMonoSignleton<TeamSegmentManager>.GetInstance().GetSegmentItem(messageBoxData.mDanID);

        if (mItem != null)
        {
            mLabelLevel.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)mItem.mName) + " " + LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)mItem.mNameDes);
        }

        // enType_None uses the two-button layout like OK_CANCEL; any type not listed here leaves
        // the buttons as the previous Refresh set them.
        if (mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_OK_CANCEL || mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_None)
        {
            mBtnArray[0].SetActive(true);
            mBtnArray[1].SetActive(false);
            mBtnArray[2].SetActive(true);
            mBtnLabelArray[0].text = mMessageBoxData.mLeftBtnDes;
            mBtnSpriteArray[0].spriteName = "anniu_1";
            mBtnLabelArray[2].text = mMessageBoxData.mRightBtnDes;
            mBtnSpriteArray[2].spriteName = "anniu_2";
        }
        else if (mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_OK ||
                 mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_CANCEL)
        {
            mBtnArray[0].SetActive(false);
            mBtnArray[1].SetActive(true);
            mBtnArray[2].SetActive(false);
            mBtnLabelArray[1].text = mMessageBoxData.mMidBtnDes;
            // The single middle button takes anniu_1 for CANCEL and anniu_2 for OK, matching the
            // left and right sprites.
            if (mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_CANCEL)
            {
                mBtnSpriteArray[1].spriteName = "anniu_1";
            }
            else if (mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_OK)
            {
                mBtnSpriteArray[1].spriteName = "anniu_2";
            }
        }
    }

    /// <summary>
    /// Left reports NO and right reports YES; neither hides the box, which stays until PopHidden or
    /// Hidden runs.
    /// </summary>
    public void OnLeftBtnEvent()
    {
        if (onEventCallBack != null)
        {
            onEventCallBack(enClickType.enType_NO);
        }
    }
    public void OnRightBtnEvent()
    {
        if (onEventCallBack != null)
        {
            onEventCallBack(enClickType.enType_YES);
        }
    }

    /// <summary>
    /// OK maps to YES and CANCEL to NO; for the two-button types a middle click does nothing.
    /// </summary>
    public void OnMidBtnEvent()
    {
        if (mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_OK)
        {
            if (onEventCallBack != null)
            {
                onEventCallBack(enClickType.enType_YES);
            }
        }
        else if (mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_CANCEL)
        {
            if (onEventCallBack != null)
            {
                onEventCallBack(enClickType.enType_NO);
            }
        }
    }

    /// <summary>
    /// Closing is reported as a NO click through the same callback rather than hiding the box
    /// directly.
    /// </summary>
    public void OnCloseEvent()
    {
        OnLeftBtnEvent();
    }

}

public class UIFTGroupInvitationMessageBoxSgl : LMMonoSignleton<UIFTGroupInvitationMessageBoxSgl>
{
    private string mPrefabPath = "UI/FTGroupInvatationMessageBox";
    private GameObject mPrefaObj = null;

    /// <summary>
    /// mGameRoot, when given, becomes the parent instead of UIRootCache, but UIRootCache must still
    /// exist or nothing opens.
    /// </summary>
    public void Open(MessageBoxData messageBoxData, OnEventCallBack callback, GameObject mGameRoot=null)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            UIFTGroupInvitationMessageBoxScript shopSceneScript=null;
            // With an instance already open, only Refresh runs and the method returns: no second
            // push and no OpenWindow animation.
            if (mPrefaObj != null)
            {
                shopSceneScript = mPrefaObj.GetComponent<UIFTGroupInvitationMessageBoxScript>();
                if (shopSceneScript != null)
                {
                    shopSceneScript.Refresh(messageBoxData, callback);
                }
                return;
            }

            GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
            if(mGameRoot==null)
                mPrefaObj = NGUITools.AddChild(rootObj, prefab);
            else
                 mPrefaObj = NGUITools.AddChild(mGameRoot, prefab);

            // The entry holds the singleton's own GameObject and is pushed before the script
            // component is looked up.
            UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_FTInvatationMessageBox, gameObject, UIPriority.Default), false, UIPriority.Default);

            if (mPrefaObj != null)
            {
                shopSceneScript = mPrefaObj.GetComponent<UIFTGroupInvitationMessageBoxScript>();
                if (shopSceneScript != null)
                {
                    shopSceneScript.Open(messageBoxData, callback);
                }
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }

    /// <summary>
    /// Destroying the singleton also destroys the prefab instance and clears the reference.
    /// </summary>
    void OnDestroy()
    {
        if (mPrefaObj != null)
        {
            Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }

    /// <summary>
    /// Hides only when DoPop succeeds for this box's entry; on failure the box stays.
    /// </summary>
    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_FTInvatationMessageBox))
        {
            Hidden();
        }
    }

    /// <summary>
    /// Destroys the singleton's GameObject without popping the manager entry; if no instance
    /// exists, nothing happens.
    /// </summary>
    public static void Hidden()
    {
        UIFTGroupInvitationMessageBoxSgl instance = LMMonoSignleton<UIFTGroupInvitationMessageBoxSgl>.GetInstanceWithoutCreate();
        if (instance != null)
        {
            Destroy(instance.gameObject);
        }

    }


}
