/*
 * A clickable rating star that toggles its filled sprite and reports its own GameObject to one
 * subscriber.
 */
using UnityEngine;

public class UIEvaluateItem : MonoBehaviour
{
	public delegate void OnClickStarEvent(GameObject obj);

	public UISprite mValue;
	public UISprite mMask;

	public OnClickStarEvent onClickStarEvent;

	void OnDestroy()
	{
		mValue = null;
		mMask = null;
		onClickStarEvent = null;
	}

	public void SetDisplay(bool showOrHidden)
	{
		mValue.gameObject.SetActive(showOrHidden);
	}

	public void OnClickEvent()
	{
		if (null != onClickStarEvent)
		{
			onClickStarEvent(gameObject);
		}
	}
}
