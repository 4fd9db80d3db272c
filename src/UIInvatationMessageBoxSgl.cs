/*
 * Shows an invitation dialog with a head portrait and either a rank view with stars or a team
 * segment view, chosen by the room rule in MessageBoxData. UIInvatationMessageBoxSgl creates the
 * prefab once, under an optional parent or under UIRootCache, pushes an entry to
 * UIRootCacheManager and opens the UIInvatationMessageBoxScript. Later Opens only refresh the
 * content and callback. The script's buttons report YES or NO through the stored callback, and
 * close acts as a left click. PopHidden pops the entry and destroys the singleton, which destroys
 * the prefab instance.
 */
using UnityEngine;
using System;

public class UIInvatationMessageBoxScript : MonoBehaviour
{
    /// <summary>
    /// Slot 0 is the left button, 1 the middle and 2 the right; Refresh indexes all three.
    /// </summary>
    public GameObject[] mBtnArray;
    public UILabel[] mBtnLabelArray;
    public UISprite[] mBtnSpriteArray;

    public UILabel mContent;
    public UILabel mTitle;
    public GameObject mCloseBtnObj;

    public UIHeadPortrait mHead;
    public GameObject mRankObj;
    public GameObject mDanObj;
    public UILabel mLabelLevel;
    /// <summary>
    /// Star slots are indexed from 0: Refresh shows the first mRankStar entries of mRankStars and
    /// the first mMaxStar entries of mRankMaxStars.
    /// </summary>
    public GameObject[] mRankStars;
    public GameObject[] mRankMaxStars;

    public Animator mAnimator;

    private MessageBoxData mMessageBoxData;
    private OnEventCallBack onEventCallBack;

    /// <summary>
    /// Clears every array slot, including both star arrays, and then every reference; each array's
    /// Length is read, so all arrays must have been assigned.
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
        for (int i = 0; i < mRankStars.Length; ++i)
        {
            mRankStars[i] = null;
        }
        mRankStars = null;

        for (int i = 0; i < mRankMaxStars.Length; ++i)
        {
            mRankMaxStars[i] = null;
        }
        mRankMaxStars = null;

