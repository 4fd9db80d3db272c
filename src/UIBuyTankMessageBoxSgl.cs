/*
 * Shows a dialog with a tank texture, a cost and a currency sprite. On its first Open, the
 * singleton UIBuyTankMessageBoxSgl loads the prefab under the scene object named UIRootCache and
 * registers itself with UIRootCacheManager. Each Open then passes the MessageBoxData and callback
 * to the UIBuyTankMessageBoxScript on that instance. The script fills the labels and picks a
 * two-button or one-button layout from the message box type, and its buttons report YES or NO
 * through the stored callback. The close button pops the manager entry and, if that succeeds,
 * destroys the singleton, whose OnDestroy destroys the prefab instance.
 */
using UnityEngine;
using System;
using FenbeNex;

public class UIBuyTankMessageBoxScript : MonoBehaviour
{
    /// <summary>
    /// Slot 0 is the left button, 1 the middle and 2 the right; Refresh indexes all three slots of
    /// each of these arrays, so each needs at least three entries.
    /// </summary>
    public GameObject[] mBtnArray;
    public UILabel[] mBtnLabelArray;
    public UISprite[] mBtnSpriteArray;
    public UILabel mName;
    public UITextureInfo mTextureInfo;
    public UILabel mCostNum;
    public UILabel mTitle;
    public UISprite mSpriteCost;
    public GameObject mCloseBtnObj;

    public Animator mAnimator;

    private MessageBoxData mMessageBoxData;
    private OnEventCallBack onEventCallBack;

    /// <summary>
    /// Clears each array slot and every serialized reference when the component is destroyed; the
    /// loops read each array's Length, so they assume the arrays were assigned.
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
        mName = null;
        mTextureInfo = null;
        mCostNum = null;
        mTitle = null;
        mSpriteCost = null;
        mCloseBtnObj = null;
        mAnimator = null;
    }

    /// <summary>
    /// Refresh runs first so the content is in place before the OpenWindow state starts; layer -1
    /// plays the first state with that name, and with no Animator the window just appears.
    /// </summary>
    public void Open(MessageBoxData messageBoxData, OnEventCallBack callback)
    {
        Refresh(messageBoxData, callback);
        if (mAnimator != null)
            mAnimator.Play("OpenWindow", -1);
    }

    /// <summary>
    /// Can run again on a box that is already open: it overwrites the stored data and callback, so
    /// clicks after that go only to the newer callback.
    /// </summary>
    public void Refresh(MessageBoxData messageBoxData, OnEventCallBack callback)
    {
        if (mCloseBtnObj != null)
            mCloseBtnObj.SetActive(messageBoxData.mShowClose);

        mMessageBoxData = messageBoxData;
        onEventCallBack = callback;
        mTitle.text = mMessageBoxData.mTitle;
        mName.text = mMessageBoxData.mContent;

        // Passes true and null to SetDisplay along with the tank texture from the message data.
        mTextureInfo.SetDisplay(mMessageBoxData.mTankTexture, true, null);

        mCostNum.text = mMessageBoxData.mCost.ToString();
        // The currency sprite name is looked up from ShopFactory by the data's monetary unit type,
        // so the icon follows whatever currency the cost is in.
        mSpriteCost.spriteName = LMMonoSignleton<ShopFactory>.GetInstance().GetStrMonetarySprite(mMessageBoxData.mEnMonetaryUnitType);

        // enType_None is laid out like OK_CANCEL, with the left and right buttons shown and the
        // middle one hidden; any other type leaves the buttons as the previous Refresh set them.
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
            // In the one-button layout, CANCEL takes the anniu_1 sprite used by the left button
            // and OK takes the anniu_2 sprite used by the right one.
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
    /// Left reports NO and right reports YES; neither handler hides the box itself.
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
    /// The middle button's result follows the type: OK gives YES, CANCEL gives NO, and OK_CANCEL or
    /// None gives no call at all.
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
    /// Close does not invoke the callback; it goes through the singleton's pop-then-destroy path.
    /// </summary>
    public void OnCloseEvent()
    {
        UIBuyTankMessageBoxSgl.PopHidden();
    }

}

public class UIBuyTankMessageBoxSgl : LMMonoSignleton<UIBuyTankMessageBoxSgl>
{
    private string mPrefabPath = "UI/TankBuyMessageBox";
    /// <summary>
    /// Null until the first Open that finds UIRootCache; after that the same instance is reused by
    /// every later Open.
    /// </summary>
    private GameObject mPrefaObj = null;

    public void Open(MessageBoxData messageBoxData, OnEventCallBack callback)
    {
        // The root is looked up by name on every call; if it is missing, nothing is created and
        // only an error is logged.
        GameObject rootObj = GameObject.Find("UIRootCache");
        if (rootObj != null)
        {
            // Only the first Open loads the prefab, parents it and pushes the entry; later calls
            // skip this block and call the script's Open again, which replays the animation.
            if (mPrefaObj == null)
            {
                GameObject prefab = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(rootObj, prefab);
                // The pushed entry holds this singleton's own GameObject, and OnEnable and
                // OnDisable below mirror that object's active state onto the prefab instance.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_BuyTankMessage, gameObject, UIPriority.Default), false, UIPriority.Default);
            }

            UIBuyTankMessageBoxScript shopSceneScript = mPrefaObj.GetComponent<UIBuyTankMessageBoxScript>();
            if (shopSceneScript != null)
            {
                shopSceneScript.Open(messageBoxData, callback);
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }

    /// <summary>
    /// Destroying the singleton takes the prefab instance with it, so the next Open after that
    /// builds a fresh one.
    /// </summary>
    void OnDestroy()
    {
        if (mPrefaObj != null)
        {
            Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }

    void OnEnable()
    {
        if (mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(true);
        }
    }

    void OnDisable()
    {
        if (mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(false);
        }
    }

	/// <summary>
	/// The box is hidden only when DoPop reports success for this box's entry; otherwise the
	/// singleton and its window stay.
	/// </summary>
	public static void PopHidden()
	{
		if (UIRootCacheManager.DoPop(enFuncName.enFuncName_BuyTankMessage))
		{
			Hidden();
		}
	}

    /// <summary>
    /// Destroys the singleton's GameObject without touching UIRootCacheManager; if no instance
    /// exists, nothing happens.
    /// </summary>
    public static void Hidden()
    {
        UIBuyTankMessageBoxSgl instance = LMMonoSignleton<UIBuyTankMessageBoxSgl>.GetInstanceWithoutCreate();
        if (instance != null)
        {
            Destroy(instance.gameObject);
        }

    }


}
