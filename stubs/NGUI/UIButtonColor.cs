// Part of the stand-in for the NGUI plug-in: UIButtonColor (the button states).
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	public enum State { Normal, Hover, Pressed, Disabled }

	protected State mState = State.Normal;

	public virtual void SetState(State state, bool instant) { mState = state; }

	protected virtual void OnPress(bool isPressed)
	{
		if (enabled) SetState(isPressed ? State.Pressed : State.Normal, false);
	}
}
