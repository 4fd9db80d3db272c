/*
 * Drives an on-screen attack stick. A press puts a drag plane at the touch point and raises a
 * start event. Each drag moves the knob relative to worldCenter, clamps it and publishes move
 * events. A release snaps the knob back and raises an end event that says whether the shot was
 * cancelled. Start must run before any input, because it records center and worldCenter, which
 * every other method measures from. position is the knob offset scaled by radius; the events carry
 * it, and it is zeroed after each end event.
 */
using System.Collections.Generic;
using UnityEngine;

public class AttackJoystick : MonoBehaviour
{
    /// <summary>
    /// Threshold on position.magnitude, the knob offset as a fraction of radius, below which a shot
    /// counts as cancelled; all instances share it. Example: radius 2 with the knob 0.5 units from
    /// center gives 0.25, which is below 0.3, so the shot is cancelled.
    /// </summary>
    public static float s_CancelShotRadius = 0.3f;
    protected UIPanel mPanel;
    private Vector3 mPressPos = Vector3.zero;
    protected Plane mPlane;
    public bool mPress;
    private bool mDrag;
    public float deadRadiusRatio = 0.4f;
    public float normalizedRadius = 2f;
    public float radius = 2f;
    private float deadRadius;
    public Vector2 position;
    public Vector2 normalizedPosition;
    public bool lastPressed = false;
    public bool activeFlag;
    /// <summary>
    /// Records whether the knob was inside the cancel zone on the previous drag. It starts true and
    /// is set back to true on release, so a drag that begins inside the zone does not vibrate.
    /// </summary>
    public bool m_bLastCancelShoot = true;

    private TweenScale mTweenRadiusBackground;

    public UITextureInfo mRadiusBackgroundSprite;
    public UITexture mTouchAreaSprite;
    public GameObject mRadiusBackground;
    public GameObject mAttackJoystickObj;

    /// <summary>
    /// center is the knob's local position and worldCenter its world position, both captured once
    /// in Start.
    /// </summary>
    public Vector3 center;
    public Vector3 worldCenter;
    private void OnDestroy()
    {
        mRadiusBackground = null;
        mAttackJoystickObj = null;
        mRadiusBackgroundSprite = null;
        mTouchAreaSprite = null;
        mTweenRadiusBackground = null;
    }

    /// <summary>
    /// Puts the knob at worldCenter + offset in world space, then derives position and
    /// normalizedPosition from its local position.
    /// </summary>
    internal void Move(Vector3 offset)
    {
        // Dropping z keeps the knob on the UI plane whatever depth the ray hit.
        offset.z = 0f;
        this.transform.position = this.worldCenter + offset;
        float magnitude = this.transform.localPosition.magnitude;
        // The dead zone comes from the "DeadRadius" player preference. Its default of 0 means no
        // offset is treated as dead.
        float deadRadius = PlayerPrefs.GetFloat("DeadRadius", 0f);
        // Inside the dead zone only normalizedPosition is zeroed; position keeps the value from
        // the previous move.
        if (magnitude < deadRadius)
        {
            this.normalizedPosition = Vector2.zero;
        }
        else
        {
            if (magnitude > (float)this.radius)
            {
                this.transform.localPosition = Vector3.ClampMagnitude(this.transform.localPosition, this.radius);
            }
            // Example: radius 2, normalizedRadius 1, offset (1.2, -0.4) from center gives position
            // (0.6, -0.2) and normalizedPosition (1.2, -0.4), which the clamp turns into (1,
            // -0.4).
            float x = this.transform.localPosition.x - this.center.x;
            float y = this.transform.localPosition.y - this.center.y;
            this.position.x = x / (float)this.radius;
            this.position.y = y / (float)this.radius;
            this.normalizedPosition.x = x / (float)this.normalizedRadius;
            this.normalizedPosition.y = y / (float)this.normalizedRadius;
            this.normalizedPosition.x = Mathf.Clamp(this.normalizedPosition.x, -1f, 1f);
            this.normalizedPosition.y = Mathf.Clamp(this.normalizedPosition.y, -1f, 1f);
        }
    }


