/*
 * Pans and zooms a map camera from EasyTouch swipe and pinch callbacks and the mouse wheel, and
 * animates it toward a target when a focus event arrives. m_state selects one of two modes. In
 * eNone, zoom changes orthographicSize, and every move goes through CheckBorder, which pulls the
 * view back into m_LimitZone, a rectangle built from two scene markers. In any other mode, zoom
 * lowers or raises the camera's local y, and CheckBorder2 clamps the position to the Bounds
 * fields. Both modes find where the view meets the ground by raycasting the y = 0 plane. Any pan
 * or zoom cancels a running focus animation.
 */
using UnityEngine;
using System.Linq;

/// <summary>
/// define camera's handing according to the screen's touch
/// </summary>
public class CameraHandler : MonoBehaviour
{
    /// <summary>
    /// World units moved per unit of viewport travel: a drag across half the screen width gives a
    /// viewport offset of 0.5, which moves the camera 10 units.
    /// </summary>
    private static readonly float PanSpeed = 20f;
    private static readonly float ZoomSpeedTouch = 0.01f;
    private static readonly float ZoomSpeedMouse = 4f;
    /// <summary>
    /// How far the camera may descend below its starting local y when zooming outside eNone.
    /// </summary>
    private static readonly float s_CamMoveMaxLength = 8f;
    /// <summary>
    /// Clamp range for orthographicSize in eNone mode.
    /// </summary>
    public float ZoomBounds_Min = 5f;
    public float ZoomBounds_Max = 12f;

    /// <summary>
    /// Read only by CheckBorder2, so they limit the camera position only outside eNone.
    /// </summary>
    public float BoundsMinX;
    public float BoundsMaxX;
    public float BoundsMinZ;
    public float BoundsMaxZ;
    private Camera cam;
    /// <summary>
    /// Read in Awake through GetCameraLimit, so it must be set before Awake for the eNone limit
    /// zone to be built.
    /// </summary>
    public eTileMapEitorState m_state;
    /// <summary>
    /// Screen position of the previous drag sample; each pan moves by the difference from it.
    /// </summary>
    private Vector3 lastPanPosition;
    private bool m_bEnabledDrag;
    private bool m_bEnabledPinch;

