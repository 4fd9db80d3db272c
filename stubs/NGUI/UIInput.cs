// Part of the stand-in for the NGUI plug-in: UIInput (a text field: value, default text, onSubmit).
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public UILabel label;
	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	[SerializeField] protected string mValue = "";
	[SerializeField] protected string mDefaultText;

	public string defaultText
	{
		get { return mDefaultText; }
		set { mDefaultText = value; UpdateLabel(); }
	}

	public string value
	{
		get { return mValue; }
		set { mValue = value ?? ""; UpdateLabel(); }
	}

	void Start() { UpdateLabel(); }

	// The label's own text is the default text until one is set.
	public void UpdateLabel()
	{
		if (label == null) return;
		if (mDefaultText == null) mDefaultText = label.text;
		label.text = string.IsNullOrEmpty(mValue) ? mDefaultText : mValue;
	}

	public void Submit() { EventDelegate.Execute(onSubmit); }
}
