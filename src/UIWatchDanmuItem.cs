/*
 * Sizes a background to one message label, then scrolls it left for 10 seconds from a random start
 * and destroys it when the tween finishes.
 */
using UnityEngine;


public class UIWatchDanmuItem : MonoBehaviour
{
    public UILabel mContent;

    public UISprite mBkg;

    private void OnDestroy()
    {
        mContent = null;

        mBkg = null;
    }

    public void SetDisplay(string strContent)
    {
        gameObject.SetActive(true);
        mContent.text = strContent;

        // The background is 16 wider than the text and shifted to x = -8, which leaves 8 on each
        // side.
        mBkg.width = mContent.width + 16;
        mBkg.transform.localPosition = new Vector3(-8, mBkg.transform.localPosition.y, mBkg.transform.localPosition.z);

        float x = Random.Range(0f, 150f);
        transform.localPosition = new Vector3(x, 0, 0); ;

        TweenPosition tween = TweenPosition.Begin(gameObject, 10f, transform.localPosition);
        tween.style = UITweener.Style.Once;
        // For example, width 200 and a start x of 50 give an end x of -1486, a travel of 1536.
        tween.to = new Vector3(-1136f - mContent.width * 2 + x, 0, 0);
        tween.AddOnFinished(OnFinishedEvent);
    }

    private void OnFinishedEvent()
    {
        Destroy(gameObject);
    }
}
