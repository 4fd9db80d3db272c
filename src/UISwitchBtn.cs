/*
 * A two-state switch. OnOpenEvent flips mIsOpen and swaps the left and right sprites. Turning it
 * on also writes a fresh random three-digit code into mPasswd and shows it, and turning it off
 * hides that label. SetDesplay sets the state and description without touching the code label, and
 * GetPasswd reads the label back as an int.
 */
using System;
using System.Security.Cryptography;
using UnityEngine;


public class UISwitchBtn : MonoBehaviour
{
    #region UI区
    public UISprite mSprite;        //开关状态Sprite
    public UILabel mDes;            //描述
    public UISprite mSpriteLeft;    //显示为左时的sprite
    public UISprite mSpriteRight;   //显示为右时的sprite
    public UILabel mPasswd;         //自定义口令显示
    #endregion

    private bool mIsOpen;           //是否开启、右

    void OnDestroy()
    {
        mSprite = null;
        mDes = null;
        mSpriteLeft = null;
        mSpriteRight = null;
        mPasswd = null;
    }

    public bool IsOpen()
    {
        return mIsOpen;
    }

    public int GetPasswd()
    {
        int iPasswd = 0;
        // An empty or missing label yields 0; otherwise the label text is parsed as an integer.
        if (null != mPasswd && !mPasswd.text.Equals(string.Empty))
        {
            iPasswd = int.Parse(mPasswd.text);
        }
        
        return iPasswd;
    }

    //bOpen 是否开启、右
    //strDes描述
    public void SetDesplay(bool bOpen, string strDes)
    {
        mIsOpen = bOpen;
        if (null != mDes)
        {
            mDes.text = strDes;
        }
        
        // Sets only the visual state; unlike OnOpenEvent it leaves mPasswd and its visibility
        // unchanged.
        if (true == mIsOpen)
        {
            mSprite.spriteName = "xuanze_2";
            mSpriteLeft.gameObject.SetActive(false);
            mSpriteRight.gameObject.SetActive(true);
        }
        else
        {
            mSprite.spriteName = "xuanze_1";
            mSpriteLeft.gameObject.SetActive(true);
            mSpriteRight.gameObject.SetActive(false);
        }
    }

    public void OnOpenEvent()
    {
        if (true == mIsOpen)
        {
            mIsOpen = false;
            mSprite.spriteName = "xuanze_1";
            mSpriteLeft.gameObject.SetActive(true);
            mSpriteRight.gameObject.SetActive(false);
            if (null != mPasswd)
            {
                mPasswd.gameObject.SetActive(false);
            }
        }
        else
        {
            mIsOpen = true;
            mSprite.spriteName = "xuanze_2";
            mSpriteLeft.gameObject.SetActive(false);
            mSpriteRight.gameObject.SetActive(true);
            if (null != mPasswd)
            {
                mPasswd.text = NextPasswd().ToString();
                mPasswd.gameObject.SetActive(true);
            }
        }
    }

    //生成100到998之间的口令
    static int NextPasswd()
    {
        RandomNumberGenerator rng = RandomNumberGenerator.Create();
        byte[] buf = new byte[4];
        rng.GetBytes(buf);
        // The random 32-bit value modulo 899 lies in 0..898, so the result is 100..998; e.g. 1000
        // % 899 = 101 gives 201.
        return 100 + (int)(BitConverter.ToUInt32(buf, 0) % 899u);
    }
}
