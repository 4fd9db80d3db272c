/*
 * Backs the announcement box. Open sets the text, plays OpenWindow and keeps the callback, and
 * OnCloseClick hides the box through UIAnnouncementSgl.Hidden before running that callback.
 */
using UnityEngine;

public class UIAnnouncementScript : MonoBehaviour
{
    public Animator animator;
    public UILabel mLabelDes;
    public UILabel mLabelTitle;

    private OnOKCallBack onOKCallBack;

    public delegate void OnOKCallBack();

    public void Open(string news, OnOKCallBack c = null)
    {
        SetDisplay(news);

        if (animator != null)
        {
            animator.Play("OpenWindow");
        }

        // Each Open replaces the stored callback; with null, closing only hides the box.
        this.onOKCallBack = c;

        Debug.Log("UIAnnouncementScript");
    }

    public void SetDisplay(string news)
    {
        mLabelDes.text = news;
    }

    public void OnCloseClick()
    {
        UIAnnouncementSgl.Hidden();

        if (onOKCallBack != null)
        {
            onOKCallBack();
        }
    }

    void OnDestroy()
    {
        animator = null;
        mLabelDes = null;
        mLabelTitle = null;
    }
}
