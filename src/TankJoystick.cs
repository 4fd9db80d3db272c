/// <summary>
/// Drives an on-screen skill stick. A press anchors a drag plane, drags move the knob within radius
/// and report its offset, and a release or click either ends aiming or fires. When mUseType is 0 or
/// 3 the stick aims: press and click send EVENT_JOYSTICK_START, drags send EVENT_JOYSTICK_MOVE,
/// release and click send EVENT_JOYSTICK_END with a cancel flag, and the radius background and
/// attack stick swap visibility. Other use types use the skill at once if SkillFactory reports no
/// cooldown. Start must run before any input, since center and worldCenter anchor every offset.
/// </summary>
public class TankJoystick : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Set to true on every release or click; nothing here clears it.
    /// </summary>
    public bool activeFlag;

    /// <summary>
    /// The knob's rest position in parent space, captured in Start. Release and click snap back to
    /// it, and Move measures offsets from it.
    /// </summary>
    public UnityEngine.Vector3 center;

    /// <summary>
    /// Fraction of radius that SetRadius uses to compute deadRadius; for example, 0.4 of 2 gives
    /// 0.8.
    /// </summary>
    public float deadRadiusRatio = 0.4f;

    private float deadRadius;

    /// <summary>
    /// Divisor for normalizedPosition; offsets larger than it clamp each axis to ±1.
    /// </summary>
    public float normalizedRadius = 2f;

    /// <summary>
    /// Maximum knob travel in parent space and divisor for position, so at full travel position has
    /// magnitude 1 when center sits at the parent origin.
    /// </summary>
    public float radius = 2f;

    /// <summary>
    /// The last pressed state, written at the end of OnPress only when the component is enabled and
    /// active.
    /// </summary>
    public bool lastPressed;

    protected UIPanel mPanel;

    /// <summary>
    /// Built by OnPress or OnClick through the first touched point; OnDrag raycasts touches onto
    /// it, so it must exist before any drag.
    /// </summary>
    protected UnityEngine.Plane mPlane;

    public UnityEngine.Vector2 normalizedPosition;

    /// <summary>
    /// Offset from center divided by radius. It is not clamped per axis, and it is zeroed after
    /// each end event.
    /// </summary>
    public UnityEngine.Vector2 position;

    /// <summary>
    /// World point of the last drag hit; reset on press and click.
    /// </summary>
    private UnityEngine.Vector3 mCachePos = UnityEngine.Vector3.zero;

    private UnityEngine.Vector3 mPressPos = UnityEngine.Vector3.zero;

    private bool mPress;

    private bool mDrag;

    private UITextureInfo mRadiusBackgroundSprite;

    private UISprite mTouchAreaSprite;

    /// <summary>
    /// Static, so one value is shared by every instance. When position magnitude drops below it,
    /// the stick is in the cancel zone.
    /// </summary>
    public static float s_CancelShotRadius = 0.3f;

    private TweenScale mTweenRadiusBackground;

    public UnityEngine.GameObject mRadiusBackground;

    public UnityEngine.GameObject mAttackJoystickObj;

    /// <summary>
    /// Values 0 and 3 select aiming behaviour; any other value fires on release or click.
    /// </summary>
    public int mUseType;

    public float mCancelBtnSize = 100f;

    /// <summary>
    /// Cancel state from the previous drag frame, used to vibrate only when the drag enters the
    /// cancel zone. It is reset to true on release, so a drag that starts inside the zone does not
    /// vibrate.
    /// </summary>
    public bool m_bLastCancelShoot = true;

    /// <summary>
    /// World-space rest position that drag offsets are measured from.
    /// </summary>
    public UnityEngine.Vector3 worldCenter;

    public TankJoystick()
    {
    }

    private void OnDestroy()
    {
        this.mRadiusBackground = null;
        this.mAttackJoystickObj = null;
        this.mRadiusBackgroundSprite = null;
        this.mTouchAreaSprite = null;
    }

    /// <summary>
    /// Places the knob at worldCenter plus offset with depth dropped, then derives both output
    /// vectors from its parent-space position. Example: radius 2, normalizedRadius 2, center at the
    /// origin, knob landing at (3, 0). The magnitude 3 exceeds 2, so it is clamped to (2, 0),
    /// giving position (1, 0) and normalizedPosition (1, 0).
    /// </summary>
    internal void Move(UnityEngine.Vector3 offset)
    {
        offset.z = 0f;
        this.transform.position = this.worldCenter + offset;
        float a = this.transform.localPosition.magnitude;
        // The dead zone size is read from the DeadRadius preference on every move; with the
        // default of 0 it never applies.
        float @float = UnityEngine.PlayerPrefs.GetFloat("DeadRadius", 0f);
        if (a < @float)
        {
            // Inside the dead zone only normalizedPosition is zeroed, and position keeps its
            // previous value.
            this.normalizedPosition = UnityEngine.Vector2.zero;
        }
        else
        {
            if (a > this.radius)
            {
                // The clamp is measured from the parent origin and keeps the knob within radius.
                this.transform.localPosition = UnityEngine.Vector3.ClampMagnitude(this.transform.localPosition, this.radius);
            }
            float dx = this.transform.localPosition.x - this.center.x;
            float dy = this.transform.localPosition.y - this.center.y;
            this.position.x = dx / this.radius;
            this.position.y = dy / this.radius;
            this.normalizedPosition.x = dx / this.normalizedRadius;
            this.normalizedPosition.y = dy / this.normalizedRadius;
            this.normalizedPosition.x = UnityEngine.Mathf.Clamp(this.normalizedPosition.x, -1f, 1f);
            this.normalizedPosition.y = UnityEngine.Mathf.Clamp(this.normalizedPosition.y, -1f, 1f);
        }
    }

    internal virtual void OnDrag(UnityEngine.Vector2 delta)
    {
        // Drags are ignored while click-fire mode is open and for non-aiming use types.
        if (LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate().IsOpenClickFire())
        {
            return;
        }
        if (this.mUseType != 0 && this.mUseType != 3)
        {
            return;
        }
        if (!base.enabled || !this.gameObject.activeInHierarchy || !(UICamera.currentCamera != null))
        {
            return;
        }
        UnityEngine.Ray ray = UICamera.currentCamera.ScreenPointToRay(UICamera.currentTouch.pos);
        float d;
        // The touch is projected onto the press plane. A ray parallel to the plane or pointing
        // away from it gets no hit, and that drag is dropped.
        if (this.mPlane.Raycast(ray, out d))
        {
            UnityEngine.Vector3 offset = ray.GetPoint(d) - this.worldCenter;
            this.Move(offset);
            // The cancel check uses position, so with radius 2 any offset under 0.6 units from
            // center counts as cancelling.
            bool flag = this.position.magnitude < TankJoystick.s_CancelShotRadius;
            if (!this.m_bLastCancelShoot && flag)
            {
                // Vibrates once when the drag enters the cancel zone from outside it.
                EasyVibrationManager.Vibrate(0.1f);
            }
            this.m_bLastCancelShoot = flag;
            this.mCachePos = ray.GetPoint(d);
            UnityEngine.Vector3 v = UICamera.mainCamera.WorldToScreenPoint(this.mCachePos);
            // The touch area is tinted while cancelling and set back to white otherwise; its
            // sprite is fetched lazily and cached.
            if (flag)
            {
                if (this.mTouchAreaSprite == null)
                {
                    this.mTouchAreaSprite = this.transform.GetComponent<UISprite>();
                }
                if (this.mTouchAreaSprite != null)
                {
                    this.mTouchAreaSprite.color = new UnityEngine.Color(0.93333334f, 0.45882353f, 0.35686275f, 1f);
                }
            }
            else
            {
                if (this.mTouchAreaSprite == null)
                {
                    this.mTouchAreaSprite = this.transform.GetComponent<UISprite>();
                }
                if (this.mTouchAreaSprite != null)
                {
                    this.mTouchAreaSprite.color = new UnityEngine.Color(1f, 1f, 1f, 1f);
                }
            }
            this.mDrag = true;
            // Move events go out only for drag deltas above 0.2, but the knob and cancel state
            // above update on every drag.
            if (delta.magnitude > 0.2f)
            {
                EventArgs_Joystick eventArgs_Joystick = new EventArgs_Joystick();
                eventArgs_Joystick.center = this.center;
                // The event's normalizedPosition carries position, not the per-axis clamped
                // normalizedPosition field.
                eventArgs_Joystick.normalizedPosition = this.position;
                eventArgs_Joystick.worldCenter = this.worldCenter;
                eventArgs_Joystick.bCancel = flag;
                eventArgs_Joystick.joystickType = JOYSTICK_TYPE.SKILL;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_JOYSTICK_MOVE, eventArgs_Joystick);
            }
        }
    }

    internal virtual void OnPress(bool pressed)
    {
        // mPress is recorded before the early return, so it updates even when the component is
        // disabled or inactive.
        this.mPress = pressed;
        if (!base.enabled || !this.gameObject.activeInHierarchy)
        {
            return;
        }
        if (pressed)
        {
            this.mDrag = false;
            this.mCachePos = UnityEngine.Vector3.zero;
            // Anchors the drag plane, normal Vector3.back, at the hit point so later drags project
            // onto the same depth.
            this.mPlane = new UnityEngine.Plane(UnityEngine.Vector3.back, UICamera.lastHit.point);
            if (this.mUseType == 0 || this.mUseType == 3)
            {
                if (!LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate().IsOpenClickFire())
                {
                    if (this.mRadiusBackground != null && !this.mRadiusBackground.activeSelf)
                    {
                        this.mRadiusBackground.SetActive(true);
                    }
                    if (this.mAttackJoystickObj != null && this.mAttackJoystickObj.activeSelf)
                    {
                        this.mAttackJoystickObj.SetActive(false);
                    }
                }
                // The background image and scale tween are refreshed even while click-fire mode is
                // open; only the visibility swap above depends on that mode.
                if (this.mRadiusBackground != null)
                {
                    if (this.mRadiusBackgroundSprite == null)
                    {
                        this.mRadiusBackgroundSprite = this.mRadiusBackground.GetComponent<UITextureInfo>();
                    }
                    if (this.mRadiusBackgroundSprite != null)
                    {
                        this.mRadiusBackgroundSprite.SetDisplay("battle_attack_bg", false, null);
                    }
                    if (this.mTweenRadiusBackground != null)
                    {
                        this.mTweenRadiusBackground.ResetToBeginning();
                        this.mTweenRadiusBackground.PlayForward();
                    }
                }
                EventArgs_Joystick eventArgs_Joystick = new EventArgs_Joystick();
                eventArgs_Joystick.center = this.center;
                eventArgs_Joystick.normalizedPosition = this.position;
                eventArgs_Joystick.worldCenter = this.worldCenter;
                eventArgs_Joystick.joystickType = JOYSTICK_TYPE.SKILL;
                // START is sent for aiming use types whether or not click-fire mode is open.
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_JOYSTICK_START, eventArgs_Joystick);
            }
        }
        else
        {
            this.transform.localPosition = this.center;
            this.activeFlag = true;
            this.m_bLastCancelShoot = true;
            // The cancel flag comes from the final drag position before position is zeroed below,
            // so the end event reports whether the release was inside the cancel zone.
            bool flag = this.position.magnitude < TankJoystick.s_CancelShotRadius;
            if (this.mUseType == 0 || this.mUseType == 3)
            {
                if (!LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate().IsOpenClickFire())
                {
                    if (this.mRadiusBackground != null)
                    {
                        this.mRadiusBackground.SetActive(false);
                    }
                    if (this.mAttackJoystickObj != null)
                    {
                        // While a guide is running and not finished, the attack stick stays
                        // hidden.
                        if (!LMMonoSignleton<LoginManager>.GetInstance().mIsGuide || LMMonoSignleton<LoginManager>.GetInstance().mIsGuideFin)
                        {
                            this.mAttackJoystickObj.SetActive(!LMMonoSignleton<UIBattle>.GetInstance().IsOpenClickFire());
                        }
                    }
                    if (this.mRadiusBackground != null)
                    {
                        if (this.mRadiusBackgroundSprite == null)
                        {
                            this.mRadiusBackgroundSprite = this.mRadiusBackground.GetComponent<UITextureInfo>();
                        }
                        if (this.mRadiusBackgroundSprite != null)
                        {
                            this.mRadiusBackgroundSprite.SetDisplay("battle_attack_bg1", false, null);
                        }
                        if (this.mTweenRadiusBackground != null)
                        {
                            this.mTweenRadiusBackground.ResetToBeginning();
                            this.mTweenRadiusBackground.PlayForward();
                        }
                    }
                    if (this.mTouchAreaSprite == null)
                    {
                        this.mTouchAreaSprite = this.transform.GetComponent<UISprite>();
                    }
                    if (this.mTouchAreaSprite != null)
                    {
                        this.mTouchAreaSprite.color = new UnityEngine.Color(1f, 1f, 1f, 1f);
                    }
                }
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_SUPERKBULLET_CLICK, null);
                EventArgs_Joystick eventArgs_Joystick = new EventArgs_Joystick();
                eventArgs_Joystick.center = this.center;
                eventArgs_Joystick.normalizedPosition = this.position;
                eventArgs_Joystick.worldCenter = this.worldCenter;
                eventArgs_Joystick.bCancel = flag;
                eventArgs_Joystick.joystickType = JOYSTICK_TYPE.SKILL;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_JOYSTICK_END, eventArgs_Joystick);
                // Clearing position after the end event keeps the next START from carrying a stale
                // offset.
                this.position = UnityEngine.Vector2.zero;
            }
            else if (LMMonoSignleton<SkillFactory>.GetInstance().GetSkillCD() <= 0)
            {
                // Non-aiming types fire at the local player's position, or at the world origin
                // when there is no local player.
                UnityEngine.Vector3 p = UnityEngine.Vector3.zero;
                bool bOnSight = false;
                TankActor localPlayer = TankActorManager.GetLocalPlayer();
                if (localPlayer != null)
                {
                    p = localPlayer.transform.position;
                    System.Collections.Generic.List<GSProto.BuffInfo> playerBuffList = localPlayer.GetPlayerBuffList();
                    for (int i = 0; i < playerBuffList.Count; i++)
                    {
                        // Buff 54 routes the shot through the character controller's SimFire
                        // instead of SkillFactory.UseSkill.
                        if (playerBuffList[i].iBuffID == 54)
                        {
                            bOnSight = true;
                            break;
                        }
                    }
                }
                if (!bOnSight)
                {
                    LMMonoSignleton<SkillFactory>.GetInstance().UseSkill(p, 0f, false);
                }
                else
                {
                    localPlayer.GetCustomCharacterController().SimFire(p);
                }
            }
            else
            {
                // If the skill is still cooling down, the release only logs the remaining value.
                UnityEngine.Debug.Log("Skill CD Error !!! : " + LMMonoSignleton<SkillFactory>.GetInstance().GetSkillCD());
            }
        }
        this.lastPressed = pressed;
    }

    /// <summary>
    /// Runs a whole press and release in one call. Aiming types get START then END with bCancel
    /// false, so a click never cancels, and other types fire as on release. Unlike OnPress, it
    /// returns at once while click-fire mode is open and leaves lastPressed and the background
    /// image untouched.
    /// </summary>
    internal virtual void OnClick()
    {
        if (LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate().IsOpenClickFire())
        {
            return;
        }
        this.mDrag = false;
        this.mCachePos = UnityEngine.Vector3.zero;
        this.mPlane = new UnityEngine.Plane(UnityEngine.Vector3.back, UICamera.lastHit.point);
        if (this.mUseType == 0 || this.mUseType == 3)
        {
            if (!LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate().IsOpenClickFire())
            {
                if (this.mRadiusBackground != null && !this.mRadiusBackground.activeSelf)
                {
                    this.mRadiusBackground.SetActive(true);
                }
                if (this.mAttackJoystickObj != null && this.mAttackJoystickObj.activeSelf)
                {
                    this.mAttackJoystickObj.SetActive(false);
                }
            }
            EventArgs_Joystick eventArgs_Joystick = new EventArgs_Joystick();
            eventArgs_Joystick.center = this.center;
            eventArgs_Joystick.normalizedPosition = this.position;
            eventArgs_Joystick.worldCenter = this.worldCenter;
            eventArgs_Joystick.joystickType = JOYSTICK_TYPE.SKILL;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_JOYSTICK_START, eventArgs_Joystick);
        }
        this.transform.localPosition = this.center;
        this.activeFlag = true;
        this.m_bLastCancelShoot = true;
        bool flag = false;
        if (this.mUseType == 0 || this.mUseType == 3)
        {
            if (!LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate().IsOpenClickFire())
            {
                if (this.mRadiusBackground != null)
                {
                    this.mRadiusBackground.SetActive(false);
                }
                if (this.mAttackJoystickObj != null)
                {
                    if (!LMMonoSignleton<LoginManager>.GetInstance().mIsGuide || LMMonoSignleton<LoginManager>.GetInstance().mIsGuideFin)
                    {
                        this.mAttackJoystickObj.SetActive(!LMMonoSignleton<UIBattle>.GetInstance().IsOpenClickFire());
                    }
                }
                if (this.mTouchAreaSprite == null)
                {
                    this.mTouchAreaSprite = this.transform.GetComponent<UISprite>();
                }
                if (this.mTouchAreaSprite != null)
                {
                    this.mTouchAreaSprite.color = new UnityEngine.Color(1f, 1f, 1f, 1f);
                }
            }
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_SUPERKBULLET_CLICK, null);
            EventArgs_Joystick eventArgs_Joystick = new EventArgs_Joystick();
            eventArgs_Joystick.center = this.center;
            eventArgs_Joystick.normalizedPosition = this.position;
            eventArgs_Joystick.worldCenter = this.worldCenter;
            eventArgs_Joystick.bCancel = flag;
            eventArgs_Joystick.joystickType = JOYSTICK_TYPE.SKILL;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_JOYSTICK_END, eventArgs_Joystick);
            this.position = UnityEngine.Vector2.zero;
        }
        else if (LMMonoSignleton<SkillFactory>.GetInstance().GetSkillCD() <= 0)
        {
            UnityEngine.Vector3 p = UnityEngine.Vector3.zero;
            bool bOnSight = false;
            TankActor localPlayer = TankActorManager.GetLocalPlayer();
            if (localPlayer != null)
            {
                p = localPlayer.transform.position;
                System.Collections.Generic.List<GSProto.BuffInfo> playerBuffList = localPlayer.GetPlayerBuffList();
                for (int i = 0; i < playerBuffList.Count; i++)
                {
                    if (playerBuffList[i].iBuffID == 54)
                    {
                        bOnSight = true;
                        break;
                    }
                }
            }
            if (!bOnSight)
            {
                LMMonoSignleton<SkillFactory>.GetInstance().UseSkill(p, 0f, false);
            }
            else
            {
                localPlayer.GetCustomCharacterController().SimFire(p);
            }
        }
        else
        {
            UnityEngine.Debug.Log("Skill CD Error !!! : " + LMMonoSignleton<SkillFactory>.GetInstance().GetSkillCD());
        }
    }

    public void SetRadius(float r, float nr)
    {
        // Sets both radii together and derives deadRadius from the first; for example, r = 3 gives
        // deadRadius 1.2 at the default ratio.
        this.radius = r;
        this.normalizedRadius = nr;
        this.deadRadius = this.radius * this.deadRadiusRatio;
    }

    internal virtual void Start()
    {
        // Rest positions are captured once, so moving the object after Start shifts the reference
        // that offsets are measured from.
        this.center = this.transform.localPosition;
        this.worldCenter = this.transform.position;
        // mRadiusBackground must be assigned and carry a UITextureInfo, or Start throws; the scale
        // tween is looked up on that same object.
        this.mRadiusBackgroundSprite = this.mRadiusBackground.GetComponent<UITextureInfo>();
        UITextureInfo componentInChildren = this.mRadiusBackgroundSprite;
        this.mTweenRadiusBackground = componentInChildren.GetComponent<TweenScale>();
    }

    private bool IfNoAttackBuff()
    {
        // Returns true as soon as the local player has buff ID 19, and false when there is no such
        // buff or no local player.
        bool result = false;
        TankActor localPlayer = TankActorManager.GetLocalPlayer();
        if (localPlayer != null)
        {
            System.Collections.Generic.List<GSProto.BuffInfo> playerBuffList = localPlayer.GetPlayerBuffList();
            for (int i = 0; i < playerBuffList.Count; i++)
            {
                uint iBuffID = (uint)playerBuffList[i].iBuffID;
                if (iBuffID == 19u)
                {
                    bool result2 = true;
                    return result2;
                }
            }
        }
        return result;
    }
}
