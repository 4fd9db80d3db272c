/// <summary>
/// Moves the joystick group to the bottom-left or bottom-right anchor according to the ControlMode
/// preference, and lays out the skill and attack sticks according to DoubleRocker. Start applies
/// the saved layout, and RefreshPos can be called again after either preference changes.
/// </summary>
public class WildJoystickScript : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject mSkillObj;

    public UnityEngine.GameObject mAttackObj;

    public UnityEngine.Transform mBottomRightTra;

    public UnityEngine.Transform mBottomLeftTra;

    public WildJoystickScript()
    {
    }

    private void Start()
    {
        this.RefreshPos();
    }

    public void RefreshPos()
    {
        int @int = UnityEngine.PlayerPrefs.GetInt(LocalConstKey.ControlMode, 0);
        int int2 = UnityEngine.PlayerPrefs.GetInt(LocalConstKey.DoubleRocker, 0);
        // ControlMode above 0 uses the left anchor with positive x offsets; otherwise the right
        // anchor mirrors them with negative x.
        if (@int > 0)
        {
            this.transform.parent = this.mBottomLeftTra;
            this.transform.localPosition = UnityEngine.Vector3.zero;
            // In DoubleRocker mode only the skill stick moves, closer in at x 150, and the attack
            // stick keeps its previous position.
            if (int2 > 0)
            {
                this.mSkillObj.transform.localPosition = new UnityEngine.Vector3(150f, 115f, 0f);
            }
            else
            {
                this.mSkillObj.transform.localPosition = new UnityEngine.Vector3(299f, 115f, 0f);
                this.mAttackObj.transform.localPosition = new UnityEngine.Vector3(139.0156f, 144f, 0f);
            }
        }
        else
        {
            this.transform.parent = this.mBottomRightTra;
            this.transform.localPosition = UnityEngine.Vector3.zero;
            if (int2 > 0)
            {
                this.mSkillObj.transform.localPosition = new UnityEngine.Vector3(-150f, 115f, 0f);
            }
            else
            {
                this.mSkillObj.transform.localPosition = new UnityEngine.Vector3(-299f, 115f, 0f);
                this.mAttackObj.transform.localPosition = new UnityEngine.Vector3(-139.0156f, 144f, 0f);
            }
        }
    }

    private void OnDestroy()
    {
        this.mSkillObj = null;
        this.mAttackObj = null;
        this.mBottomRightTra = null;
        this.mBottomLeftTra = null;
    }
}