        mLabelLevel = null;
        mHead = null;
        mRankObj = null;
        mDanObj = null; ;
        mContent = null;
        mTitle = null;
        mCloseBtnObj = null;
        mAnimator = null;
    }

    /// <summary>
    /// Refresh fills the box first, then OpenWindow plays on the first layer with that state (-1);
    /// with no Animator the box shows without animation.
    /// </summary>
    public void Open(MessageBoxData messageBoxData, OnEventCallBack callback)
    {
        Refresh(messageBoxData, callback);
        if(mAnimator!=null)
            mAnimator.Play ("OpenWindow", -1);
    }

    /// <summary>
    /// Replaces the stored data and callback on every call, so only the latest caller gets click
    /// results.
    /// </summary>
    public void Refresh(MessageBoxData messageBoxData, OnEventCallBack callback)
    {
        if (mCloseBtnObj != null)
            mCloseBtnObj.SetActive(messageBoxData.mShowClose);

        mMessageBoxData = messageBoxData;
        onEventCallBack = callback;
        mTitle.text = mMessageBoxData.mTitle;
        mContent.text = mMessageBoxData.mContent;

        // If the portrait lookup for mHeadID yields an empty string, the portrait for head ID 1 is
        // shown instead.
        string iconStr = LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(messageBoxData.mHeadID);
        if (iconStr != string.Empty)
        {
            mHead.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(messageBoxData.mHeadID));
        }
        else
        {
            mHead.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(1));
        }



        // Room rules 0, 2, 4 and 6 show the rank view from SegmentManager keyed by mRank; every
        // other value shows the team segment view keyed by mDanID.
        if (mMessageBoxData.mRoomRule == 2 || mMessageBoxData.mRoomRule == 0 || mMessageBoxData.mRoomRule == 4 || mMessageBoxData.mRoomRule == 6)
        {
            mRankObj.SetActive(true);
            mDanObj.SetActive(false);

            // If no segment item exists for mRank, the label and both star rows keep whatever the
            // previous Refresh left.
            FenbeNex.SegmentItem mItem = LMMonoSignleton<SegmentManager>.GetInstance().GetSegmentItem(messageBoxData.mRank);

            if (mItem != null)
            {
                mLabelLevel.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)mItem.mName);

                //显示星星
                int mStarNum = messageBoxData.mRankStar;


				// Example: mRankStar 3 with five slots shows slots 0 to 2 and hides 3 and 4; a
				// count at or above the slot count shows all of them, and zero or less shows none.
				for(int i=0;i<mRankStars.Length;++i)
                {
                    if(i<mStarNum)
                    {
                        mRankStars[i].SetActive(true);
                    }
                    else
                    {
                        mRankStars[i].SetActive(false);
                    }
                }
               
               
                // The number of outline stars comes from the segment item, not the message data;
                // with mMaxStar 4 and five slots, slots 0 to 3 are shown.
                int mMaxStarNum = mItem.mMaxStar;
				for(int i=0;i<mRankMaxStars.Length;++i)
                {
                    if(i<mMaxStarNum)
                    {
                        mRankMaxStars[i].SetActive(true);
                    }
                    else
                    {
                        mRankMaxStars[i].SetActive(false);
                    }
                }
            }		

        }
        else
        {
            // Team segment view: the rank object is hidden, and the label is the localized name
            // plus a space and the localized description; if no item exists for mDanID the label
            // keeps its old text.
            mRankObj.SetActive(false);
            mDanObj.SetActive(true);

             FenbeNex.TeamSegmentItem mItem = LMMonoSignleton<TeamSegmentManager>.GetInstance().GetSegmentItem(messageBoxData.mDanID);
        
             if (mItem != null)
             {
                 mLabelLevel.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)mItem.mName)+" "+LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)mItem.mNameDes);
             }

			
			// Both star rows are hidden here so that stars from an earlier rank view do not stay
			// visible.
			for(int i=0;i<mRankStars.Length;++i)
			{
				mRankStars[i].SetActive(false);
			}
			
			
			for(int i=0;i<mRankMaxStars.Length;++i)
			{
				mRankMaxStars[i].SetActive(false);
			}
        }


        // enType_None takes the two-button layout; unlisted types leave the buttons as they were.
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
            // CANCEL gives the middle button anniu_1 and OK gives it anniu_2, the same sprites as
            // the left and right buttons.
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
    /// Left reports NO and right reports YES; the handlers never hide the box.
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
    /// OK maps to YES and CANCEL to NO; for the two-button types a middle click is ignored.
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
    /// Closing is reported to the callback as a NO click; hiding is not done here.
    /// </summary>
    public void OnCloseEvent()
    {
        OnLeftBtnEvent();
    }

}

public class UIInvatationMessageBoxSgl : LMMonoSignleton<UIInvatationMessageBoxSgl>
{
    private string mPrefabPath = "UI/InvatationMessageBox";
    private GameObject mPrefaObj = null;

    /// <summary>
    /// mGameRoot, when non-null, becomes the parent instead of UIRootCache, but UIRootCache must
    /// still be found or the box does not open.
    /// </summary>
    public void Open(MessageBoxData messageBoxData, OnEventCallBack callback,GameObject mGameRoot=null)
    {
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            UIInvatationMessageBoxScript shopSceneScript = null;
            // A box that is already open is only refreshed, with no new push and no animation, and
            // the method returns.
            if (mPrefaObj != null)
            {
                shopSceneScript = mPrefaObj.GetComponent<UIInvatationMessageBoxScript>();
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


            // The manager entry holds this singleton's GameObject and is pushed before the script
            // is looked up on the new instance.
            UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_InvatationMessageBox, gameObject, UIPriority.Default), false, UIPriority.Default);

            if (mPrefaObj != null)
            {
                shopSceneScript = mPrefaObj.GetComponent<UIInvatationMessageBoxScript>();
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
    /// Destroying the singleton also destroys the prefab instance and resets the reference.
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
    /// Hides only when DoPop succeeds for this box's entry.
    /// </summary>
    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_InvatationMessageBox))
        {
            Hidden();
        }
    }

    /// <summary>
    /// Destroys the singleton without touching UIRootCacheManager; if no instance exists, nothing
    /// happens.
    /// </summary>
    public static void Hidden()
    {
        UIInvatationMessageBoxSgl instance = LMMonoSignleton<UIInvatationMessageBoxSgl>.GetInstanceWithoutCreate();
        if (instance != null)
        {
            Destroy(instance.gameObject);
        }

    }


}
