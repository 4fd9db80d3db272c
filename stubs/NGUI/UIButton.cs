// Part of the stand-in for the NGUI plug-in: UIButton (onClick handlers, a sprite per state).
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
	/// <summary>
	/// Private in this stub, while NGUI makes UIButton.current public so that handlers can read
	/// which button was clicked.
	/// </summary>
	static UIButton current;

	public List<EventDelegate> onClick = new List<EventDelegate>();
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;
	[SerializeField] string mNormalSprite;

	public string normalSprite
	{
		get { return mNormalSprite; }
		set
		{
			mNormalSprite = value;
			if (mState == State.Normal) SetSprite(value);
		}
	}

	void Awake()
	{
		if (string.IsNullOrEmpty(mNormalSprite))
		{
			UISprite sp = GetComponent<UISprite>();
			if (sp != null) mNormalSprite = sp.spriteName;
		}
	}

	public override void SetState(State state, bool instant)
	{
		base.SetState(state, instant);
		string sp = state == State.Hover ? hoverSprite : state == State.Pressed ? pressedSprite : state == State.Disabled ? disabledSprite : null;
		SetSprite(string.IsNullOrEmpty(sp) ? mNormalSprite : sp);
	}

	void SetSprite(string sp)
	{
		if (string.IsNullOrEmpty(sp)) return;
		UISprite sprite = GetComponent<UISprite>();
		if (sprite != null) sprite.spriteName = sp;
	}

	protected virtual void OnClick()
	{
		if (current != null || !enabled) return;
		current = this;
		EventDelegate.Execute(onClick);
		current = null;
	}
}
