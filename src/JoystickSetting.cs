/// <summary>
/// Lets the player pick one of two attack-control modes, saved as the DoubleRocker preference (0 or
/// 1), and shows the choice on a small settings panel. Start applies the saved mode through the
/// same handlers the buttons use. Each handler writes the preference first, because SetRockerUI and
/// the WildJoystickScript repositioning both read it back. Mode 1 hides the attack joystick and
/// mode 0 shows it, when that joystick is assigned.
/// </summary>
public class JoystickSetting : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Mode buttons are indexed by the DoubleRocker value, so the array needs at least two entries.
    /// </summary>
    public UISprite[] mItemButtons;

    public UnityEngine.GameObject mRootObj;

    public UnityEngine.Transform mEasyJoystickAttack;

    public UISprite mEmojiButton;

    public WildJoystickScript mJoystickPos;

    public UnityEngine.GameObject mEmojiTeamObj;

    public JoystickSetting()
    {
    }

    private void Start()
    {
        int a = UnityEngine.PlayerPrefs.GetInt(LocalConstKey.DoubleRocker, 0);
        if (a > 0)
        {
            this.OnTapTargetClick();
            return;
        }
        this.OnJoystickRockerClick();
    }

    public void OnJoystickSettingClick()
    {
        this.mEmojiTeamObj.SetActive(false);
        this.mEmojiButton.spriteName = "ic_chat";
        // Opening or closing the panel also resets the emoji panel, and the highlights are
        // refreshed only when the panel opens.
        this.mRootObj.SetActive(!this.mRootObj.activeSelf);
        if (this.mRootObj.activeSelf)
        {
            this.SetRockerUI();
        }
        this.mJoystickPos.RefreshPos();
    }

    public void OnJoystickRockerClick()
    {
        UnityEngine.PlayerPrefs.SetInt(LocalConstKey.DoubleRocker, 0);
        if (this.mEasyJoystickAttack != null)
        {
            this.mEasyJoystickAttack.gameObject.SetActive(true);
        }
        this.SetRockerUI();
        this.mJoystickPos.RefreshPos();
        this.mRootObj.SetActive(false);
    }

    private void Close()
    {
        if (this.mRootObj != null)
        {
            this.mRootObj.SetActive(false);
        }
    }

    public void OnTapTargetClick()
    {
        UnityEngine.PlayerPrefs.SetInt(LocalConstKey.DoubleRocker, 1);
        if (this.mEasyJoystickAttack != null)
        {
            this.mEasyJoystickAttack.gameObject.SetActive(false);
        }
        this.SetRockerUI();
        this.mJoystickPos.RefreshPos();
        // Close is invoked by name after 0.2 s, so renaming that method stops the panel from
        // closing.
        base.Invoke("Close", 0.2f);
    }

    private void SetRockerUI()
    {
        for (int i = 0; i < this.mItemButtons.Length; i++)
        {
            this.mItemButtons[i].spriteName = "btn_blue_M";
        }
        int a = UnityEngine.PlayerPrefs.GetInt(LocalConstKey.DoubleRocker, 0);
        // Every button is reset to blue first, then the one at the stored mode index turns green;
        // a stored value outside the array bounds throws here.
        this.mItemButtons[a].spriteName = "btn_green_M";
    }

    private void OnDestroy()
    {
        for (int i = 0; i < this.mItemButtons.Length; i++)
        {
            this.mItemButtons[i] = null;
        }
        this.mItemButtons = null;
        this.mEasyJoystickAttack = null;
        this.mEmojiTeamObj = null;
        this.mRootObj = null;
        this.mEmojiButton = null;
        this.mJoystickPos = null;
    }
}
