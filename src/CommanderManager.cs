/*
 * Lets the player place commander items on the battlefield and keeps the battlefield edge markers
 * sized around friendly tanks. Drag events, or a tap that raises all three drag stages at once,
 * are handled per card slot: Start builds a half-transparent preview copy of a tank or a
 * skill-range effect. Drag moves that copy over the ground plane and keeps its info card beside
 * it. End removes the copy and asks the CommanderSystem to use the item at the grid-rounded
 * position. The per-slot state lives in mCurrentDrags, so a slot's Start must come before its Drag
 * and End, which read the preview object and the item type that Start stored. Each frame, Update
 * shortens the edge markers wherever a friendly tank comes close to them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class CommanderManager : LMMonoSignleton<CommanderManager>
{
    #region 图表.指挥官界面
    //左上 右上 右下 左下
    public Transform[] mBianTras;
    private Transform mTransformUp;
    private Transform mTransformDown;
    private Camera mMainCamera;
    /// <summary>
    /// One info card per drag slot, indexed like mCurrentDrags; Start detaches each from its
    /// parent, and OnDrag positions the card over the slot's preview copy.
    /// </summary>
    public GameObject[] mCommanderCardInfoPrefabs;

    public Transform TransformUp
    {
        get
        {
            if(mTransformUp == null)
            {
                // Looked up by scene path on first use and cached in the field.
                mTransformUp = GameObject.Find("CameraEdge/Up").transform;
            }
            return mTransformUp;
        }
    }
    public Transform TransformDown
    {
        get
        {
            if(mTransformDown == null)
            {
                mTransformDown = GameObject.Find("CameraEdge/Down").transform;
            }
            return mTransformDown;
        }
    }
    public Camera MainCamera
    {
        get
        {
            if(mMainCamera == null)
            {
                // Searches only the children of this object for one named MainCamera, not the
                // scene's tagged main camera.
                mMainCamera = transform.Find("MainCamera").GetComponent<Camera>();
            }
            return mMainCamera;
        }
    }

    private List<TankActor> mTankActorList;
    /// <summary>
    /// Filled on first access and replaced wholesale by HandleAddTankActorEvent whenever the player
    /// count changes.
    /// </summary>
    public List<TankActor> TankActorList
    {
        get
        {
            if(mTankActorList == null)
            {
                mTankActorList = TankActorManager.GetAllTank();
            }
            return mTankActorList;
        }
    }
    #endregion

    /// <summary>
    /// Stays null until TankActorManager reports a local player; Update keeps asking until then.
    /// </summary>
    private TankActor mLocalPlayer;

    #region MonoBehaviour functions

    void Start()
    {
        EasyTouch.On_SimpleTap += OnEasyTouchDragEnd;
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_COMMANDER_TIEM_DRAG, HandleMapCommanderDragEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYER_NUM_CHANGE, HandleAddTankActorEvent);

        for(int i = 0; i < mCommanderCardInfoPrefabs.Length; i++)
        {
            mCommanderCardInfoPrefabs[i].transform.parent = null;
        }

        int kDesignScreenX = 1136;
        int kDesignScreenY = 640;

        int nNewDesignY;
        // Compares height/width with the design ratio 640/1136 (about 0.563); a relatively taller
        // screen makes the design height grow with the screen. For 1024x768, 0.75 is larger, so
        // nNewDesignY = round(1136 / 1024 * 768) = 852.
        if((Convert.ToSingle(Screen.height) / Screen.width) > (Convert.ToSingle(kDesignScreenY) / kDesignScreenX))
        {
            //按宽缩放
            nNewDesignY = Mathf.RoundToInt(Convert.ToSingle(kDesignScreenX) / Screen.width * Screen.height);
        }
        else
        {
            //按高缩放
            nNewDesignY = kDesignScreenY;
        }

        Camera mainCamera = this.MainCamera;
        // Continuing the 1024x768 case, scale = 852 / 640 ≈ 1.33, which widens both the
        // perspective FOV and the orthographic size; on 1920x1080 (ratio 0.5625) the else branch
        // keeps 640 and the scale is 1.
        float scale = Convert.ToSingle(nNewDesignY * 1.0f / kDesignScreenY);
        mainCamera.fieldOfView *= scale;
        mainCamera.orthographicSize *= scale;
    }

    void Update() 
    {
        // 19 is the full length used when no friendly tank is near an edge.
        float left = 19;                                                             
        float right = 19;
        if(mLocalPlayer == null)
        {
            mLocalPlayer = TankActorManager.GetLocalPlayer();
            if(mLocalPlayer != null)
            {
                // The 180° turn about y happens only once, in the frame where the local player is
                // first found, because later frames skip this block.
                if(mLocalPlayer.CameraMirror)
                {
                    this.transform.Rotate(new Vector3(0, 180, 0));
                }
            }
        }
        for(int i = 0; i < TankActorList.Count; ++i)
        {
            // Only active tanks that the local player counts as friends affect the markers;
            // nothing is shortened before the local player exists.
            if(mLocalPlayer != null && mLocalPlayer.IsFriend(TankActorList[i],TankActorList[i].GetRoomSide()) && TankActorList[i].gameObject.activeSelf)
            {
                float leftDiffX = Mathf.Abs(mBianTras[0].position.x - TankActorList[i].transform.position.x);
                float leftDiffZ = Mathf.Abs(mBianTras[0].position.z - TankActorList[i].transform.position.z);
                // A tank counts when it is within 4 units of the marker in x and 16 in z; the
                // marker's length becomes the smallest z distance plus 3. A tank 5 units away in z
                // gives left = 8.
                if (leftDiffX < 4 && leftDiffZ < 16)
                {
                    if (left > leftDiffZ + 3)
                    {
                        left = leftDiffZ + 3;
                    }
                }

                float rightDiffX = Mathf.Abs(mBianTras[1].position.x - TankActorList[i].transform.position.x);
                float rightDiffZ = Mathf.Abs(mBianTras[0].position.z - TankActorList[i].transform.position.z);
                if (rightDiffX < 4 && rightDiffZ < 16)
                {
                    if (right > rightDiffZ + 3)
                    {
                        right = rightDiffZ + 3;
                    }
                }
            }
        }
        mBianTras[0].localScale = new Vector3(mBianTras[0].localScale.x, mBianTras[0].localScale.y, left);
        mBianTras[3].localScale = new Vector3(mBianTras[3].localScale.x, mBianTras[3].localScale.y, left);
        // Marker 5 moves opposite to the length: with left = 8 it sits at z = 10, with the default
        // 19 at z = -1.
        mBianTras[5].localPosition = new Vector3(mBianTras[5].localPosition.x, mBianTras[5].localPosition.y, 18 - left);

        mBianTras[1].localScale = new Vector3(mBianTras[1].localScale.x, mBianTras[1].localScale.y, right);
        mBianTras[2].localScale = new Vector3(mBianTras[2].localScale.x, mBianTras[2].localScale.y, right);
        mBianTras[6].localPosition = new Vector3(mBianTras[6].localPosition.x, mBianTras[6].localPosition.y, 18 - right);

        // Marker 7 fills the gap between markers 5 and 6. With left = 8 and right = 19 they sit at
        // 10 and -1, so 7 starts at -1 and gets a z scale of 11.
        mBianTras[7].localPosition = new Vector3(mBianTras[7].localPosition.x, mBianTras[7].localPosition.y, Mathf.Min(mBianTras[5].localPosition.z, mBianTras[6].localPosition.z));
        mBianTras[7].localScale = new Vector3(mBianTras[7].localScale.x, mBianTras[7].localScale.y, Mathf.Abs(mBianTras[5].localPosition.z - mBianTras[6].localPosition.z));
    }

    void OnDestroy()
    {
        mMainCamera = null;
        mTankActorList.Clear();
        mTankActorList = null;
        // GetInstanceWithoutCreate is checked first, so teardown calls GetInstance only when a
        // GlobalEventManager already exists.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_COMMANDER_TIEM_DRAG, HandleMapCommanderDragEvent);
        }
        for (int i = 0; i < mBianTras.Length; i++)
        {
            mBianTras[i] = null;
        }
        mBianTras = null;
        mLocalPlayer = null;
        for (int i = 0; i < mCurrentDrags.Length; i++)
        {
            mCurrentDrags[i].mainObj = null;
        }
        mCurrentDrags = null;
        mCommanderCardInfoPrefabs = null;
        mTransformUp = null;
        mTransformDown = null;
        EasyTouch.On_SimpleTap -= OnEasyTouchDragEnd;
    }

    #endregion

    /// <summary>
    /// It is a struct, so handlers change slots in place through mCurrentDrags[i].field; a copy in
    /// a local variable would not write back to the array.
    /// </summary>
    private struct DragData
    {
        public int itemId;
        public eMapEditDragState state;
        public Type_CommanderItem type;
        public GameObject mainObj;
        public GameObject nameObj;
    }
    /// <summary>
    /// Four slots indexed by the event's iIndex or CommanderSystem.chooseIndex; an index outside
    /// 0–3 throws IndexOutOfRangeException.
    /// </summary>
    private DragData[] mCurrentDrags = new DragData[4];
    /// <summary>
    /// The ground plane y = 0 that OnDrag intersects with the cursor ray.
    /// </summary>
    private Plane plane = new Plane(Vector3.up, Vector3.zero);

    private void HandleAddTankActorEvent(int iEventID, System.Object args)
    {
        mTankActorList = TankActorManager.GetAllTank();
    }

    private void HandleMapCommanderDragEvent(int iEventID, System.Object args)
    {
        // The data is cast without a type check, so this handler expects only
        // EventArgs_CommanderDrag payloads.
        EventArgs_CommanderDrag data = (EventArgs_CommanderDrag)args;
        this.mCurrentDrags[data.iIndex].itemId = data.itemId;
        this.mCurrentDrags[data.iIndex].state = data.state;
        this.mCurrentDrags[data.iIndex].type = data.type;

        // A skill item whose first effect string, split on '#', contains either of the two
        // NPC-creation entries is handled as a tank from here on. That makes GetItemObj build a
        // tank model and OnDrag run the placement search for it.
        if (this.mCurrentDrags[data.iIndex].type == Type_CommanderItem.Type_Skill)
        {
            FenbeNex.TankItem temp = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(this.mCurrentDrags[data.iIndex].itemId);
            if (temp != null)
            {
                FenbeNex.SkillItem tankSkillItem = LMMonoSignleton<SkillFactory>.GetInstance().GetSkillItem(temp.mSkillID);
                if (tankSkillItem != null)
                {
                    string[] effectArray = tankSkillItem.mSkillEffect1.Split('#');
                    for (int i = 0; i < effectArray.Length; i++)
                    {
                        if (effectArray[i] == "创建限量NPC")
                        {
                            this.mCurrentDrags[data.iIndex].type = Type_CommanderItem.Type_Tank;
                            break;
                        }
                        else if (effectArray[i] == "创建限量随机位置NPC")
                        {
                            this.mCurrentDrags[data.iIndex].type = Type_CommanderItem.Type_Tank;
                            break;
                        }
                    }
                }
            }
        }
        switch (data.state)
        {
            case eMapEditDragState.eMEDS_Start:
                {
                    // Any preview left in this slot from an earlier drag is removed before the new
                    // copy is made.
                    GameObject obj = this.mCurrentDrags[data.iIndex].mainObj;
                    DestroyObject(obj);
                    GameObject prefab = GetItemObj(this.mCurrentDrags[data.iIndex].itemId, data.iIndex, this.mCurrentDrags[data.iIndex].type);
                    if (prefab != null)
                    {                        
                        this.mCurrentDrags[data.iIndex].mainObj = GameObject.Instantiate(prefab);
                        // The copy is parked far away until OnDragStart's raycast gives it a real
                        // position; if that raycast misses, it stays there.
                        this.mCurrentDrags[data.iIndex].mainObj.transform.position = new Vector3(1000, 1000, 1000);

                        if (mCommanderCardInfoPrefabs[data.iIndex] != null)
                        {
                            WildCardInfoScript info = mCommanderCardInfoPrefabs[data.iIndex].GetComponent<WildCardInfoScript>();
                            if (info != null)
                            {
                                Actor mLocalActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                                if (mLocalActor != null)
                                {
                                    TankSystem mTankSystem = mLocalActor.GetSubSystem<TankSystem>();
                                    // An owned tank shows its own name and health level; otherwise
                                    // the card falls back to the factory's localized name and
                                    // level 1.
                                    TankItemInfo tankItem = mTankSystem.GetTankItemInfo(this.mCurrentDrags[data.iIndex].itemId);
                                    if (tankItem != null)
                                    {
                                        //设置坦克头像
                                        info.SetDisplay(tankItem.mName, tankItem.iHealthLv);
                                    }
                                    else
                                    {
                                        //设置坦克头像
                                        FenbeNex.TankItem mTankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(this.mCurrentDrags[data.iIndex].itemId);
                                        if (mTankItem != null)
                                        {
                                            info.SetDisplay(LMMonoSignleton<LocManager>.GetInstance().GetText(mTankItem.mNameLocID), 1);
                                        }
                                    }
                                }
                                // The card keeps a reference to the preview copy so it can follow
                                // that object.
                                info.TankObj = this.mCurrentDrags[data.iIndex].mainObj;
                            }                            
                        }
                    }
                    TankActor actor = this.mCurrentDrags[data.iIndex].mainObj.GetComponent<TankActor>();
                    if (actor != null)
                    {
                        if (actor.mAttackRangeObj != null)
                        {
                            actor.mAttackRangeObj.SetActive(true);
                        }
                        // Only entries in mNeedHidden that carry a Trail component are turned off;
                        // other entries keep their state.
                        for (int i = 0; i < actor.mNeedHidden.Length; i++)
                        {
                            StoneUSToolkit.Effects.Trails.Trail trail = actor.mNeedHidden[i].GetComponent<StoneUSToolkit.Effects.Trails.Trail>();
                            if (trail != null)
                            {
                                trail.gameObject.SetActive(false);
                            }
                        }

                        if(actor.mRotationBody != null)
                        {
                            MeshRenderer[] m1 = actor.mRotationBody.gameObject.GetComponentsInChildren<MeshRenderer>();
                            for (int i = 0; i < m1.Length; i++)
                            {
                                for (int j = 0; j < m1[i].materials.Length; j++)
                                {
                                    // Every material on the body's mesh and skinned-mesh renderers
                                    // gets an unlit alpha shader at 50% white, so the preview
                                    // looks see-through.
                                    m1[i].materials[j].shader = Shader.Find("Unlit/TextureColorAlpha");
                                    m1[i].materials[j].color = new Color(1, 1, 1, 0.5f);
                                }
                            }
                            SkinnedMeshRenderer[] m2 = actor.mRotationBody.gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
                            for (int i = 0; i < m2.Length; i++)
                            {
                                for (int j = 0; j < m2[i].materials.Length; j++)
                                {
                                    m2[i].materials[j].shader = Shader.Find("Unlit/TextureColorAlpha");
                                    m2[i].materials[j].color = new Color(1, 1, 1, 0.5f);
                                }
                            }
                            actor.transform.Rotate(new Vector3(actor.transform.eulerAngles.y, -90, actor.transform.eulerAngles.z));

                            //坦克战场地块底色
                            for (int i = 0; i < mBianTras.Length; i++)
                            {
                                mBianTras[i].gameObject.SetActive(true);
                            }
                        }
                    }

                    // Removing the TankActor and CustomCharacterController components leaves the
                    // copy as visuals only. Destroy takes effect at the end of the frame, so the
                    // components still exist during OnDragStart below.
                    Destroy(this.mCurrentDrags[data.iIndex].mainObj.GetComponent<TankActor>());
                    Destroy(this.mCurrentDrags[data.iIndex].mainObj.GetComponent<CustomCharacterController>());
                    OnDragStart(data.position, data.iIndex);
                }
                break;
            case eMapEditDragState.eMEDS_Drag:
                OnDrag(data.position, data.iIndex);
                break;
            case eMapEditDragState.eMEDS_End:
                OnDragEnd(data.position, data.iIndex);
                break;
        }
    }

    /// <summary>
    /// Returns the object that the Start case instantiates, or null when the factory has no entry
    /// for the item or for its skill.
    /// </summary>
    GameObject GetItemObj(int itemID, int index, Type_CommanderItem type)
    {
        GameObject obj = null;

        //根据类型来新建战场物体
        FenbeNex.TankItem temp = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(itemID);
        switch (type)
        {
            case Type_CommanderItem.Type_Tank:
                if(temp != null)
                {
                    // Tanks are built with the item's default skin.
                    obj = LMMonoSignleton<LoginManager>.GetInstance().GetTank(itemID, temp.mTankDefaultSkinID);
                }                
                break;
            case Type_CommanderItem.Type_Skill:
                // The Start handler stores the slot's itemId before calling this method, so this
                // lookup matches the one above.
                temp = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(this.mCurrentDrags[index].itemId);
                if (temp != null)
                {
                    FenbeNex.SkillItem tankSkillItem = LMMonoSignleton<SkillFactory>.GetInstance().GetSkillItem(temp.mSkillID);
                    if (tankSkillItem != null)
                    {
                        obj = AssetBundleMgr.GetAssetObject(enResType.enResType_Effect, "SkillHelp") as GameObject;
                        // The range effect is scaled to the skill's damage range, and Instantiate
                        // in the Start case carries that scale into the preview. A range of 3
                        // gives a uniform scale of 3.
                        obj.transform.localScale = Vector3.one * tankSkillItem.mDamageRange;
                    }
                }                
                break;
        }

        return obj;
    }

    #region EasyTouch Drag
    protected void OnEasyTouchDragStart(Gesture gesture)
    {
    }

    protected void OnEasyTouchDrag(Gesture gesture)
    {
    }

    /// <summary>
    /// Registered on EasyTouch.On_SimpleTap in Start, so a single tap places the chosen card. Taps
    /// whose ray from the UI camera hits the UI layer within 50 units are ignored.
    /// </summary>
    protected void OnEasyTouchDragEnd(Gesture gesture)
    {
        if(LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate() != null)
        {
            Ray cursorRay = UICamera.mainCamera.ScreenPointToRay(gesture.position);
            RaycastHit rayHit;
            if (Physics.Raycast(cursorRay, out rayHit, 50, LayerMask.GetMask("UI")))
            {
                return;
            }
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if(actor != null)
            {
                CommanderSystem commanderSystem = actor.GetSubSystem<CommanderSystem>();
                if(commanderSystem != null)
                {
                    // A negative chooseIndex means no card is chosen, and the tap does nothing.
                    if(commanderSystem.chooseIndex >=0)
                    {
                        WildCommanderItemScript info = LMMonoSignleton<WildCommanderScript>.GetInstance().mTankItemList[commanderSystem.chooseIndex];
                        EventArgs_CommanderDrag data = new EventArgs_CommanderDrag();
                        data.itemId = info.GetItemId();
                        data.iIndex = commanderSystem.chooseIndex;
                        data.state = eMapEditDragState.eMEDS_Start;
                        data.type = info.GetCommanderType();
                        data.position = gesture.position;
                        // The same data object is raised three times, with its state changed to
                        // Start, then Drag, then End, and with one screen position for all three.
                        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_COMMANDER_TIEM_DRAG, data);
                        data.state = eMapEditDragState.eMEDS_Drag;
                        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_COMMANDER_TIEM_DRAG, data);
                        data.state = eMapEditDragState.eMEDS_End;
                        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_COMMANDER_TIEM_DRAG, data);
                    }
                }
            }
        }
    }

    protected void OnDragStart(Vector2 screenPos, int iIndex)
    {
        if (MainCamera != null)
        {
            Ray cursorRay = MainCamera.ScreenPointToRay(screenPos);
            RaycastHit rayHit;
            // The ray tests every layer with no distance limit, so the copy lands on whatever
            // collider is hit first.
            if (Physics.Raycast(cursorRay, out rayHit, float.PositiveInfinity))
            {
                this.mCurrentDrags[iIndex].mainObj.transform.position = rayHit.point;
            }
            switch (this.mCurrentDrags[iIndex].type)
            {
                case Type_CommanderItem.Type_Tank:
                    break;
                case Type_CommanderItem.Type_Skill:
                    break;
            }
        }
    }

    protected void OnDrag(Vector2 screenPos, int iIndex)
    {
        Ray cursorRay2 = LMMonoSignleton<UIBattle>.GetInstance().GetNGUICamera().ScreenPointToRay(screenPos);
        RaycastHit rayHit2;
        Vector3 temp = Vector3.zero;

        cursorRay2 = MainCamera.ScreenPointToRay(screenPos);
        float rayDistance = 100;
        // A ray that does not cross the y = 0 plane in front of the camera raises the use-fail
        // event for this slot and leaves the preview where it was.
        if (plane.Raycast(cursorRay2, out rayDistance))
        {
            temp = cursorRay2.GetPoint(rayDistance);
        }
        else
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_USE_COMMANDER_TANK_FAIL, iIndex);
            return;
        }


        switch (this.mCurrentDrags[iIndex].type)
        {
            case Type_CommanderItem.Type_Tank:
                if (MainCamera != null)
                {
                    bool canPlace = true;
                    int rounds = 0;
                    // Sixteen probes start at the finger point; after each fully blocked pass,
                    // probe i moves 0.1 further along the direction 22.5° × i around the y axis.
                    // After three blocked passes, every probe is 0.3 units from the finger.
                    Vector3[] offsets = new Vector3[16];
                    for (int i = 0; i < offsets.Length; i++)
                    {
                        offsets[i] = temp;                        
                    }
                    
                    // The loop keeps spreading until some probe is accepted or 100 rounds have
                    // passed, in which case the finger point is kept. A point that is
                    // already valid is taken in the first round with no offset.
                    while (canPlace && rounds++ < 100)
                    {
                        for(int i = 0; i < offsets.Length; i++)
                        {
                            // A probe is blocked when it touches UnoccupiedArea or Brick within
                            // 0.5, or when nothing on the Ignore Raycast layer lies within 0.1 of
                            // it. The first probe that passes all three checks becomes temp and
                            // ends the search.
                            canPlace = false;                            
                            if (Physics.OverlapSphere(offsets[i], 0.5f, LayerMask.GetMask("UnoccupiedArea")).Length > 0)
                            {
                                canPlace = true;
                            }
                            //判断是否和砖块重复
                            if (Physics.OverlapSphere(offsets[i], 0.5f, LayerMask.GetMask("Brick")).Length > 0)
                            {
                                canPlace = true;
                            }
                            if (!canPlace)
                            {
                                if (Physics.OverlapSphere(offsets[i], 0.1f, Physics.IgnoreRaycastLayer).Length > 0)
                                {
                                    temp = offsets[i];
                                    break;
                                }
                                else
                                {
                                    canPlace = true;
                                }
                            }
                        }
                        if(canPlace)
                        {
                            //全部偏了一遍
                            for(int i = 0; i < offsets.Length; i++)
                            {
                                offsets[i] = offsets[i] + Quaternion.AngleAxis(360.0f / offsets.Length * i, Vector3.up) * Vector3.right * 0.1f;
                            }
                        }
                    }
                }
                break;
            case Type_CommanderItem.Type_Skill:
                break;
        }
        

        if (this.mCurrentDrags[iIndex].mainObj != null)
        {
            this.mCurrentDrags[iIndex].mainObj.transform.position = temp;
        }
        Camera mCameraNGUI = LMMonoSignleton<UIBattle>.GetInstance().GetNGUICamera();
        if (mCommanderCardInfoPrefabs[iIndex] != null)
        {
            //把TankUI显示在坦克模型前面
            if (MainCamera != null)
            {
                // The copy's world position is turned into a screen point with z set to 0, then
                // mapped back through the NGUI camera, so the card sits over the model on screen.
                Vector3 pos = MainCamera.WorldToScreenPoint(this.mCurrentDrags[iIndex].mainObj.transform.position);
                pos.z = 0;
                if (mCameraNGUI != null)
                {
                    mCommanderCardInfoPrefabs[iIndex].transform.position = mCameraNGUI.ScreenToWorldPoint(pos);
                }
            }            

            if(mCommanderCardInfoPrefabs[iIndex].activeSelf==false)
            {
                mCommanderCardInfoPrefabs[iIndex].SetActive(true);
            }


        }
    }

    protected void OnDragEnd(Vector2 screenPos, int iIndex)
    {
        Vector3 temp = Vector3.zero;

        if (this.mCurrentDrags[iIndex].mainObj != null)
        {
            GameObject obj = this.mCurrentDrags[iIndex].mainObj;
            // Destroy is deferred to the end of the frame, so the copy's position can still be
            // read on the next lines.
            DestroyObject(obj);

            temp = this.mCurrentDrags[iIndex].mainObj.transform.position;
            // Floor(v + 0.5) rounds x and z to the nearest whole unit with halves rounding up: 3.5
            // gives 4, -2.5 gives -2, 2.49 gives 2. y is left unrounded.
            temp = new Vector3(Mathf.Floor(temp.x + 0.5f), temp.y, Mathf.Floor(temp.z + 0.5f));

            this.mCurrentDrags[iIndex].mainObj = null;
            mCommanderCardInfoPrefabs[iIndex].SetActive(false);
        }

        Ray ray = LMMonoSignleton<UIBattle>.GetInstance().GetNGUICamera().ScreenPointToRay(screenPos);
        RaycastHit rayhit;
        if (Physics.Raycast(ray, out rayhit))
        {
            // Releasing over a commander card sprite or an Item collider, hit by a ray from the
            // NGUI camera, counts as a cancel. It raises the fail event and returns before any
            // request is sent.
            if (rayhit.collider.name == "WildCommanderSprite" || rayhit.collider.name == "Item")
            {
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_USE_COMMANDER_TANK_FAIL, iIndex);
                return;
            }
        }

        // The markers are hidden only when no slot still holds a preview, so a drag in another
        // slot keeps them visible.
        bool noActiveDrag = true;
        for(int i = 0; i < mCurrentDrags.Length; i++)
        {
            if(this.mCurrentDrags[i].mainObj != null)
            {
                noActiveDrag = false;
                break;
            }
        }
        if(noActiveDrag)
        {
            //坦克战场地块底色
            for (int i = 0; i < mBianTras.Length; i++)
            {
                mBianTras[i].gameObject.SetActive(false);
            }
        }

        // Only positive item ids are sent to the server, together with the rounded position and
        // the slot index.
        if (this.mCurrentDrags[iIndex].itemId > 0)
        {
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            CommanderSystem commanderSystem = actor.GetSubSystem<CommanderSystem>();
            if (commanderSystem != null)
            {
                commanderSystem.SendUseCommanderTankReq(this.mCurrentDrags[iIndex].itemId, temp, iIndex);
            }
        }
        // -1 marks the slot as used, so a repeated End for this slot sends nothing until a new
        // Start stores an id.
        this.mCurrentDrags[iIndex].itemId = -1;       
    }
    #endregion
}
