/*
 * Scrolls one message label to the left over 6.6 seconds and destroys its own GameObject when the
 * tween finishes.
 */
using UnityEngine;


public class UIBattleDMItem : MonoBehaviour
{
    public UILabel mContent;

    private void OnDestroy()
    {
        mContent = null;
    }

    public void SetDisplay(string strContent)
    {
        mContent.text = strContent;
        gameObject.SetActive(true);

		TweenPosition tween = TweenPosition.Begin(gameObject.gameObject, 6.6f, new Vector3(0, 0, 0));
		tween.style = UITweener.Style.Once;
		// The text is assigned before the width is read here. For example, a label 300 wide ends
		// at x = -1436.
		tween.to = new Vector3(-1136f - mContent.width, 0, 0);
		tween.AddOnFinished(OnFinishedEvent);
    }

    private void OnFinishedEvent()
    {
        Destroy(gameObject);
    }
}