    /// <summary>
    /// Acts only while the stick is enabled, active and a UI camera is current. It raycasts the
    /// current touch onto mPlane, so OnPress(true) must have set that plane first.
    /// </summary>
    internal virtual void OnDrag(Vector2 delta)
    {
        if (this.enabled && this.gameObject.activeInHierarchy && UICamera.currentCamera != null)
        {
            Ray ray = UICamera.currentCamera.ScreenPointToRay(UICamera.currentTouch.pos);
            float dist = 0f;
            if (this.mPlane.Raycast(ray, out dist))
            {
                Vector3 translation = ray.GetPoint(dist) - this.worldCenter;
                this.Move(translation);

                bool isCancel = this.position.magnitude < s_CancelShotRadius;



                // Vibrates only on the transition from outside to inside the cancel zone, not on
                // every drag spent inside it.
                if ( !m_bLastCancelShoot && isCancel )
                {
                    EasyVibrationManager.Vibrate(0.1f);
                    Debug.Log("Vibrate !! ah ah ah!");
                }
                m_bLastCancelShoot = isCancel;

                this.mDrag = true;
                // Drags of 0.2 or less still move the knob and update the cancel state but send no
                // move event.
                if (delta.magnitude > 0.2f)
                {
                    EventArgs_Joystick e = new EventArgs_Joystick();
                    e.center = this.center;
                    // The event's normalizedPosition field carries position, scaled by radius, not
                    // the clamped normalizedPosition.
                    e.normalizedPosition = this.position;
                    e.worldCenter = this.worldCenter;
                    e.joystickType = JOYSTICK_TYPE.ATTACK;
                    e.bCancel = isCancel;

                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_JOYSTICK_MOVE, e);
                }
            }
        }
    }



    /// <summary>
    /// Snaps the knob back and sends an end event without setting bCancel. The attack object is
    /// shown again unless the battle UI reports click-fire as open.
    /// </summary>
    internal virtual void OnClick()
    {
        this.transform.localPosition = this.center;
        this.activeFlag = true;


        if( mAttackJoystickObj != null )
        {
            mAttackJoystickObj.SetActive( !LMMonoSignleton<UIBattle>.GetInstance().IsOpenClickFire( ) );
        }

        EventArgs_Joystick e = new EventArgs_Joystick();

        e.center = this.center;
        e.normalizedPosition = this.position;
        e.worldCenter = this.worldCenter;
        e.joystickType = JOYSTICK_TYPE.ATTACK;

        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_JOYSTICK_END, e);

        // Cleared only after the event is sent, so listeners receive the last offset.
        this.position = Vector2.zero;
    }


    private void FixedUpdate()
    {
    }

    /// <summary>
    /// mPress is recorded even while the stick is disabled or inactive; nothing else happens in
    /// that case.
    /// </summary>
    internal virtual void OnPress(bool pressed)
    {
        this.mPress = pressed;
        if (this.enabled && this.gameObject.activeInHierarchy)
        {
            if (pressed)
            {
                this.mDrag = false;
                // The plane's normal is Vector3.back and it passes through the hit point; OnDrag
                // projects touches onto it.
                this.mPlane = new Plane(Vector3.back, UICamera.lastHit.point);
                if( mAttackJoystickObj != null )
                {
                    mAttackJoystickObj.SetActive( false );
                }
                
                mRadiusBackgroundSprite.SetDisplay("battle_attack_bg", false, null);
                mTouchAreaSprite.alpha = 1f;

                if (mTweenRadiusBackground != null)
                {
                    mTweenRadiusBackground.ResetToBeginning();
                    mTweenRadiusBackground.PlayForward();
                }

                EventArgs_Joystick e = new EventArgs_Joystick();

                e.center = this.center;
                // The start event always carries a zero offset.
                e.normalizedPosition = Vector2.zero;
                e.worldCenter = this.worldCenter;
                e.joystickType = JOYSTICK_TYPE.ATTACK;

                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_JOYSTICK_START, e);
            }
            else
            {
                this.transform.localPosition = this.center;
                this.activeFlag = true;
                m_bLastCancelShoot = true;

                if (mAttackJoystickObj != null)
                {
                    mAttackJoystickObj.SetActive(!LMMonoSignleton<UIBattle>.GetInstance().IsOpenClickFire());
                }

                mRadiusBackgroundSprite.SetDisplay("battle_attack_bg1", false, null);
                // Released alpha is 150/255, about 0.59, against 1 while pressed.
                mTouchAreaSprite.alpha = 150.0f/ 255.0f;

                if (mTweenRadiusBackground != null)
                {
                    mTweenRadiusBackground.ResetToBeginning();
                    mTweenRadiusBackground.PlayForward();
                }

                bool bCancel = false;
                // position was zeroed after the previous end event. A press and release with no
                // drag therefore leaves magnitude 0 and is reported as a cancel.
                if ( position.magnitude < s_CancelShotRadius )
                {
                    bCancel = true;
                }

                EventArgs_Joystick e = new EventArgs_Joystick();

                e.center = this.center;
                e.normalizedPosition = this.position;
                e.worldCenter = this.worldCenter;
                e.joystickType = JOYSTICK_TYPE.ATTACK;
                e.bCancel = bCancel;

                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_JOYSTICK_END, e);

                this.position = Vector2.zero;

            }
            lastPressed = pressed;
        }
    }

    /// <summary>
    /// Example: r = 2 with deadRadiusRatio 0.4 gives deadRadius 0.8.
    /// </summary>
    public void SetRadius(float r, float nr)
    {
        this.radius = r;
        this.normalizedRadius = nr;
        this.deadRadius = this.radius * this.deadRadiusRatio;
    }


    internal virtual void Start()
    {
        this.center = this.transform.localPosition;
        this.worldCenter = this.transform.position;
        // The TweenScale may be absent, so the press and release paths check it for null before
        // playing it.
        mTweenRadiusBackground = mRadiusBackgroundSprite.GetComponent<TweenScale>();
    }

    /// <summary>
    /// Returns true as soon as the local player's buff list contains ID 19. It returns false when
    /// there is no local player or no entry matches.
    /// </summary>
    private bool IfNoAttackBuff()
    {
        bool bHaveBuff = false;
        TankActor tank = TankActorManager.GetLocalPlayer();
        if (tank != null)
        {
            List<GSProto.BuffInfo> lsBuff = tank.GetPlayerBuffList();

            for (int i = 0; i < lsBuff.Count; i++)
            {
                if (lsBuff[i].iBuffID == 19)
                    return true;
            }
        }


        return bHaveBuff;
    }
}