    /// <summary>
    /// Plane through three points lying at y = 0, so it is the ground plane every raycast here is
    /// tested against.
    /// </summary>
    private Plane m_PlaneXZ = new Plane(new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 0, 1));
    /// <summary>
    /// Rect x holds world x and Rect y holds world z.
    /// </summary>
    private Rect m_LimitZone;
    private Transform mTopLeft;
    private Transform mBottomRight;
    /// <summary>
    /// Viewport corners whose ground hits CheckViewportBorder tests against m_LimitZone.
    /// </summary>
    private Vector3 vpLeftTop = new Vector3(0,1,0);
    private Vector3 vpRightTop = new Vector3(1,1,0);
    private Vector3 vpLeftBottom = new Vector3(0, 0, 0);
    private Vector3 vpRightBottom = new Vector3(1, 0, 0);
    private Vector3 vpCenter = new Vector3(0.5f,0.5f,0);
    /// <summary>
    /// Reference values captured once in Awake: the upper limit for zoom height, and the view
    /// footprint that CheckBorder2 compares the current footprint with.
    /// </summary>
    private Vector3 m_CamOriginalLocalPosition;
    private Vector3 m_CamDir;
    private Vector3[] m_OriginalCorners;
    private float m_VpWidth;
    private float m_VpHeight;

    /// <summary>
    /// Focus animation state: the total offset is spread evenly over s_MaxFocusFrames Update calls.
    /// </summary>
    private bool m_CameraMoveToFocus = false;
    private int m_FocusFrameCount = 0;
    private Vector3 m_CameraFocusOffset = Vector3.zero;
    private int s_MaxFocusFrames = 15;

    /// <summary>
    /// True from the first pinch callback until OnPinchEnd; while it is set, drags only resync
    /// lastPanPosition.
    /// </summary>
    private bool m_IsPinching = false;
    /// <summary>
    /// Captured once at pinch start and used as the zoom anchor for the whole pinch, even if the
    /// fingers drift.
    /// </summary>
    public Vector2 m_PinchCenterPos;

    private void Awake()
    {
        cam = GetComponent<Camera>();
        // The limit zone must exist before the first border check.
        GetCameraLimit();
        m_CamDir = cam.transform.forward.normalized;
        m_CamOriginalLocalPosition = cam.transform.localPosition;
        // Raycast overwrites dis with the distance along the centre ray to the ground, so the
        // corner rectangle below is measured where the view meets the ground.
        Ray r = cam.ViewportPointToRay(vpCenter);
        float dis = cam.transform.localPosition.y;
        m_PlaneXZ.Raycast(r, out dis);
        m_OriginalCorners = GetCameraFovPositionByDistance(cam, dis);
        // Corners 0 and 1 are the top-left and top-right corners, so their x gap is the width;
        // corners 0 and 2 are top-left and bottom-left, so their z gap is the height.
        m_VpWidth = Mathf.Abs(m_OriginalCorners[1].x - m_OriginalCorners[0].x);
        m_VpHeight = Mathf.Abs(m_OriginalCorners[0].z - m_OriginalCorners[2].z);

        // This subscription lasts from Awake to OnDestroy, unlike the touch callbacks, so the
        // handler also checks activeInHierarchy itself.
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_EDIT_MAP_CAMERA_FOCUS_ON, HandleMapEditCameraFocusEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_EDIT_MAP_CAMERA_FOCUS_ON, HandleMapEditCameraFocusEvent);
    }

    private void OnDestroy()
    {
        cam = null;
		mTopLeft = null;
		mBottomRight = null;
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_EDIT_MAP_CAMERA_FOCUS_ON, HandleMapEditCameraFocusEvent);
    }

    // Use this for initialization
    private void Start()
    {

    }

    void OnEnable()
    {
        // Touch callbacks are attached only while the component is enabled.
        SubscribeEvent();
    }

    void OnDisable()
    {
        UnsubscribeEvent();
    }

    void SubscribeEvent()
    {
        EasyTouch.On_SwipeStart += OnDragStart;
        EasyTouch.On_Swipe += OnDrag;
        EasyTouch.On_PinchIn += OnPinchIn;
        EasyTouch.On_PinchOut += OnPinchOut;
        EasyTouch.On_PinchEnd += OnPinchEnd;
    }

    void UnsubscribeEvent()
    {
        EasyTouch.On_SwipeStart -= OnDragStart;
        EasyTouch.On_Swipe -= OnDrag;
        EasyTouch.On_PinchIn -= OnPinchIn;
        EasyTouch.On_PinchOut -= OnPinchOut;
        EasyTouch.On_PinchEnd -= OnPinchEnd;
    }

    /// <summary>
    /// Runs only in eNone. The marker lookups are cached after the first success. If either marker
    /// is missing, m_LimitZone keeps its previous value.
    /// </summary>
    private void GetCameraLimit()
    {
        if (m_state == eTileMapEitorState.eNone)
        {
            if (mTopLeft == null)
            {
                GameObject go = GameObject.Find("Editor/TopLeft");
                if(go != null)
                {
                    mTopLeft = go.transform;
                }
            }

            if (mBottomRight == null)
            {
                GameObject go = GameObject.Find("Editor/BottomRight");
                if(go != null)
                {
                    mBottomRight = go.transform;
                }
            }

            if (mTopLeft != null && mBottomRight != null)
            {
                // The edges are ordered by min/max, so either marker may have the larger z.
                m_LimitZone = Rect.MinMaxRect(Mathf.Min(mTopLeft.position.x, mBottomRight.position.x), Mathf.Min(mTopLeft.position.z, mBottomRight.position.z), Mathf.Max(mTopLeft.position.x, mBottomRight.position.x), Mathf.Max(mTopLeft.position.z, mBottomRight.position.z));
            }
        }
        else
        {
        }
    }

    // Update is called once per frame
    private void Update()
    {

		// The mouse wheel is read only without touch support or on WebGL; touch input arrives
		// through the EasyTouch callbacks instead.
		if (!Input.touchSupported || Application.platform == RuntimePlatform.WebGLPlayer)
			HandleMouse ();

        // Runs every frame regardless of input, so a focus animation continues on its own.
        UpdateCameraFocus();
    }

    

    void HandleTouch()
    {
    }

    void HandleMouse()
    {
        // A positive axis value shrinks orthographicSize in ZoomCamera, so scrolling up zooms in;
        // for example, 0.1 × 4 reduces the size by 0.4.
        float deltaMagnitudeDiff = Input.GetAxis("Mouse ScrollWheel");
        Vector2 zoomCenter = Input.mousePosition;
        ZoomCamera(deltaMagnitudeDiff, ZoomSpeedMouse, zoomCenter);
    }

    /// <summary>
    /// check if camera boundary is on grid's range
    /// </summary>
    /// <param name="moveX"></param>
    /// <param name="moveZ"></param>
    void CheckBorder(Vector3 moveX, Vector3 moveZ)
    {
        // X and Z are applied and corrected one at a time, so pushing back on one axis does not
        // undo the move on the other.
        transform.Translate(moveX, Space.World);
        Vector3 cameraPos = transform.position;
        Vector2 worldBorderOffset = Vector2.zero;
        Vector2 dir = Vector2.zero;
        float distance = cam.orthographicSize;
        // When any viewport corner leaves m_LimitZone, the x correction uses only dir.x, which is
        // 0 unless a corner is out on x.
        bool bOutSide = CheckViewportBorder(cam, out worldBorderOffset, out dir);
        if (bOutSide)
        {
            Vector3 offset = new Vector3(dir.x * worldBorderOffset.x, 0, 0);
            transform.Translate(offset, Space.World);
        }
        else
        {
            transform.position = cameraPos;
        }

        transform.Translate(moveZ, Space.World);
        cameraPos = transform.position;
        bOutSide = CheckViewportBorder(cam, out worldBorderOffset, out dir);
        if (bOutSide)
        {
            Vector3 offset = new Vector3(0, 0, dir.y * worldBorderOffset.y);
            transform.Translate(offset, Space.World);
        }
        else
        {
            transform.position = cameraPos;
        }
    }

    /// <summary>
    /// check if camera boundary is on grid's range
    /// </summary>
    void CheckBorder2()
    {
        // Measures the current footprint with the same centre-ray method as Awake.
        Ray r = cam.ViewportPointToRay(vpCenter);
        float dis = cam.transform.localPosition.y;

        m_PlaneXZ.Raycast(r, out dis);
        Vector3[] corners = GetCameraFovPositionByDistance(cam, dis);
        float vpWidth = Mathf.Abs(corners[1].x - corners[0].x);
        float vpHeight = Mathf.Abs(corners[0].z - corners[2].z);
        Vector3 cameraPos = transform.position;
        // The bounds widen as the footprint shrinks below its Awake size: 2/3 of the shrink on the
        // min side and 1/3 on the max side. Example: m_VpWidth 12 and a current width of 9 give
        // the range BoundsMinX − 2 to BoundsMaxX + 1. A wider footprint leaves the plain bounds.
        cameraPos.x = Mathf.Clamp(transform.position.x, BoundsMinX - Mathf.Max(0, (m_VpWidth - vpWidth) * 2 / 3), BoundsMaxX +Mathf.Max(0, (m_VpWidth - vpWidth) / 3));
        cameraPos.z = Mathf.Clamp(transform.position.z, BoundsMinZ - Mathf.Max(0, (m_VpHeight - vpHeight) * 2 / 3), BoundsMaxZ + Mathf.Max(0, (m_VpHeight - vpHeight) / 3));
        transform.position = cameraPos;
    }

    private void PanCamera(Vector3 newPanPosition)
    {
        if (m_state == eTileMapEitorState.eNone)
        {
            // Last minus new makes the camera move against the finger, so the ground follows the
            // drag. Only the direction is taken from world space, so pan speed depends on viewport
            // distance and PanSpeed, not on zoom.
            Vector3 offset = cam.ScreenToViewportPoint(lastPanPosition - newPanPosition);
            Vector3 move = (cam.ScreenToWorldPoint(lastPanPosition) - cam.ScreenToWorldPoint(newPanPosition)).normalized;
            Vector3 moveX = new Vector3(move.x * PanSpeed * offset.magnitude, 0, 0);
            Vector3 moveZ = new Vector3(0, 0, move.z * PanSpeed * offset.magnitude);
            CheckBorder(moveX, moveZ);
        }
        else
        {
            Vector3 offset = cam.ScreenToViewportPoint(lastPanPosition - newPanPosition);
            // Depth 10 keeps the two world points apart for a perspective projection, where depth
            // 0 would put both at the camera.
            Vector3 move = (cam.ScreenToWorldPoint(new Vector3(lastPanPosition.x, lastPanPosition.y, 10)) - cam.ScreenToWorldPoint(new Vector3(newPanPosition.x, newPanPosition.y, 10))).normalized;
            Vector3 moveX = new Vector3(move.x * PanSpeed * offset.magnitude, 0, 0);
            Vector3 moveZ = new Vector3(0, 0, move.z * PanSpeed * offset.magnitude);
            transform.Translate(moveX + moveZ, Space.World);
            CheckBorder2();
        }
        lastPanPosition = newPanPosition;
        // A manual pan cancels any focus animation.
        m_CameraMoveToFocus = false;
    }

    /// <summary>
    /// check if point is inside screen
    /// </summary>
    /// <param name="camera"></param>
    /// <param name="worldPos"></param>
    /// <returns></returns>
    private bool CheckPointInScreen(Camera camera, Vector3 worldPos)
    {
        // Only x and y are tested, both inclusive; z is ignored, so a point behind the camera can
        // also pass.
        Vector3 viewportPos = camera.WorldToViewportPoint(worldPos);
        if (viewportPos.x >= 0f && viewportPos.x <= 1f && viewportPos.y >= 0f && viewportPos.y <= 1f)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// For each corner whose ground point is outside the zone, dir gets the sign pointing back
    /// toward the zone and worldBorderOff the distance to the nearer edge, keeping the largest over
    /// all corners. A later corner overrides dir. It returns true when any corner is out, even if
    /// its ray misses the ground, in which case the offsets stay zero.
    /// </summary>
    private bool CheckViewportBorder(Camera camera, out Vector2 worldBorderOff, out Vector2 dir)
    {
        bool bOut = false;
        worldBorderOff = Vector2.zero;
        dir = Vector2.zero;
        if (CheckScreenPoint(camera, vpLeftTop))
        {
            Ray r = cam.ViewportPointToRay(vpLeftTop);
            float dis = 0;
            if (m_PlaneXZ.Raycast(r, out dis))
            {
                Vector3 pos = r.GetPoint(dis);
                if (pos.x < m_LimitZone.xMin || pos.x > m_LimitZone.xMax)
                {
                    dir.x = Mathf.Sign(pos.x < m_LimitZone.xMin ? 1 : -1);
                    // Example: xMin 0, xMax 20, corner at x = −1 gives dir.x = +1 and offset
                    // min(21, 1) = 1.
                    worldBorderOff.x = Mathf.Max(worldBorderOff.x, Mathf.Min(Mathf.Abs(m_LimitZone.xMax - pos.x), Mathf.Abs(m_LimitZone.xMin - pos.x)));
                }
                if (pos.z < m_LimitZone.yMin || pos.z > m_LimitZone.yMax)
                {
                    dir.y = Mathf.Sign(pos.z < m_LimitZone.yMin ? 1 : -1);
                    worldBorderOff.y = Mathf.Max(worldBorderOff.y, Mathf.Min(Mathf.Abs(m_LimitZone.yMax - pos.z), Mathf.Abs(m_LimitZone.yMin - pos.z)));
                }
            }
            bOut = true;
        }

        if (CheckScreenPoint(camera, vpRightTop))
        {
            Ray r = cam.ViewportPointToRay(vpRightTop);
            float dis = 0;
            if (m_PlaneXZ.Raycast(r, out dis))
            {
                Vector3 pos = r.GetPoint(dis);
                if (pos.x < m_LimitZone.xMin || pos.x > m_LimitZone.xMax)
                {
                    dir.x = Mathf.Sign(pos.x < m_LimitZone.xMin ? 1 : -1);
                    worldBorderOff.x = Mathf.Max(worldBorderOff.x, Mathf.Min(Mathf.Abs(m_LimitZone.xMax - pos.x), Mathf.Abs(m_LimitZone.xMin - pos.x)));
                }
                if (pos.z < m_LimitZone.yMin || pos.z > m_LimitZone.yMax)
                {
                    dir.y = Mathf.Sign(pos.z < m_LimitZone.yMin ? 1 : -1);
                    worldBorderOff.y = Mathf.Max(worldBorderOff.y, Mathf.Min(Mathf.Abs(m_LimitZone.yMax - pos.z), Mathf.Abs(m_LimitZone.yMin - pos.z)));
                }
            }
            bOut = true;
        }

        if (CheckScreenPoint(camera, vpLeftBottom))
        {
            Ray r = cam.ViewportPointToRay(vpLeftBottom);
            float dis = 0;
            if (m_PlaneXZ.Raycast(r, out dis))
            {
                Vector3 pos = r.GetPoint(dis);
                if (pos.x < m_LimitZone.xMin || pos.x > m_LimitZone.xMax)
                {
                    dir.x = Mathf.Sign(pos.x < m_LimitZone.xMin ? 1 : -1);
                    worldBorderOff.x = Mathf.Max(worldBorderOff.x, Mathf.Min(Mathf.Abs(m_LimitZone.xMax - pos.x), Mathf.Abs(m_LimitZone.xMin - pos.x)));
                }
                if (pos.z < m_LimitZone.yMin || pos.z > m_LimitZone.yMax)
                {
                    dir.y = Mathf.Sign(pos.z < m_LimitZone.yMin ? 1 : -1);
                    worldBorderOff.y = Mathf.Max(worldBorderOff.y, Mathf.Min(Mathf.Abs(m_LimitZone.yMax - pos.z), Mathf.Abs(m_LimitZone.yMin - pos.z)));
                }
            }
            bOut = true;
        }

        if (CheckScreenPoint(camera, vpRightBottom))
        {
            Ray r = cam.ViewportPointToRay(vpRightBottom);
            float dis = 0;
            if (m_PlaneXZ.Raycast(r, out dis))
            {
                Vector3 pos = r.GetPoint(dis);
                if (pos.x < m_LimitZone.xMin || pos.x > m_LimitZone.xMax)
                {
                    dir.x = Mathf.Sign(pos.x < m_LimitZone.xMin ? 1 : -1);
                    worldBorderOff.x = Mathf.Max(worldBorderOff.x, Mathf.Min(Mathf.Abs(m_LimitZone.xMax - pos.x), Mathf.Abs(m_LimitZone.xMin - pos.x)));
                }
                if (pos.z < m_LimitZone.yMin || pos.z > m_LimitZone.yMax)
                {
                    dir.y = Mathf.Sign(pos.z < m_LimitZone.yMin ? 1 : -1);
                    worldBorderOff.y = Mathf.Max(worldBorderOff.y, Mathf.Min(Mathf.Abs(m_LimitZone.yMax - pos.z), Mathf.Abs(m_LimitZone.yMin - pos.z)));
                }
            }
            bOut = true;
        }
        return bOut;
    }

    /// <summary>
    /// Returns true (outside) when the ray misses the ground or the hit lies outside m_LimitZone.
    /// Rect.Contains excludes xMax and yMax, so a point exactly on those edges counts as outside.
    /// </summary>
    private bool CheckScreenPoint(Camera camera, Vector3 viewportPos)
    {
        Ray r = camera.ViewportPointToRay(viewportPos);
        float dis = 0;
        if (m_PlaneXZ.Raycast(r, out dis))
        {
            Vector3 pos = r.GetPoint(dis);
            if (m_LimitZone.Contains(new Vector2(pos.x, pos.z)))
            {
                return false;
            }
        }
        return true;
    }

    private void ZoomCamera(float offset, float speed, Vector2 zoomPos)
    {
        // A zero delta returns before the focus animation is cancelled.
        if (offset == 0)
        {
            return;
        }

        m_CameraMoveToFocus = false;
        if (m_state == eTileMapEitorState.eNone)
        {
            float preSize = cam.orthographicSize;
            cam.orthographicSize = Mathf.Clamp(cam.orthographicSize - offset * speed, ZoomBounds_Min, ZoomBounds_Max);
            Vector2 offsetTransPos = zoomPos - new Vector2(Screen.width / 2, Screen.height / 2);
            // Screen pixels from the centre are converted to world units: an orthographic view
            // spans 2 × size across Screen.height pixels.
            Vector2 fixOffset = offsetTransPos * preSize * 2 / Screen.height;
            // Scaled by the relative size change. Example: preSize 10 and new size 8 move the
            // camera by 0.2 of the world offset, toward the zoom point.
            Vector2 camMoveDis = fixOffset * (preSize - cam.orthographicSize) / preSize;
            // Screen vertical becomes world x and screen horizontal becomes negative world z,
            // which assumes this camera's orientation.
            Vector3 moveX = new Vector3(camMoveDis.y, 0, 0);
            Vector3 moveZ = new Vector3(0, 0, -camMoveDis.x);
            CheckBorder(moveX, moveZ);
        }
        else
        {
            Vector3 viewPos = new Vector3(zoomPos.x / Screen.width, zoomPos.y / Screen.height, 0);
            Ray r = cam.ViewportPointToRay(viewPos);
            float dis = 0;
            Vector3 oldPos = Vector3.zero;
            if (m_PlaneXZ.Raycast(r, out dis))
            {
                oldPos = r.GetPoint(dis);
            }

            float fitTargetY = offset * speed;
            // Zoom height stays between the starting local y and s_CamMoveMaxLength below it.
            float curY = Mathf.Clamp(cam.transform.localPosition.y - fitTargetY, m_CamOriginalLocalPosition.y - s_CamMoveMaxLength, m_CamOriginalLocalPosition.y);

            cam.transform.localPosition = new Vector3(cam.transform.localPosition.x, curY, cam.transform.localPosition.z);

            r = cam.ViewportPointToRay(viewPos);
            Vector3 newPos = Vector3.zero;
            if (m_PlaneXZ.Raycast(r, out dis))
            {
                newPos = r.GetPoint(dis);
            }

            // The shift keeps the ground point under zoomPos fixed: a hit before at (3, 0, 5) and
            // after at (2.5, 0, 4.6) translates by (0.5, 0, 0.4). A missed ray counts as the
            // origin.
            transform.Translate(oldPos - newPos, Space.World);
        }
    }

    public void SetDragable(bool bEnable)
    {
        m_bEnabledDrag = bEnable;
    }

    public void SetPinchable(bool bEnable)
    {
        m_bEnabledPinch = bEnable;
    }


    /********************EasyTouch********************/
    private void OnDragStart(Gesture gesture)
    {
        // Drags that start on a UI collider within 50 units, or on a selected OrientedBlock, are
        // refused. Without UICamera.mainCamera both checks are skipped and the drag is allowed.
        if(UICamera.mainCamera != null)
        {
            Ray touchRay = UICamera.mainCamera.ScreenPointToRay(gesture.startPosition);
            RaycastHit hit;
            if (Physics.Raycast(touchRay, out hit, 50, LayerMask.GetMask("UI")))
            {
                SetDragable(false);
                return;
            }

			Camera cam = gameObject.GetComponent<Camera>();
			if (cam != null) 
			{
				touchRay = cam.ScreenPointToRay (gesture.startPosition);
				RaycastHit[] rcHits = Physics.RaycastAll (touchRay);	
				for (int i = 0; i < rcHits.Count (); ++i) 
				{
					OrientedBlock ob = TileMapEditorManager.getOrientedBlock (rcHits [i].collider.gameObject);
					if (ob != null && ob.bSelected) 
					{
						SetDragable (false);
						return;
					}
				}
			}
        }
        SetDragable(true);
        // Seeds the pan delta so the first OnDrag moves only by the finger's travel since
        // touch-down.
        lastPanPosition = gesture.startPosition;
    }

    private void OnDrag(Gesture gesture)
    {
        // Only the first finger pans.
        if (m_bEnabledDrag && gesture.fingerIndex == 0)
        {
            if (m_IsPinching)
            {
                // Keeping the anchor current during a pinch stops the camera from jumping once the
                // pinch ends.
                lastPanPosition = gesture.position;
            }
            else
            {
                PanCamera(gesture.position);
            }
        }
    }

    private bool CheckPinchPosition(Vector2 position, float distance, float angle)
    {
        if (UICamera.mainCamera != null)
        {
            // Rebuilds the two finger points from centre, spread and angle; real touch positions
            // replace them when two touches exist. Returns false when either point hits UI, or
            // when there is no UI camera.
            Vector2 pos1 = position + new Vector2(Mathf.Cos(angle), Mathf.Sin(angle)) * 0.5f * distance;
            Vector2 pos2 = position - new Vector2(Mathf.Cos(angle), Mathf.Sin(angle)) * 0.5f * distance;

            if (Input.touchCount >= 2)
            {
                pos1 = Input.GetTouch(0).position;
                pos2 = Input.GetTouch(1).position;
            }

            Ray touchRay1 = UICamera.mainCamera.ScreenPointToRay(pos1);
            Ray touchRay2 = UICamera.mainCamera.ScreenPointToRay(pos2);
            RaycastHit hit;
            if (Physics.Raycast(touchRay1, out hit, 50, LayerMask.GetMask("UI")) || Physics.Raycast(touchRay2, out hit, 50, LayerMask.GetMask("UI")))
            {
                return false;
            }
            return true;
        }
        return false;
    }

    private void OnPinchIn(Gesture gesture)
    {
        if (!m_IsPinching)
        {
            m_PinchCenterPos = gesture.position;
            m_IsPinching = true;
        }
        if (gesture.touchCount == 2 && CheckPinchPosition(gesture.position, gesture.twoFingerDistance, gesture.twistAngle))
        {
            // A positive offset zooms in within ZoomCamera; here the delta is negated, while
            // OnPinchOut passes it unchanged.
            ZoomCamera(-gesture.deltaPinch, ZoomSpeedTouch, m_PinchCenterPos);
        }
    }

    private void OnPinchOut(Gesture gesture)
    {
        if (!m_IsPinching)
        {
            m_PinchCenterPos = gesture.position;
            m_IsPinching = true;
        }
        if (gesture.touchCount == 2 && CheckPinchPosition(gesture.position, gesture.twoFingerDistance, gesture.twistAngle))
        {
            ZoomCamera(gesture.deltaPinch, ZoomSpeedTouch, m_PinchCenterPos);
        }
    }

    private void OnPinchEnd(Gesture gesture)
    {
        m_IsPinching = false;
    }

    /// <summary>
    /// Returns the four corners of the perspective frustum's cross-section at the given distance
    /// along forward: top-left, top-right, bottom-left, bottom-right. Example: FOV 60, distance 10
    /// and aspect 16:9 give a half-height of about 5.77 and a half-width of about 10.26.
    /// </summary>
    public static Vector3[] GetCameraFovPositionByDistance(Camera cam, float distance)
    {
        Vector3[] corners = new Vector3[4];
        float halfFOV = (cam.fieldOfView * 0.5f) * Mathf.Deg2Rad;
        float aspect = cam.aspect;
        float height = distance * Mathf.Tan(halfFOV);
        float width = height * aspect;
        Transform camTrans = cam.transform;
        corners[0] = camTrans.position - (camTrans.right * width);
        corners[0] += camTrans.up * height;
        corners[0] += camTrans.forward * distance;

        corners[1] = camTrans.position + (camTrans.right * width);
        corners[1] += camTrans.up * height;
        corners[1] += camTrans.forward * distance;

        corners[2] = camTrans.position - (camTrans.right * width);
        corners[2] -= camTrans.up * height;
        corners[2] += camTrans.forward * distance;

        corners[3] = camTrans.position + (camTrans.right * width);
        corners[3] -= camTrans.up * height;
        corners[3] += camTrans.forward * distance;
        return corners;
    }

    private void HandleMapEditCameraFocusEvent(int iEventID, System.Object args)
    {
        if (!this.gameObject.activeInHierarchy)
            return;
        // A non-GameObject argument throws InvalidCastException here.
        GameObject targetObj = (GameObject)args;
        if (targetObj != null)
        {
            m_CameraMoveToFocus = true;
            m_FocusFrameCount = 0;
            Vector3 viewPos = new Vector3(0.5f, 0.5f, 0);
            Ray r = cam.ViewportPointToRay(viewPos);
            float dis = 0;
            Vector3 oldPos = Vector3.zero;
            if (m_PlaneXZ.Raycast(r, out dis))
            {
                oldPos = r.GetPoint(dis);
            }
            Vector3 viewportPos = new Vector3(targetObj.transform.position.x, targetObj.transform.position.y, targetObj.transform.position.z);
            // viewportPos holds the target's world position; the offset runs from the ground point
            // at the screen centre to the target, and only its x and z are used later.
            m_CameraFocusOffset = viewportPos - oldPos;
        }
    }

    private void UpdateCameraFocus()
    {
        if (m_CameraMoveToFocus)
        {
            // Each frame moves 1/15 of the offset, so an x offset of 30 moves 2 per frame. The
            // border handling in either mode can stop the camera short of the target.
            Vector3 moveX = new Vector3(m_CameraFocusOffset.x / s_MaxFocusFrames, 0, 0);
            Vector3 moveZ = new Vector3(0, 0, m_CameraFocusOffset.z / s_MaxFocusFrames);
            if (m_state == eTileMapEitorState.eNone)
            {
                CheckBorder(moveX, moveZ);
            }
            else
            {
                transform.Translate(moveX + moveZ, Space.World);
                CheckBorder2();
            }
            m_FocusFrameCount++;
            if (m_FocusFrameCount >= s_MaxFocusFrames)
            {
                m_CameraMoveToFocus = false;
            }
        }
    }
}
