/*
 * A home tab button that, when its OnClick runs, passes its configured tab type to the callback
 * given to Init. SetState changes nothing.
 */
using UnityEngine;

public class MainTapItemScript : MonoBehaviour
{
    public enType_HomeTap mEnType = enType_HomeTap.enType_HomeTap_Battle;

    public GameObject mNormalBg;
    public GameObject mSelectBg;

    /// <summary>
    /// Stays null until Init is called. OnClick does nothing while it is null.
    /// </summary>
    private OnMainTapItemClick mOnMainTapItemClick;

    public delegate void OnMainTapItemClick(enType_HomeTap enType);

    public void Init(OnMainTapItemClick onClick)
    {
        mOnMainTapItemClick = onClick;
    }

    public void SetState(bool bSelect, enType_HomeTap enType)
    {
    }

    private void OnClick()
    {
        if(mOnMainTapItemClick!=null)
        {
            mOnMainTapItemClick(mEnType);
        }
    }

    /// <summary>
    /// Drops the background references and the callback.
    /// </summary>
    private void OnDestroy()
    {
        mNormalBg = null;
        mSelectBg = null;
        mOnMainTapItemClick = null;
    }
}
