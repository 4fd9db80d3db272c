/// <summary>
/// Holds joystick input: a cancel flag, the joystick type, a normalized position, a center and a
/// world center.
/// </summary>
public class EventArgs_Joystick
{
    public bool bCancel;
    public UnityEngine.Vector3 center;
    public JOYSTICK_TYPE joystickType;
    public UnityEngine.Vector2 normalizedPosition;
    public UnityEngine.Vector3 worldCenter;
}
