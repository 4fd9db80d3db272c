/*
 * Runs a tile-grid map editor for a player's custom maps. The static LoadSceneAsync loads the
 * scene and terrain, then fades in and starts PostLoadAsync. That loads the UI scene, builds the
 * TileMapEdit grid and queries the server, and the query reply fills the block stock tables and
 * the saved layout. After that, EasyTouch gestures and GlobalEventManager events select, drag,
 * erase and auto-place blocks. Each placement casts a screen ray onto the y=0 plane, snaps it to a
 * tile and checks it with checkTilePosValid. Shared state is the selection m_CurBlock, the
 * upgrading block, the stock counts and the static Edit/Preview state, which decides the camera
 * and whether invalid blocks are deleted or put back. Upgrade requests and their replies go
 * through PBNetworkWrapper and OnReceivePlayerDiyMapMsg.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using FenbeNex;
using GSProto;


/// <summary>
/// Singleton MonoBehaviour reached through
/// LMMonoSignleton&lt;TileMapEditorManager&gt;.GetInstance(). The static coroutines and the event
/// handlers all act on that one instance and its m_tileMapEdit grid.
/// </summary>
class TileMapEditorManager : LMMonoSignleton<TileMapEditorManager>
{
    /// <summary>
    /// Static, so it is shared by every reader and keeps its value across scene loads. Start forces
    /// it back to Preview, and HandleMapEditChangeModelEvent switches it. CurrentCamera,
    /// DragEndCheck, CheckNeedDeleteCurBlock and CheckUpgradable all branch on it.
    /// </summary>
    public static eTileMapEitorState m_state = eTileMapEitorState.eETMES_Preview;
    /// <summary>
    /// Threshold for the one-key build arrows. CheckCurBlockAround shows them only when the block
    /// type's original quota (GetBlockMaxNum) is at least this value; a type with a quota of 7
    /// never gets them.
    /// </summary>
    private const int AddtionalEditBlockMinNum = 8;
    /// <summary>
    /// Indexed by (int)mode in LoadSceneAsync, so a mode whose integer value is outside 0..1 throws
    /// IndexOutOfRangeException there.
    /// </summary>
    private static int[] MapEditSceneId = { 10000, 10001 };
    /// <summary>
    /// Set by LoadSceneAsync before the singleton has loaded its data. Outgoing messages use it to
    /// choose the game rule, and it filters out server replies that belong to the other mode.
    /// </summary>
    public static eMapMode m_MapMode = eMapMode.eMM_DiyChampionship;
    private const string MapEditUIScene = "EditMap";
    /// <summary>
    /// Created by InitTileMapEdit after the UI scene loads. Most methods dereference it without a
    /// null check, so gestures and events are expected to arrive only after PostLoadAsync has run.
    /// </summary>
    public TileMapEdit m_tileMapEdit;
    /// <summary>
    /// Last reported empty state of the grid. UpdateBtnRemoveAll compares against it so the
    /// remove-all button event fires only when emptiness changes, not every frame.
    /// </summary>
    private bool m_IsMapEmpty;
    private Camera m_curCamera;
    public Camera m_EditCamera;
    public Camera m_PreviewCamera;
    /// <summary>
    /// Serialized layout captured right after the query reply is applied. IsMapdataChanged compares
    /// the grid's current string with it to detect unsaved edits.
    /// </summary>
    public string m_PlayerDiyMapStringSave;
    /// <summary>
    /// These four vectors and mCameraSize hold the cameras' local transforms as Start found them.
    /// ChangeMode writes them back onto whichever camera it hides, so that camera reopens at its
    /// starting view.
    /// </summary>
    private Vector3 mTransformEditCameraP;
    private Vector3 mTransformEditCameraR;
    private Vector3 mTransformPreviewCameraP;
    private Vector3 mTransformPreviewCameraR;
    private float mCameraSize;
    /// <summary>
    /// Plane through (0,0,0), (1,0,0) and (0,0,1), that is the ground plane y=0. Every
    /// screen-to-tile conversion intersects a camera ray with it, then passes the hit point to
    /// getTileByPos.
    /// </summary>
    private readonly Plane m_PlaneXZ = new Plane(new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 0, 1));
    /// <summary>
    /// Map strings from the last query reply, in server order, so iDefaultIndex selects an entry
    /// directly.
    /// </summary>
    List<string> m_PlayerDiyMaps = new List<string>();
    /// <summary>
    /// Bit mask of enabled move-all directions: 8 left, 1 right, 2 up, 4 down. It starts at 15 (all
    /// four set), and UpdateMoveAllBtnState sends an event only when the recomputed mask differs.
    /// </summary>
    private int m_MoveAllStateFlags = 15;

    /// <summary>
    /// Plays the camera transition clips. HandleMapEditChangeModelEvent enables it before playing,
    /// and ChangeMode disables it again.
    /// </summary>
    public Animator mAnimator;
    /// <summary>
    /// Diy block the server reports as upgrading. DeleteCurBlock and RemoveAllBlocks never destroy
    /// it, and dragging it sends a move command instead of a local save. LateUpdate keeps the
    /// progress UI pinned to it.
    /// </summary>
    public UnityEngine.GameObject m_UpgradingBlock;

    /// <summary>
    /// True while the one-key build confirm/cancel UI is up. In that mode OnClick ignores every tap
    /// except one on the current block, which CreateBlockArround turns into a neighbouring copy.
    /// CheckCurBlockAround shows the direction arrows only while it is true.
    /// </summary>
    bool m_bShowBuildConfirmCancel = false;

    // _type:[_num, number of available block]
    // _num decreases with available block deleted
    Dictionary<int, TileMapCell> m_availableTiles;
    // _type:origin _num, won't changes with available block
    Dictionary<int, TileMapCell> m_originAvailableTiles = new Dictionary<int, TileMapCell>();
    /// <summary>
    /// Set while the current block follows a finger or a palette drag. UpdateBtnSave reports the
    /// save button as disabled for as long as this is set.
    /// </summary>
    bool m_bDragBlock = false;
    bool m_bEraseState = false;
    /// <summary>
    /// Set while a block dragged out of the palette is still being carried. OnDragStart ignores
    /// EasyTouch swipes then, so the palette drag and the gesture drag do not both move the block.
    /// </summary>
    bool m_bCreateBlock = false;
    /// <summary>
    /// Toggled by EVENT_MAP_EDIT_MOVEALL_ON_OFF. While set, Update refreshes the move-all direction
    /// buttons instead of the save and remove-all buttons.
    /// </summary>
    bool m_bMovingAll = false;

    BaseHandler m_BaseHandler;

    /// <summary>
    /// Decoded rows of the default map, kept until OnDestroy clears them.
    /// </summary>
    List<List<string>> m_CurUsedMapData = null;

    /// <summary>
    /// Overlay found by name in Start and hidden there. It is shown while a block is being dragged
    /// and hidden when the finger lifts.
    /// </summary>
    GameObject mChessMask;
    /// <summary>
    /// The selected block, or null. Almost every handler reads or replaces it, and
    /// CheckNeedDeleteCurBlock must run before it is replaced so that an invalid placement gets
    /// resolved.
    /// </summary>
    GameObject m_CurBlock;
    /// <summary>
    /// Set when a tap hits the base and cleared by a tap on empty ground. It lets the mode-change
    /// and upgrade-notify handlers refresh the base's panel when no block is selected.
    /// </summary>
    bool mIsChooseBase = false;

    public TileMapEditorManager()
    {

    }

    /// <summary>
    /// Returns the edit camera in Edit state and the preview camera in every other state. Raycasts
    /// and WorldToScreenPoint calls go through it so they match the camera on screen.
    /// </summary>
    public Camera CurrentCamera
    {
        get
        {
            if (m_state == eTileMapEitorState.eETMES_Edit)
            {
                return EditCamera;
            }

            return PreviewCamera;
        }
    }

    /// <summary>
    /// Looks the camera up by path on first use and caches it. If nothing exists at that path, Find
    /// returns null and GetComponent throws.
    /// </summary>
    public Camera EditCamera
    {
        get
        {
            if (m_EditCamera == null)
            {
                m_EditCamera = GameObject.Find("Editor/EidtCamera").GetComponent<Camera>();
            }

            return m_EditCamera;
        }
    }

    public Camera PreviewCamera
    {
        get
        {
            if (m_PreviewCamera == null)
            {
                m_PreviewCamera = GameObject.Find("Editor/PreviewCamera").GetComponent<Camera>();
            }

            return m_PreviewCamera;
        }
    }

    public Dictionary<int, TileMapCell> OriginAvailableTiles
    {
        get
        {
            return m_originAvailableTiles;
        }
    }

    public Dictionary<int, TileMapCell> AvailableTiles
    {
        get
        {
            return m_availableTiles;
        }
    }

    public bool IsDragBlock
    {
        get
        {
            return m_bDragBlock;
        }
    }

    public bool EraseState
    {
        get
        {
            return m_bEraseState;
        }
        set { m_bEraseState = value; }
    }

    public BaseHandler BaseHandler
    {
        get
        {
            return m_BaseHandler;
        }
        set
        {
            m_BaseHandler = value;
        }
    }

    /// <summary>
    /// Removes the loading overlay straight away, but only when no DIY map string is preset in
    /// TileMap.m_strDIYMap.
    /// </summary>
    void Awake()
    {
        if (null == TileMap.m_strDIYMap || TileMap.m_strDIYMap == string.Empty)
        {
            GameObject loadingObj = GameObject.Find("UILoadingRoot");
            if (null != loadingObj)
            {
                UnityEngine.Object.DestroyImmediate(loadingObj);
            }
        }
    }

    // Use this for initialization
    void Start()
    {
        // Each global event handler is removed before it is added again. The network receiver at
        // the end of this block is handled the same way, and removing a delegate that was never
        // added is a no-op for a C# event.
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_TIEM_DRAG, HandleMapEditDragEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_TIEM_DRAG, HandleMapEditDragEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_MOVEALL_ON_OFF, HandleMapEditMoveAllOnOffEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_MOVEALL_ON_OFF, HandleMapEditMoveAllOnOffEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_MOVEALL, HandleMapEditMoveAll);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_MOVEALL, HandleMapEditMoveAll);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_REMOVE_ONE_BLOCK, HandleMapEditRemvoOneBlockgEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_REMOVE_ONE_BLOCK, HandleMapEditRemvoOneBlockgEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SAVE, HandleMapEditSaveEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SAVE, HandleMapEditSaveEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_CANCEL, HandleMapEditCancelEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_CANCEL, HandleMapEditCancelEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_CHECK_DELETE, HandleMapEditCheckDeleteEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_CHECK_DELETE, HandleMapEditCheckDeleteEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_LOCAL_UPGRADE_FINISH, HandleMapEditLocalUpgradeFinishEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_LOCAL_UPGRADE_FINISH, HandleMapEditLocalUpgradeFinishEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SEND_UPGRADE_BEGIN, HandleMapEditLocalUpgradeBeginEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SEND_UPGRADE_BEGIN, HandleMapEditLocalUpgradeBeginEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SEND_UPGRADE_IMMEDIATE, HandleMapEditLocalUpgradeImmediateEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SEND_UPGRADE_IMMEDIATE, HandleMapEditLocalUpgradeImmediateEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SEND_UPGRADE_CANCEL, HandleMapEditLocalUpgradeCancelEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SEND_UPGRADE_CANCEL, HandleMapEditLocalUpgradeCancelEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_CHANGE_MODEL, HandleMapEditChangeModelEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_CHANGE_MODEL, HandleMapEditChangeModelEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_BUILD_BLOCK, HandleMapEditBuildBlock);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_BUILD_BLOCK, HandleMapEditBuildBlock);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_BUILD_BLOCK_CONFIRM, HandleMapEditBuildBlockConfirm);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_BUILD_BLOCK_CONFIRM, HandleMapEditBuildBlockConfirm);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_BUILD_BLOCK_CANCEL, HandleMapEditBuildBlockCancel);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_BUILD_BLOCK_CANCEL, HandleMapEditBuildBlockCancel);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_BUILD_BLOCK_CONTINUE, HandleMapEditBuildBlockContinue);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_BUILD_BLOCK_CONTINUE, HandleMapEditBuildBlockContinue);
        // The EasyTouch gesture handlers are added without a preceding removal; OnDestroy is where
        // they are detached.
        EasyTouch.On_SwipeStart += new EasyTouch.SwipeStartHandler(OnDragStart);
        EasyTouch.On_Swipe += new EasyTouch.SwipeHandler(OnDrag);
        EasyTouch.On_SwipeEnd += new EasyTouch.SwipeEndHandler(OnDragEnd);
        EasyTouch.On_SimpleTap += new EasyTouch.SimpleTapHandler(OnClick);
        PBNetworkWrapper.mRecvEvent -= OnReceivePlayerDiyMapMsg;
        PBNetworkWrapper.mRecvEvent += OnReceivePlayerDiyMapMsg;



        // The mask is looked up by name. If no "ChessMask" object exists, Find returns null and
        // SetActive throws.
        if (null == mChessMask)
        {
            mChessMask = UnityEngine.GameObject.Find("ChessMask");
            mChessMask.SetActive(false);
        }

        // Reads the m_EditCamera and m_PreviewCamera fields directly rather than the lazy
        // properties, so both must already be assigned when Start runs. The captured transforms
        // are what ChangeMode restores later.
        mCameraSize = m_EditCamera.orthographicSize;
        mTransformEditCameraP = new Vector3(m_EditCamera.transform.localPosition.x, m_EditCamera.transform.localPosition.y, m_EditCamera.transform.localPosition.z);
        mTransformEditCameraR = new Vector3(m_EditCamera.transform.localEulerAngles.x, m_EditCamera.transform.localEulerAngles.y, m_EditCamera.transform.localEulerAngles.z);
        mTransformPreviewCameraP = new Vector3(m_PreviewCamera.transform.localPosition.x, m_PreviewCamera.transform.localPosition.y, m_PreviewCamera.transform.localPosition.z);
        mTransformPreviewCameraR = new Vector3(m_PreviewCamera.transform.localEulerAngles.x, m_PreviewCamera.transform.localEulerAngles.y, m_PreviewCamera.transform.localEulerAngles.z);
        // Forces Preview state, then lets ChangeMode activate the matching camera and refresh
        // hints, arrows and erase state.
        m_state = eTileMapEitorState.eETMES_Preview;
        ChangeMode();
    }

    void OnDestroy()
    {
        // Checks with GetInstanceWithoutCreate so that tearing this object down does not create an
        // event manager just to unsubscribe from it.
        if (null != LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate())
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_TIEM_DRAG, HandleMapEditDragEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_MOVEALL_ON_OFF, HandleMapEditMoveAllOnOffEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_MOVEALL, HandleMapEditMoveAll);
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_REMOVE_ONE_BLOCK, HandleMapEditRemvoOneBlockgEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SAVE, HandleMapEditSaveEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_CANCEL, HandleMapEditCancelEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_CHECK_DELETE, HandleMapEditCheckDeleteEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_LOCAL_UPGRADE_FINISH, HandleMapEditLocalUpgradeFinishEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAP_EDIT_CHANGE_MODEL, HandleMapEditChangeModelEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_BUILD_BLOCK, HandleMapEditBuildBlock);
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_BUILD_BLOCK_CONFIRM, HandleMapEditBuildBlockConfirm);
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_BUILD_BLOCK_CANCEL, HandleMapEditBuildBlockCancel);
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_BUILD_BLOCK_CONTINUE, HandleMapEditBuildBlockContinue);
        }


        EasyTouch.On_SwipeStart -= OnDragStart;
        EasyTouch.On_Swipe -= OnDrag;
        EasyTouch.On_SwipeEnd -= OnDragEnd;
        EasyTouch.On_SimpleTap -= OnClick;
        PBNetworkWrapper.mRecvEvent -= OnReceivePlayerDiyMapMsg;
        mChessMask = null;
        // Empties each row before dropping the outer list, releasing the decoded map data along
        // with this object.
        if (null != m_CurUsedMapData)
        {
            for (int i = 0; i < m_CurUsedMapData.Count; i++)
            {
                m_CurUsedMapData[i].Clear();
                m_CurUsedMapData[i] = null;
            }
            m_CurUsedMapData.Clear();
            m_CurUsedMapData = null;
        }

        if (null != m_availableTiles)
        {
            m_availableTiles.Clear();
            m_availableTiles = null;
        }
        if (null != m_originAvailableTiles)
        {
            m_originAvailableTiles.Clear();
            m_originAvailableTiles = null;
        }
        if (null != m_PlayerDiyMaps)
        {
            m_PlayerDiyMaps.Clear();
            m_PlayerDiyMaps = null;
        }

        m_EditCamera = null;
        m_PreviewCamera = null;
        m_tileMapEdit = null;
        m_CurBlock = null;
        mIsChooseBase = false;
    }

    /// <summary>
    /// Runs after Update each frame. It sends the screen position of the upgrading block, or
    /// failing that the upgrading base, so the progress UI follows it as the camera moves. The
    /// block takes precedence when both exist.
    /// </summary>
    public void LateUpdate()
    {
        if (null != CurrentCamera)
        {
            if (null != m_UpgradingBlock)
            {
                EventArgs_UpgradingBuildingPosSync arg = new EventArgs_UpgradingBuildingPosSync();
                arg.pos = CurrentCamera.WorldToScreenPoint(m_UpgradingBlock.transform.position);

                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BUILDING_POS_SYNC, arg);
            }
            else if (null != BaseHandler && BaseHandler.Upgrading)
            {
                EventArgs_UpgradingBuildingPosSync arg = new EventArgs_UpgradingBuildingPosSync();
                arg.pos = CurrentCamera.WorldToScreenPoint(BaseHandler.transform.position);

                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BUILDING_POS_SYNC, arg);
            }
        }
    }

    /// <summary>
    /// The validity tint, then either the move-all buttons or the remove-all and save buttons, are
    /// recomputed every frame from the current grid and selection.
    /// </summary>
    public void Update()
    {
        CheckCurBlockVilid();
        if (m_bMovingAll)
        {
            UpdateMoveAllBtnState();
        }
        else
        {
            UpdateBtnRemoveAll();
            UpdateBtnSave();
        }
    }

    /// <summary>
    /// Creates the grid object as a sibling of this manager (same parent) at local origin, and
    /// hands it the map mode before any map data is applied.
    /// </summary>
    public void InitTileMapEdit(eMapMode mode)
    {
        GameObject go = new GameObject();
        m_tileMapEdit = go.AddComponent<TileMapEdit>();
        m_tileMapEdit.m_MapMode = mode;
        go.transform.parent = transform.parent;
        go.name = "TileMapEdit";
        go.transform.localPosition = new Vector3(0, 0, 0);

    }

    /// <summary>
    /// Ordering matters here. The UI scene is loaded additively so the edit scene stays. The grid
    /// is created once the UI scene has loaded, one frame passes, and only then is the server
    /// queried, so the reply finds m_tileMapEdit ready.
    /// </summary>
    public static IEnumerator PostLoadAsync(eMapMode mode)
    {
        AsyncOperation asyncUI = SceneManager.LoadSceneAsync(MapEditUIScene, LoadSceneMode.Additive);

        yield return asyncUI;

        LMMonoSignleton<TileMapEditorManager>.GetInstance().InitTileMapEdit(mode);

        yield return null;

        QueryMyDiyMap(mode);
        yield break;
    }

    /// <summary>
    /// Entry point for opening the editor. It stores the mode statically, replaces all scenes with
    /// the one listed for this mode, and parents a terrain instance under "SceneRoot" if both
    /// exist. It then waits a frame and starts the fade-in, whose completion callback runs
    /// PostLoadAsync on the singleton.
    /// </summary>
    public static IEnumerator LoadSceneAsync(eMapMode mode)
    {
        m_MapMode = mode;

        FenbeNex.SceneItem sceneItem = LMMonoSignleton<SceneFactory>.GetInstance().GetSceneItem(MapEditSceneId[(int)mode]);

        AsyncOperation async = SceneManager.LoadSceneAsync(sceneItem.mMapID, LoadSceneMode.Single);

        yield return async;

        GameObject sceneRootObj = GameObject.Find("SceneRoot");
        //初始化当前场景的地形

        if (sceneRootObj != null)
        {
            GameObject terrainPrefab = AssetBundleMgr.GetAssetObject(enResType.enResType_Terrain, "Terrain" + sceneItem.mTemplateID) as GameObject;
            if (terrainPrefab != null)
            {
                GameObject terrainObject = UnityEngine.GameObject.Instantiate(terrainPrefab) as GameObject;
                if (terrainObject != null)
                {
                    terrainObject.transform.parent = sceneRootObj.transform;
                    terrainObject.transform.localPosition = Vector3.zero;
                }
            }
        }

        yield return null; //索性让地形再刷新一下

        System.Action action = () =>
        {
            LMMonoSignleton<TileMapEditorManager>.GetInstance().StartCoroutine(PostLoadAsync(mode));
        };

        SceneFadeInOut.s_Inst.StartFadeIn(action);

        yield break;
    }

    /// <summary>
    /// Called on every drag frame. It snaps the carried block to the tile under the pointer without
    /// checking validity, hides its build arrows and clears the delete button. The drag sound plays
    /// only when the tile changes: moving within (3,4) is silent, crossing into (3,5) plays it.
    /// </summary>
    private void DragImplement(Vector3 position)
    {
        if (m_CurBlock != null)
        {
            Ray ray = CurrentCamera.ScreenPointToRay(position);

            float distance = 0.0f;
            if (m_PlaneXZ.Raycast(ray, out distance))
            {
                int originTX = 0;
                int originTY = 0;

                // The tile is read before the block moves, so the comparison below is between the
                // previous frame's tile and the new one.
                m_tileMapEdit.getTileByPos(m_CurBlock.transform.localPosition, out originTX, out originTY);

                int tx = 0;
                int ty = 0;

                m_tileMapEdit.getTileByPos(ray.GetPoint(distance), out tx, out ty);
                {
                    m_CurBlock.transform.localPosition = m_tileMapEdit.getTilePos(tx, ty, false);
                    OrientedBlock orientedBlock = m_CurBlock.GetComponent<OrientedBlock>();
                    {
                        orientedBlock.SetAdditionEditActive(false);            //for one key build 
                        EventArgs_BuildingParam arg = new EventArgs_BuildingParam();
                        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_DELETEBTN, arg);
                    }
                    if (tx != originTX || ty != originTY)
                    {
                        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_EDITMAP_DRAG);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Commits the current block to tile (tx,ty) if checkTilePosValid accepts it, and returns false
    /// otherwise, leaving the block uncommitted.
    /// </summary>
    private bool DragEndCheck(int tx, int ty)
    {
        if (m_tileMapEdit.checkTilePosValid(tx, ty, m_CurBlock))
        {
            // A committed block's name records its tile as "tx_ty". For a block named "3_5", cell
            // (3,5) is cleared in the map data before the new cell is written. A name that does
            // not split into exactly two integers clears nothing.
            string[] arr = m_CurBlock.name.Split('_');

            int originTx, originTy;
            if (arr.Count() == 2
                && int.TryParse(arr[0], out originTx)
                && int.TryParse(arr[1], out originTy))
            {
                m_tileMapEdit.SaveBlockAt(originTx, originTy, 0);
            }

            int blockId = TileMapEdit.GetBlockId(m_CurBlock);
            m_CurBlock.transform.localPosition = m_tileMapEdit.getTilePos(tx, ty, false);
            // The new name must be set before any later lookup by name, such as SetBlockPosByName,
            // which restores a block to this tile.
            m_CurBlock.name = tx.ToString() + "_" + ty.ToString();

            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_DELETEBTN, new EventArgs_BuildingParam(m_CurBlock == m_UpgradingBlock, blockId));

            EventArgs_MapEditEnd arg = new EventArgs_MapEditEnd();

            arg.blockId = blockId;
            arg.blockObj = m_CurBlock;

            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BLOCK_PUT_SUCCESS, arg);

            CheckCurBlockAround();

            m_tileMapEdit.SaveBlockAt(tx, ty, TileMapEdit.GetBlockId(m_CurBlock));
            // The upgrading block's new tile is always reported to the server with a move command.
            // Other blocks are saved locally only in Preview state; in Edit state they stay
            // unsaved until the save event.
            if (m_state == eTileMapEitorState.eETMES_Edit)
            {
                if (m_CurBlock == m_UpgradingBlock)
                {
                    SendUpgradeMoveMsg(m_MapMode, arg.blockId, tx, ty);
                }
            }
            else
            {
                if (m_CurBlock == m_UpgradingBlock)
                {
                    SendUpgradeMoveMsg(m_MapMode, arg.blockId, tx, ty);
                }
                else
                {
                    m_tileMapEdit.SaveMap();
                }
            }
            CheckUpgradable();
            return true;
        }

        return false;
    }

    /// <summary>
    /// Ends a drag, whether it came from a gesture or from the palette. It clears the palette flag,
    /// focuses the camera and snaps the block to the release tile. If the raycast misses or
    /// DragEndCheck rejects the tile, the delete button is cleared and the block stays where it was
    /// snapped, still uncommitted.
    /// </summary>
    private void DragEndImplement(Vector3 position)
    {
        m_bCreateBlock = false;

        if (m_CurBlock != null)
        {
            {
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_EDIT_MAP_CAMERA_FOCUS_ON, m_CurBlock);
            }

            m_bDragBlock = false;

            Ray ray = CurrentCamera.ScreenPointToRay(position);

            float distance = 0.0f;
            if (m_PlaneXZ.Raycast(ray, out distance))
            {
                int tx = 0;
                int ty = 0;

                m_tileMapEdit.getTileByPos(ray.GetPoint(distance), out tx, out ty);
                m_CurBlock.transform.localPosition = m_tileMapEdit.getTilePos(tx, ty, false);

                if (DragEndCheck(tx, ty))
                {
                    return;
                }
            }
        }

        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_DELETEBTN, new EventArgs_BuildingParam());
        }
    }

    /// <summary>
    /// Handles blocks dragged out of the UI palette. Start creates a new block and takes one unit
    /// of stock; Drag and End reuse the gesture paths.
    /// </summary>
    private void HandleMapEditDragEvent(int iEventID, object args)
    {
        EventArgs_MapEditDrag arg = (EventArgs_MapEditDrag)args;

        switch (arg.state)
        {
            case eMapEditDragState.eMEDS_Start:
                {
                    // Start is ignored while a drag is already running, so a second palette item
                    // cannot be created mid-drag.
                    if (m_bDragBlock)
                    {
                        return;
                    }

                    // Erase mode is turned off first. Then the previous selection is resolved
                    // before m_CurBlock is overwritten by the new block, so an invalid block left
                    // from before is deleted or put back rather than orphaned.
                    SetEraseState(false);
                    CheckNeedDeleteCurBlock();
                    m_bDragBlock = true;

                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_DELETEBTN, new EventArgs_BuildingParam());

                    Ray ray = CurrentCamera.ScreenPointToRay(arg.position);

                    float distance = 0.0f;
                    if (m_PlaneXZ.Raycast(ray, out distance))
                    {
                        m_CurBlock = m_tileMapEdit.createBlock(arg.blockId);
                        if (m_CurBlock != null)
                        {
                            m_bCreateBlock = true;
                            // Stock is taken at creation, before the block is placed. If the block
                            // is later deleted, RemvoOneBlock gives the unit back.
                            DecAvailableTiles(arg.blockId);
                            m_CurBlock.transform.parent = m_tileMapEdit.gameObject.transform;
                            int tx = 0;
                            int ty = 0;
                            m_tileMapEdit.getTileByPos(ray.GetPoint(distance), out tx, out ty);
                            m_CurBlock.transform.localPosition = m_tileMapEdit.getTilePos(tx, ty, false);
                            {
                                EventArgs_MapEditEnd end = new EventArgs_MapEditEnd();
                                // -1 here marks a freshly created block that is not yet placed,
                                // unlike the real id sent after a successful placement.
                                end.blockId = -1;
                                end.blockObj = m_CurBlock;
                                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_PICKUP_BLOCK, end);
                                ChessMaskShow(true);
                            }
                        }
                        CheckUpgradable();
                    }
                }
                break;
            case eMapEditDragState.eMEDS_Drag:
                DragImplement(arg.position);
                break;
            case eMapEditDragState.eMEDS_End:
                DragEndImplement(arg.position);
                break;
        }
    }

    /// <summary>
    /// Starts a gesture drag only when the swipe begins on the block that is already selected. A
    /// swipe that starts over UI, over empty ground or over another block sets no drag, and it does
    /// not change the selection.
    /// </summary>
    public void OnDragStart(Gesture gesture)
    {
        #region CheckUI
        if (m_bCreateBlock)
        {
            return;
        }
        //主摄像机判断UI
        if (null != UICamera.mainCamera)
        {
            Ray ray1 = UICamera.mainCamera.ScreenPointToRay(gesture.startPosition);
            RaycastHit hit1;
            // Hits within 100 units on the "UI" layer of the UI camera mean the finger is on the
            // interface, so the scene ignores the swipe.
            if (Physics.Raycast(ray1, out hit1, 100, 1 << LayerMask.NameToLayer("UI")))
            {
                return;
            }
        }
        #endregion

        #region 选中blockGameObject
        if (null != CurrentCamera)
        {
            Ray ray = CurrentCamera.ScreenPointToRay(gesture.startPosition);

            RaycastHit[] hits = Physics.RaycastAll(ray);

            GameObject hitObj = null;

            // Among several blocks under the ray, the first one found is kept, unless the current
            // block is also hit, in which case it wins.
            for (int i = 0; i < hits.Count(); i++)
            {
                var blockObj = getBlockGameObject(hits[i].collider.gameObject);
                if (blockObj != null)
                {
                    if (hitObj == null || (blockObj == m_CurBlock))
                    {
                        hitObj = blockObj;
                    }
                }
            }
            #endregion
            if (hitObj != null)
            {
                if (m_CurBlock == hitObj)
                {
                    m_bDragBlock = true;

                    int originTx = 0;
                    int originTy = 0;

                    m_tileMapEdit.getTileByPos(m_CurBlock.transform.localPosition, out originTx, out originTy);

                    // If the block's name matches the tile it sits on, the block is committed
                    // there, so that cell is cleared in the map data while the block is carried.
                    // DragEndCheck writes the destination cell when the finger lifts.
                    if (m_CurBlock.name == originTx.ToString() + "_" + originTy.ToString())
                    {
                        m_tileMapEdit.SaveBlockAt(originTx, originTy, 0);
                    }
                    ChessMaskShow(true);
                }
                else
                {
                    m_bDragBlock = false;
                }
            }
            else
            {
                m_bDragBlock = false;
            }

        }
    }

    public void OnDrag(Gesture gesture)
    {
        if (!m_bDragBlock)
        {
            return;
        }

        // Only the first finger moves the block, so a second touch does not drag it.
        if (gesture.fingerIndex == 0)
        {
            DragImplement(gesture.position);
        }
    }

    public void OnDragEnd(Gesture gesture)
    {
        if (gesture.fingerIndex == 0)
        {
            if (m_bDragBlock)
            {
                DragEndImplement(gesture.position);
            }
            // The mask is hidden on release even when no drag was active, as long as the release
            // came from the first finger.
            ChessMaskShow(false);
        }
    }

    /// <summary>
    /// Uses the tapped collider to pick a neighbour direction from OrientedBlock.GetAround, 0..7 or
    /// -1. For a valid direction it tries to create a copy of the current block there, and when the
    /// copy is created, takes a unit of stock, makes it the selection and saves the map. For
    /// example, a block at (3,4) with direction 5 tries (4,5). With -1, the current block is only
    /// snapped back onto its tile.
    /// </summary>
    public void CreateBlockArround(GameObject hitObj)
    {
        int originTx = 0;
        int originTy = 0;

        m_tileMapEdit.getTileByPos(m_CurBlock.transform.localPosition, out originTx, out originTy);

        OrientedBlock orientedBlock = m_CurBlock.GetComponent<OrientedBlock>();
        int around = orientedBlock.GetAround(hitObj);
        int blockID = TileMapEdit.GetBlockId(m_CurBlock);
        if (-1 != around)
        {
            GameObject obj = null;

            switch (around)
            {
                case 0: //right
                    obj = m_tileMapEdit.CreateBlockAt(originTx + 1, originTy, blockID);
                    break;
                case 1: //left
                    obj = m_tileMapEdit.CreateBlockAt(originTx - 1, originTy, blockID);
                    break;
                case 2: //down
                    obj = m_tileMapEdit.CreateBlockAt(originTx, originTy - 1, blockID);
                    break;
                case 3: //up
                    obj = m_tileMapEdit.CreateBlockAt(originTx, originTy + 1, blockID);
                    break;
                case 4: //right down
                    obj = m_tileMapEdit.CreateBlockAt(originTx + 1, originTy - 1, blockID);
                    break;
                case 5: //right up
                    obj = m_tileMapEdit.CreateBlockAt(originTx + 1, originTy + 1, blockID);
                    break;
                case 6: //left down
                    obj = m_tileMapEdit.CreateBlockAt(originTx - 1, originTy - 1, blockID);
                    break;
                case 7: //left up
                    obj = m_tileMapEdit.CreateBlockAt(originTx - 1, originTy + 1, blockID);
                    break;
            }

            if (obj != null)
            {
                LMMonoSignleton<TileMapEditorManager>.GetInstance().DecAvailableTiles(blockID);

                m_CurBlock = obj;

                EventArgs_MapEditEnd argEnd = new EventArgs_MapEditEnd();
                argEnd.blockId = blockID;
                argEnd.blockObj = m_CurBlock;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BLOCK_PUT_SUCCESS, argEnd);
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BUILDING_CHOOSE_POS_SYNC, blockID);

                m_tileMapEdit.SaveMap();
            }
        }
        else
        {
            m_CurBlock.transform.localPosition = m_tileMapEdit.getTilePos(originTx, originTy, false);
        }

        EventArgs_MapEditEnd arg = new EventArgs_MapEditEnd();
        // The literal 1 in blockId is sent whether or not a copy was made, unlike the -1 sent for
        // an unplaced new block.
        arg.blockId = 1;
        arg.blockObj = m_CurBlock;
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_PICKUP_BLOCK, arg);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_EDIT_MAP_CAMERA_FOCUS_ON, m_CurBlock);
        // Validity is checked at the original block's tile, and it decides whether the delete
        // button shows the selected block's details or an empty argument.
        bool bValid = m_tileMapEdit.checkTilePosValid(originTx, originTy, m_CurBlock);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_DELETEBTN, bValid ? new EventArgs_BuildingParam(m_CurBlock == m_UpgradingBlock, blockID) : new EventArgs_BuildingParam());

        CheckCurBlockAround();
    }

    /// <summary>
    /// Handles taps. A hit on the base selects it and ends there. Otherwise the tap either extends
    /// the one-key build, selects or erases a block, or clears the selection when it lands on empty
    /// ground.
    /// </summary>
    public void OnClick(Gesture gesture)
    {
        #region CheckUI
        //主摄像机判断UI
        if (null != UICamera.mainCamera)
        {
            Ray ray1 = UICamera.mainCamera.ScreenPointToRay(gesture.position);
            RaycastHit hit1;
            if (Physics.Raycast(ray1, out hit1, 100, 1 << LayerMask.NameToLayer("UI")))
            {
                return;
            }
        }
        #endregion

        if (null != CurrentCamera)
        {
            #region 找选中的blockGameObject
            Ray ray = CurrentCamera.ScreenPointToRay(gesture.position);

            RaycastHit[] hits = Physics.RaycastAll(ray);

            GameObject hitObj = null;
            GameObject blockObj = null;

            for (int i = 0; i < hits.Count(); i++)
            {
                // The base takes priority over any block in the same ray, and clears block
                // selection. For each hit that is not the base, a null base pick-up event is sent
                // before the block test.
                if (null != BaseHandler && BaseHandler.gameObject == hits[i].collider.gameObject)
                {
                    hitObj = null;
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_PICKUP_BASE, BaseHandler.gameObject);
                    m_CurBlock = null;
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_PICKUP_BLOCK, null);
                    mIsChooseBase = true;
                    return;
                }
                else
                {
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_PICKUP_BASE, null);
                }

                var obj = getBlockGameObject(hits[i].collider.gameObject);
                {
                    if (obj != null)
                    {
                        if (hitObj == null || (obj == m_CurBlock))
                        {
                            hitObj = obj;
                            // The raw collider object is kept as well, because CreateBlockArround
                            // needs the exact part that was tapped to tell which direction arrow
                            // it was.
                            blockObj = hits[i].collider.gameObject;
                        }
                    }
                }
            }
            #endregion

            // While confirm/cancel is up, a tap does nothing unless it lands on the current block,
            // and it never changes the selection.
            if (m_bShowBuildConfirmCancel)
            {
                if (hitObj != null && hitObj == m_CurBlock)
                {
                    CreateBlockArround(blockObj);
                }
                return;
            }


            if (hitObj != null)
            {
                if (hitObj != m_CurBlock)
                {
                    // The old selection is resolved before switching, so an invalid placement does
                    // not stay on the map once focus moves away.
                    CheckNeedDeleteCurBlock();
                }
                m_CurBlock = hitObj;
                if (m_bEraseState)
                {
                    DeleteCurBlock(true);
                }
                else
                {
                    CreateBlockArround(blockObj);
                }
            }
            else
            {
                CheckNeedDeleteCurBlock();

                m_CurBlock = null;
                mIsChooseBase = false;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_PICKUP_BLOCK, null);
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_DELETEBTN, new EventArgs_BuildingParam());
            }
        }
    }

    /// <summary>
    /// Maps any collider under a TileMapEdit to the GameObject holding its OrientedBlock. The block
    /// itself is checked first, then its ancestors. Colliders outside the grid, such as terrain or
    /// the base, give null.
    /// </summary>
    static public GameObject getBlockGameObject(GameObject go)
    {
        if (null != go.GetComponentInParent<TileMapEdit>())
        {
            OrientedBlock orientedBlock = go.GetComponent<OrientedBlock>();
            if (orientedBlock != null)
            {
                return orientedBlock.gameObject;
            }

            orientedBlock = go.GetComponentInParent<OrientedBlock>();
            if (orientedBlock != null)
            {
                return orientedBlock.gameObject;
            }
        }

        return null;
    }

    /// <summary>
    /// Same lookup as getBlockGameObject but returns the OrientedBlock component, or null for
    /// anything outside the grid.
    /// </summary>
    static public OrientedBlock getOrientedBlock(GameObject go)
    {
        if (null != go.GetComponentInParent<TileMapEdit>())
        {
            OrientedBlock orientedBlock = go.GetComponent<OrientedBlock>();
            if (orientedBlock != null)
            {
                return orientedBlock;
            }

            orientedBlock = go.GetComponentInParent<OrientedBlock>();
            if (orientedBlock != null)
            {
                return orientedBlock;
            }
        }

        return null;
    }

    /// <summary>
    /// Every frame, tells the selected block whether its current tile is valid, so its look can
    /// reflect an illegal position while it is being moved.
    /// </summary>
    void CheckCurBlockVilid()
    {
        if (null != m_CurBlock)
        {
            //检测当前点方块是否为非法区域占据的方块
            int tx = 0;
            int ty = 0;

            m_tileMapEdit.getTileByPos(m_CurBlock.gameObject.transform.localPosition, out tx, out ty);
            OrientedBlock orientedBlock = m_CurBlock.GetComponent<OrientedBlock>();
            if (orientedBlock != null)
            {
                bool bValid = m_tileMapEdit.checkTilePosValid(tx, ty, m_CurBlock);
                orientedBlock.SetPositionValid(bValid);
            }
        }
    }

    /// <summary>
    /// Resolves a selected block sitting on an invalid tile. Edit state deletes it and returns its
    /// stock. Preview state first tries SetBlockPosByName, which puts it back on the tile recorded
    /// in its name and rewrites that cell, and deletes it only if that fails. A valid block is left
    /// alone.
    /// </summary>
    public void CheckNeedDeleteCurBlock()
    {
        if (m_CurBlock != null)
        {
            //检测当前点方块是否为非法区域占据的方块
            int tx = 0;
            int ty = 0;

            m_tileMapEdit.getTileByPos(m_CurBlock.gameObject.transform.localPosition, out tx, out ty);
            bool bValid = m_tileMapEdit.checkTilePosValid(tx, ty, m_CurBlock);
            if (!bValid)
            {
                if (m_state == eTileMapEitorState.eETMES_Edit)
                {
                    DeleteCurBlock();
                }
                else
                {
                    if (m_tileMapEdit.SetBlockPosByName(m_CurBlock))
                    {
                        m_tileMapEdit.getTileByPos(m_CurBlock.gameObject.transform.localPosition, out tx, out ty);
                        m_tileMapEdit.SaveBlockAt(tx, ty, TileMapEdit.GetBlockId(m_CurBlock));
                    }
                    else
                    {
                        DeleteCurBlock();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Destroys the selected block and clears the selection, unless it is the upgrading block,
    /// which is never deleted here. With bModifyMapData the map cell under it is cleared too, but
    /// only when the block sits on a valid tile.
    /// </summary>
    public void DeleteCurBlock(bool bModifyMapData = false)
    {
        if (m_CurBlock != null && m_CurBlock != m_UpgradingBlock)
        {
            if (bModifyMapData)
            {
                int tx = 0;
                int ty = 0;

                m_tileMapEdit.getTileByPos(m_CurBlock.transform.localPosition, out tx, out ty);

                bool bValid = m_tileMapEdit.checkTilePosValid(tx, ty, m_CurBlock);
                if (bValid)
                {
                    m_tileMapEdit.RemoveBlockAt(tx, ty);
                }
            }

            RemvoOneBlock(m_CurBlock);
            m_CurBlock = null;
        }
    }

    /// <summary>
    /// Enabling erase resolves any pending invalid block and hides the delete button first. The new
    /// state is broadcast on both enable and disable.
    /// </summary>
    public void SetEraseState(bool bEnable)
    {
        m_bEraseState = bEnable;
        if (bEnable)
        {
            CheckNeedDeleteCurBlock();
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_DELETEBTN, new EventArgs_BuildingParam());
        }

        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_ERASE_ON_OFF, m_bEraseState);
    }

    /// <summary>
    /// Clears the grid but keeps the upgrading block. It is first restored to its named tile so
    /// that tile is the one exempted from removal. A non-upgrading selection is destroyed
    /// separately, with its stock returned, and erase mode is switched off.
    /// </summary>
    public void RemoveAllBlocks()
    {
        if (m_CurBlock != null && m_UpgradingBlock != m_CurBlock)
        {
            RemvoOneBlock(m_CurBlock);
            m_CurBlock = null;
        }

        if (m_UpgradingBlock != null)
        {
            m_tileMapEdit.SetBlockPosByName(m_UpgradingBlock);
            int tx = 0;
            int ty = 0;
            m_tileMapEdit.getTileByPos(m_UpgradingBlock.transform.localPosition, out tx, out ty);
            m_tileMapEdit.RemoveAllBlocks(true, tx, ty);
        }
        else
        {
            m_tileMapEdit.RemoveAllBlocks(false, -1, -1);
        }

        m_bEraseState = false;

        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_ERASE_ON_OFF, false);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_DELETEBTN, new EventArgs_BuildingParam(false, -1));
    }

    private void HandleMapEditMoveAllOnOffEvent(int iEventID, object args)
    {
        m_bMovingAll = (bool)args;
    }

    /// <summary>
    /// Sends the remove-all button state only when the grid's emptiness changes. For example, the
    /// event fires on the frame the last block is removed but not on the frames after.
    /// </summary>
    private void UpdateBtnRemoveAll()
    {
        if (m_tileMapEdit != null)
        {
            bool mapEmpty = m_tileMapEdit.IsMapEmpty();
            if (m_IsMapEmpty != mapEmpty)
            {
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_REMOVEALL_BTN_STATE, mapEmpty);
            }
            m_IsMapEmpty = mapEmpty;
        }
    }

    /// <summary>
    /// Sent every frame, not only on change: disabled while dragging, enabled with no selection,
    /// and otherwise equal to the selected block's tile validity.
    /// </summary>
    private void UpdateBtnSave()
    {
        if (m_bDragBlock)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SAVE_BTN_STATE, false);
            return;
        }
        if (m_CurBlock != null)
        {
            int tx = 0;
            int ty = 0;

            m_tileMapEdit.getTileByPos(m_CurBlock.transform.localPosition, out tx, out ty);

            bool bValid = m_tileMapEdit.checkTilePosValid(tx, ty, m_CurBlock);

            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SAVE_BTN_STATE, bValid);
        }
        else
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SAVE_BTN_STATE, true);
        }
    }

    /// <summary>
    /// Rebuilds the direction mask from the grid each frame while move-all is on. An empty map
    /// gives 0. A map that can only move left and down gives 8|4 = 12. The event is sent only when
    /// the mask changes.
    /// </summary>
    private void UpdateMoveAllBtnState()
    {
        if (m_tileMapEdit != null)
        {
            int moveAllStateFlags = 15;

            bool mapEmpty = m_tileMapEdit.IsMapEmpty();
            if (mapEmpty)
            {
                moveAllStateFlags = 0;
            }
            else
            {
                if (m_tileMapEdit.CheckMoveValid(eBlockMoveDir.eBMD_Left))
                {
                    moveAllStateFlags |= 8;
                }
                else
                {
                    moveAllStateFlags &= ~8;
                }

                if (m_tileMapEdit.CheckMoveValid(eBlockMoveDir.eBMD_Right))
                {
                    moveAllStateFlags |= 1;
                }
                else
                {
                    moveAllStateFlags &= ~1;
                }

                if (m_tileMapEdit.CheckMoveValid(eBlockMoveDir.eBMD_Up))
                {
                    moveAllStateFlags |= 2;
                }
                else
                {
                    moveAllStateFlags &= ~2;
                }

                if (m_tileMapEdit.CheckMoveValid(eBlockMoveDir.eBMD_Down))
                {
                    moveAllStateFlags |= 4;
                }
                else
                {
                    moveAllStateFlags &= ~4;
                }
            }

            if (m_MoveAllStateFlags != moveAllStateFlags)
            {
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_MOVEALL_BTN_STATE, moveAllStateFlags);
            }
            m_MoveAllStateFlags = moveAllStateFlags;
        }
    }

    /// <summary>
    /// Shifts the whole grid. When the shift succeeds and a block is upgrading, a cancel-upgrade
    /// command is sent with that block's new tile.
    /// </summary>
    private void HandleMapEditMoveAll(int iEventID, object args)
    {
        eBlockMoveDir dir = (eBlockMoveDir)args;
        bool bSuccess = m_tileMapEdit.MoveAllBlocks(dir);
        if (null != m_UpgradingBlock && bSuccess)
        {
            int originTx = 0;
            int originTy = 0;
            m_tileMapEdit.getTileByPos(m_UpgradingBlock.transform.localPosition, out originTx, out originTy);
            SendCancelUpgradeMsg(m_MapMode, TileMapEdit.GetBlockId(m_UpgradingBlock), originTx, originTy);
        }
    }

    /// <summary>
    /// Takes one unit of a block type's stock and returns false when the type has no entry. At 0
    /// the entry is removed and the whole palette is rebuilt; otherwise only that item's count is
    /// updated. For example, 2 becomes 1 with an item event, and 1 becomes 0 with the entry
    /// removed. The table exists only after the query reply.
    /// </summary>
    public bool DecAvailableTiles(int blockID)
    {
        if (m_availableTiles.ContainsKey(blockID))
        {
            m_availableTiles[blockID].m_num--;
            if (m_availableTiles[blockID].m_num <= 0)
            {
                m_availableTiles.Remove(blockID);
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_INIT_ACAILABLE_TILES, null);
            }
            else
            {
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BLOCK_ITEM, new TileMapCell(blockID, m_availableTiles[blockID].m_num, false));
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// Returns the id of the upgrading diy block, else the base's id if the base is upgrading, else
    /// 0.
    /// </summary>
    public int GetUpgradingBlockId()
    {
        int upgradingBlockID = 0;
        if (m_UpgradingBlock != null)
        {
            upgradingBlockID = TileMapEdit.GetBlockId(m_UpgradingBlock);
        }
        else if (null != BaseHandler && BaseHandler.Upgrading)
        {
            upgradingBlockID = (int)BaseHandler.BaseParam.base_id;
        }

        return upgradingBlockID;
    }
    /// <summary>
    /// Returns one unit of stock. A type whose entry was removed at zero is re-created with count
    /// 1, and because that changes the set of palette items, the full palette is rebuilt instead of
    /// one item.
    /// </summary>
    private void IncAvailableTiles(int blockID)
    {
        if (m_availableTiles.ContainsKey(blockID))
        {
            m_availableTiles[blockID].m_num++;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BLOCK_ITEM, new TileMapCell(blockID, m_availableTiles[blockID].m_num, false));
        }
        else
        {
            TileMapCell newData = new TileMapCell(blockID, 1, false);
            m_availableTiles[blockID] = newData;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_INIT_ACAILABLE_TILES, null);
        }
    }
    private bool IsBlockUsable(int blockID)
    {
        if (m_availableTiles.ContainsKey(blockID))
        {
            return m_availableTiles[blockID].m_num > 0;
        }
        return false;
    }

    /// <summary>
    /// Reads the original quota, which placement and deletion do not change, and returns 0 for an
    /// unknown type.
    /// </summary>
    public int GetBlockMaxNum(int blockID)
    {
        if (m_originAvailableTiles.ContainsKey(blockID))
        {
            return m_originAvailableTiles[blockID].m_num;
        }
        return 0;
    }

    private void HandleMapEditRemvoOneBlockgEvent(int iEventID, object args)
    {
        GameObject go = (GameObject)args;
        if (go != null)
        {
            RemvoOneBlock(go);
        }
    }

    /// <summary>
    /// Returns stock only when the object has an OrientedBlock, then destroys it at once so that
    /// raycasts and grid lookups later in the same frame no longer see it. The map cell it occupied
    /// is not touched here.
    /// </summary>
    private void RemvoOneBlock(GameObject go)
    {
        if (go != null)
        {
            OrientedBlock orientedBlock = go.GetComponent<OrientedBlock>();
            if (orientedBlock != null)
            {
                IncAvailableTiles(orientedBlock.m_blockID);
            }

            UnityEngine.Object.DestroyImmediate(go);
        }
    }

    private void HandleMapEditSaveEvent(int iEventID, object args)
    {
        m_tileMapEdit.SaveMap();
    }

    /// <summary>
    /// Leaves the editor by loading the login scene in place of all open scenes; nothing is saved
    /// first.
    /// </summary>
    private void HandleMapEditCancelEvent(int iEventID, object args)
    {
        SceneManager.LoadScene("UILogin", LoadSceneMode.Single);
    }

    /// <summary>
    /// Resolves a block handed over by the UI. In Edit state the upgrading block is put back on its
    /// named tile and re-saved, and any other block on an invalid tile is destroyed with its stock
    /// returned. In Preview state every block is put back on its named tile and that cell is
    /// rewritten.
    /// </summary>
    private void HandleMapEditCheckDeleteEvent(int iEventID, object args)
    {
        GameObject selectedObject = (GameObject)args;
        if (selectedObject != null)
        {
            if (m_state == eTileMapEitorState.eETMES_Edit)
            {
                if (selectedObject == m_UpgradingBlock)
                {
                    m_tileMapEdit.SetBlockPosByName(m_UpgradingBlock);
                    int tx = 0;
                    int ty = 0;
                    m_tileMapEdit.getTileByPos(selectedObject.gameObject.transform.localPosition, out tx, out ty);
                    m_tileMapEdit.SaveBlockAt(tx, ty, TileMapEdit.GetBlockId(m_UpgradingBlock));
                }
                else
                {
                    int tx = 0;
                    int ty = 0;
                    m_tileMapEdit.getTileByPos(selectedObject.gameObject.transform.localPosition, out tx, out ty);

                    bool bValid = m_tileMapEdit.checkTilePosValid(tx, ty, selectedObject);
                    if (!bValid)
                    {
                        OrientedBlock orientedBlock = selectedObject.GetComponent<OrientedBlock>();
                        if (orientedBlock != null)
                        {
                            IncAvailableTiles(orientedBlock.m_blockID);
                        }

                        // Object.Destroy removes the object only at the end of the frame, unlike
                        // the DestroyImmediate used in RemvoOneBlock.
                        GameObject.Destroy(selectedObject);
                    }
                }
            }
            else
            {
                m_tileMapEdit.SetBlockPosByName(selectedObject);
                int tx = 0;
                int ty = 0;
                m_tileMapEdit.getTileByPos(selectedObject.gameObject.transform.localPosition, out tx, out ty);
                m_tileMapEdit.SaveBlockAt(tx, ty, TileMapEdit.GetBlockId(selectedObject));
            }
        }
    }

    /// <summary>
    /// Static so LoadSceneAsync's chain can call it. A mode with integer value 0 asks for the DIY
    /// championship rule, and any other mode asks for the commander rule.
    /// </summary>
    public static void QueryMyDiyMap(eMapMode mode)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_QUERY_PLAYER_DIY_MAP;
        csMsg.csQueryPlayerDIYMap = new CMD_QUERY_PLAYER_DIY_MAP_CS();
        csMsg.csQueryPlayerDIYMap.iGameRule = ((int)mode == 0 ? (int)RoomGameRule.enRoomGameRule_DIYChampionship : (int)RoomGameRule.enRoomGameRule_Commander);

        PBNetworkWrapper.SendData(csMsg, false);
    }

    /// <summary>
    /// Single receiver for all server messages. Each branch matches one command, and the query,
    /// notify and upgrade branches drop replies whose game rule does not match the open mode.
    /// </summary>
    private void OnReceivePlayerDiyMapMsg(SCMessage msg)
    {
        if (msg.iCmd == (int)GAMECMD.CMD_SAVE_PLAYER_DIY_MAP)
        {
            int iResult = msg.scSavePlayerDIYMap.iResult;
            if (m_state == eTileMapEitorState.eETMES_Edit)
            {

            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_QUERY_PLAYER_DIY_MAP)
        {
            if (msg.scQueryPlayerDIYMap.iGameRule != (m_MapMode == eMapMode.eMM_DiyChampionship ? (int)RoomGameRule.enRoomGameRule_DIYChampionship : (int)RoomGameRule.enRoomGameRule_Commander))
            {
                return;
            }

            int defaultDiyMapIdx = msg.scQueryPlayerDIYMap.iDefaultIndex;

            // The base level comes from the crystal id's level-up entry. If the lookup fails,
            // level stays 1 and base_id keeps its default.
            FenbeNex.BuildingLvUpItem lvItem = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().BuildingLvUpItem(msg.scQueryPlayerDIYMap.iCrystalID);
            EventArgs_LoadBase loadBaseArg = new EventArgs_LoadBase();
            loadBaseArg.mode = m_MapMode;
            loadBaseArg.base_lv = 1;
            if (lvItem != null)
            {
                loadBaseArg.base_lv = lvItem.mBuildingLevel;
                loadBaseArg.base_id = lvItem.mBuildingId;
            }
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_LOAD_BASE, loadBaseArg);

            // Both stock tables are rebuilt from scratch on each query reply. Duplicate ids in the
            // capacity list are summed: entries (7,3) and (7,5) give 8 in both tables. The two
            // tables hold separate TileMapCell objects, so consuming stock never lowers the
            // original quota.
            m_originAvailableTiles.Clear();
            m_availableTiles = new Dictionary<int, TileMapCell>();
            //_type:origin _num, won't changes with available block

            for (int i = 0; i < msg.scQueryPlayerDIYMap.lstBlockCapacity.Count; ++i)
            {
                int id = msg.scQueryPlayerDIYMap.lstBlockCapacity[i].iBlockID;
                int maxNum = msg.scQueryPlayerDIYMap.lstBlockCapacity[i].iMaxCount;

                if (m_availableTiles.ContainsKey(id))
                {
                    m_originAvailableTiles[id].m_num += maxNum;
                    m_availableTiles[id].m_num += maxNum;
                }
                else
                {
                    TileMapCell newData = new TileMapCell(id, maxNum, false);

                    m_originAvailableTiles.Add(newData.m_type, newData);
                    m_availableTiles.Add(newData.m_type, new TileMapCell(newData.m_type, newData.m_num, false));
                }
            }
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_INIT_ACAILABLE_TILES, null);

            m_PlayerDiyMaps.Clear();
            for (int i = 0; i < msg.scQueryPlayerDIYMap.lstPlayerMap.Count; ++i)
            {
                m_PlayerDiyMaps.Add(msg.scQueryPlayerDIYMap.lstPlayerMap[i].strMap);
            }

            int defaultIndex = msg.scQueryPlayerDIYMap.iDefaultIndex;

            // The saved layout is applied only if at least one map came back and the default index
            // is below the count. An empty or null map string skips decoding but still takes the
            // snapshot.
            if (m_PlayerDiyMaps.Count > 0 && defaultIndex < m_PlayerDiyMaps.Count)
            {
                string defaultMap = m_PlayerDiyMaps[defaultIndex];

                if ((null != defaultMap) && (defaultMap != string.Empty))
                {
                    m_CurUsedMapData = TileMap.DecodeStringToMapInfo(defaultMap);
                    if (null != m_tileMapEdit)
                    {
                        // The upgrading item goes to setMapInfo along with the layout, and
                        // dealUpgradeItem runs afterwards so GetBlock can find the block already
                        // placed at the upgrade tile.
                        m_tileMapEdit.setMapInfo(m_CurUsedMapData, msg.scQueryPlayerDIYMap.upgradingItem);
                    }

                    if (null != msg.scQueryPlayerDIYMap.upgradingItem)
                    {
                        dealUpgradeItem(msg.scQueryPlayerDIYMap.upgradingItem);
                    }
                }

                // The snapshot is taken after the layout is applied, so an unedited map reports no
                // changes.
                m_PlayerDiyMapStringSave = m_tileMapEdit.GetCurDiyMapString();
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_REMOVEALL_BTN_STATE, m_tileMapEdit.IsMapEmpty());
            }
            UINetTipsSgl.Hidden();
            CheckUpgradable();
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_NOTIFY_UNGRADINGITEM_PLAYER_DIY_MAP)
        {
            // Server progress or completion of an upgrade. A non-zero iResult keeps the progress
            // panel shown. A zero iResult means finished: the base completes through BaseHandler,
            // a diy block is swapped for its next level, and a tip opens.
            int iGameRule = msg.scNotifyUngradingitemPlayerDiyMap.upgradingItem.iGameRule;
            if (iGameRule != (m_MapMode == eMapMode.eMM_DiyChampionship ? (int)RoomGameRule.enRoomGameRule_DIYChampionship : (int)RoomGameRule.enRoomGameRule_Commander))
            {
                return;
            }
            int blockID = msg.scNotifyUngradingitemPlayerDiyMap.upgradingItem.iBlockID;
            int tx = msg.scNotifyUngradingitemPlayerDiyMap.upgradingItem.posX;
            int ty = msg.scNotifyUngradingitemPlayerDiyMap.upgradingItem.posY;
            FenbeNex.BuildingLvUpItem lvItem = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().BuildingLvUpItem(blockID);
            if (null != lvItem)
            {
                EventArgs_BuildingLvUpInfo updateLvUpArg = new EventArgs_BuildingLvUpInfo();

                updateLvUpArg.bShow = msg.scNotifyUngradingitemPlayerDiyMap.iResult != 0;
                updateLvUpArg.blockID = msg.scNotifyUngradingitemPlayerDiyMap.upgradingItem.iBlockID;
                updateLvUpArg.maxTime = msg.scNotifyUngradingitemPlayerDiyMap.upgradingItem.iTotalTime;
                updateLvUpArg.curTime = msg.scNotifyUngradingitemPlayerDiyMap.upgradingItem.iLeftTime;
                if (msg.scNotifyUngradingitemPlayerDiyMap.iResult == 0)
                {
                    if (lvItem.mBuildingType == (int)enBuildingType.enAccumulate)
                    {
                        if (null != BaseHandler)
                        {
                            BaseHandler.onUpgradeFinish();
                            updateLvUpArg.pos = Vector3.zero;
                        }
                    }
                    else if (lvItem.mBuildingType == (int)enBuildingType.enDiy)
                    {
                        // The block at the reported tile becomes the upgrading block first,
                        // because onUpgradeFinish works on m_UpgradingBlock and does nothing while
                        // it is null.
                        m_UpgradingBlock = m_tileMapEdit.GetBlock(tx, ty);
                        
                        onUpgradeFinish(blockID, tx, ty);

                        updateLvUpArg.pos = CurrentCamera.WorldToScreenPoint(TileMapEdit.GetTilePos(m_MapMode, tx, ty, false));
                    }

                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SCENEENTIYY_TITLE2), null, 3, TipsType.Good);
                }

                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BUILDING_LVUP, updateLvUpArg);
                if (null != m_CurBlock)
                {
                    int curBlockID = TileMapEdit.GetBlockId(m_CurBlock);
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_DELETEBTN, new EventArgs_BuildingParam(m_CurBlock == m_UpgradingBlock, curBlockID));
                }
                else if (mIsChooseBase)
                {
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_DELETEBTN, new EventArgs_BuildingParam(BaseHandler.Upgrading, (int)BaseHandler.BaseParam.base_id));
                }
            }

            // Blocks granted by the upgrade raise both the current stock and the original quota,
            // creating entries for new types, and the palette is rebuilt.
            if (msg.scNotifyUngradingitemPlayerDiyMap.lstGetNewBlock.Count > 0)
            {
                for (int i = 0; i < msg.scNotifyUngradingitemPlayerDiyMap.lstGetNewBlock.Count; ++i)
                {
                    int id = msg.scNotifyUngradingitemPlayerDiyMap.lstGetNewBlock[i].iBlockID;
                    int maxNum = msg.scNotifyUngradingitemPlayerDiyMap.lstGetNewBlock[i].iMaxCount;

                    if (m_availableTiles.ContainsKey(id))
                    {
                        m_availableTiles[id].m_num += maxNum;
                    }
                    else
                    {
                        TileMapCell newData = new TileMapCell(id, maxNum, false);

                        m_availableTiles.Add(newData.m_type, new TileMapCell(newData.m_type, newData.m_num, false));
                    }

                    if (m_originAvailableTiles.ContainsKey(id))
                    {
                        m_originAvailableTiles[id].m_num += maxNum;
                    }
                    else
                    {
                        TileMapCell newData = new TileMapCell(id, maxNum, false);
                        m_originAvailableTiles.Add(newData.m_type, newData);
                    }
                }

                // When the upgrade guide for the current mode reports finished, its step is reset
                // and the guide is removed.
                if (m_MapMode == eMapMode.eBMD_Commander && LMMonoSignleton<GuideManager>.GetInstance().IsGuideFinish(enGuide.GuideBattleCommanderUpgrade))
                {
                    LMMonoSignleton<WildEditMapScript>.GetInstance().mGuideStep = 0;
                    LMMonoSignleton<GuideManager>.GetInstance().ReMoveGuide(enGuide.GuideBattleCommanderUpgrade, false);
                }
                if (m_MapMode == eMapMode.eMM_DiyChampionship && LMMonoSignleton<GuideManager>.GetInstance().IsGuideFinish(enGuide.GuideBattleDefenseUpgrade))
                {
                    LMMonoSignleton<WildEditMapScript>.GetInstance().mGuideStep = 0;
                    LMMonoSignleton<GuideManager>.GetInstance().ReMoveGuide(enGuide.GuideBattleDefenseUpgrade, false);
                }

                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_INIT_ACAILABLE_TILES, null);
                if (null != m_CurBlock)
                {
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_DELETEBTN, new EventArgs_BuildingParam(true, (int)msg.scNotifyUngradingitemPlayerDiyMap.upgradingItem.iBlockID));
                }
            }

            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_BUILDING_PANEL_CLOSE, null);
            CheckUpgradable();

        }
        else if (msg.iCmd == (int)GAMECMD.CMD_UPGRADE_PLAYER_DIY_MAP)
        {
            // Reply to a start (1), cancel (2) or move (3) command. A crystal-already-upgrading
            // error only closes the building panel, and other errors and replies for the other
            // game rule are dropped.
            int iGameRule = msg.scUpgradePlayerDiyMap.iGameRule;
            if (msg.scUpgradePlayerDiyMap.iResult == (int)EERROR_CODE.EC_CrystalIsUngrading)
            {
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_BUILDING_PANEL_CLOSE, null);
                return;
            }
            if (msg.scUpgradePlayerDiyMap.iResult != (int)EERROR_CODE.EC_SUCCESS)
            {
                return;
            }
            if (iGameRule != (m_MapMode == eMapMode.eMM_DiyChampionship ? (int)RoomGameRule.enRoomGameRule_DIYChampionship : (int)RoomGameRule.enRoomGameRule_Commander))
            {
                return;
            }
            FenbeNex.BuildingLvUpItem lvUpItem = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().BuildingLvUpItem(msg.scUpgradePlayerDiyMap.iBlockID);
            GameObject upgradingObj = null;
            // The level-up entry's building type decides the target: an accumulate building is the
            // base, a diy building is the grid block at the reply's tile. Only the start command
            // marks that block as upgrading.
            if (lvUpItem.mBuildingType == (int)enBuildingType.enAccumulate)
            {
                if (null != BaseHandler)
                {
                    upgradingObj = BaseHandler.gameObject;
                    BaseHandler.Upgrading = true;
                }
            }
            else if (lvUpItem.mBuildingType == (int)enBuildingType.enDiy)
            {
                upgradingObj = m_tileMapEdit.GetBlock(msg.scUpgradePlayerDiyMap.posX, msg.scUpgradePlayerDiyMap.posY);
                if (msg.scUpgradePlayerDiyMap.iComand == 1)
                {
                    m_UpgradingBlock = upgradingObj;
                }
            }

            if (upgradingObj == null)
            {
                return;
            }

            switch (msg.scUpgradePlayerDiyMap.iComand)
            {
                case 1:
                    {
                        // Start shows the timer at the target's screen position, shows the delete
                        // button with the upgrading flag set, and closes the building panel.
                        EventArgs_BuildingLvUpInfo showArgs = new EventArgs_BuildingLvUpInfo();
                        showArgs.blockID = msg.scUpgradePlayerDiyMap.iBlockID;
                        showArgs.bShow = true;
                        showArgs.maxTime = msg.scUpgradePlayerDiyMap.iTotalTime;
                        showArgs.curTime = msg.scUpgradePlayerDiyMap.iLeftTime;
                        showArgs.pos = CurrentCamera.WorldToScreenPoint(upgradingObj.transform.position);

                        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BUILDING_LVUP, showArgs);
                        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_DELETEBTN, new EventArgs_BuildingParam(true, msg.scUpgradePlayerDiyMap.iBlockID));
                        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_BUILDING_PANEL_CLOSE, null);
                    }
                    break;

                case 2:     //cancel
                    // Cancel clears both the block and the base upgrade markers and hides the
                    // timer.
                    m_UpgradingBlock = null;
                    BaseHandler.Upgrading = false;

                    EventArgs_BuildingLvUpInfo hideArgs = new EventArgs_BuildingLvUpInfo();
                    hideArgs.blockID = msg.scUpgradePlayerDiyMap.iBlockID;
                    hideArgs.bShow = false;
                    hideArgs.maxTime = 0;
                    hideArgs.curTime = 0;
                    hideArgs.pos = Vector3.zero;
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BUILDING_LVUP, hideArgs);
                    break;

                case 3: //move
                    break;
            }
            CheckUpgradable();
        }
    }

    /// <summary>
    /// The null check covers calls that arrive after OnDestroy has dropped the mask reference.
    /// </summary>
    void ChessMaskShow(bool bIsShow)
    {
        if (null != mChessMask)
        {
            mChessMask.SetActive(bIsShow);
        }
    }

    /// <summary>
    /// Shows the one-key build arrows on the selected block only in confirm/cancel mode, and only
    /// when its type's quota is at least AddtionalEditBlockMinNum and stock remains. Bit i of the
    /// mask is set when direction i is free: if only directions 0 and 3 are, the mask is 1|8 = 9.
    /// In every other case the arrows are hidden, and the block must have an OrientedBlock.
    /// </summary>
    void CheckCurBlockAround()
    {
        if (null != m_CurBlock)
        {
            OrientedBlock orientedBlock = m_CurBlock.GetComponent<OrientedBlock>();
            int blockID = TileMapEdit.GetBlockId(m_CurBlock);
            if (GetBlockMaxNum(blockID) >= AddtionalEditBlockMinNum &&
                IsBlockUsable(blockID) &&
                m_bShowBuildConfirmCancel)
            {
                int tx = 0;
                int ty = 0;
                m_tileMapEdit.getTileByPos(m_CurBlock.transform.localPosition, out tx, out ty);
                int around = 0;
                for (int i = 0; i < 8; i++)
                {
                    if (m_tileMapEdit.CheckAroundValid(tx, ty, (eBlockMoveDir)i))
                        around |= (1 << i);
                    else
                        around &= ~(1 << i);
                }
                orientedBlock.SetAdditionEditActive(true);
                {
                    orientedBlock.SetAdditionEditState(around);
                }
            }
            else
            {
                orientedBlock.SetAdditionEditActive(false);
            }
        }
    }

    /// <summary>
    /// True as soon as the serialized grid differs from the snapshot taken at load.
    /// </summary>
    public bool IsMapdataChanged()
    {
        if (m_tileMapEdit.GetCurDiyMapString() != m_PlayerDiyMapStringSave)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Replaces the upgrading block with the block named by its level-up entry's mNextBuildingId.
    /// The new block is created under the same parent, at the same tile and with the same name, and
    /// the map cell is rewritten. It takes over the selection and plays the effect, and one unit of
    /// original quota moves from the old id to the new one before the old object is destroyed.
    /// Without a next id, nothing changes.
    /// </summary>
    public void onUpgradeFinish(int blockID, int tx, int ty)
    {
        if (m_UpgradingBlock != null)
        {
            FenbeNex.BuildingLvUpItem item = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().BuildingLvUpItem(TileMapEdit.GetBlockId(m_UpgradingBlock));
            if (item != null && item.mNextBuildingId > 0)
            {
                int nextBlockID = item.mNextBuildingId;
                GameObject newObj = m_tileMapEdit.createBlock(nextBlockID);
                if (null != newObj)
                {
                    newObj.transform.parent = m_UpgradingBlock.transform.parent;
                    newObj.transform.localPosition = m_tileMapEdit.getTilePos(tx, ty, false);
                    newObj.name = m_UpgradingBlock.name;
                    m_tileMapEdit.SaveBlockAt(tx, ty, nextBlockID);
                }

                if (m_UpgradingBlock == m_CurBlock)
                {
                    m_CurBlock = newObj;
                }

                PlayLevelUpEffect(blockID, newObj.transform.localPosition);

                int originBlockID = TileMapEdit.GetBlockId(m_UpgradingBlock);
                if (m_originAvailableTiles.ContainsKey(originBlockID))
                {
                    m_originAvailableTiles[originBlockID].m_num--;
                    if (m_originAvailableTiles[blockID].m_num <= 0)
                    {
                        m_originAvailableTiles.Remove(originBlockID);
                    }
                }

                if (m_originAvailableTiles.ContainsKey(nextBlockID))
                {
                    m_originAvailableTiles[nextBlockID].m_num++;
                }
                else
                {
                    TileMapCell newData = new TileMapCell(nextBlockID, 1, false);
                    m_originAvailableTiles[nextBlockID] = newData;
                }

                UnityEngine.Object.DestroyImmediate(m_UpgradingBlock);
                m_UpgradingBlock = null;
            }
        }
    }

    /// <summary>
    /// Requests an upgrade for the selected block at its tile. With no block selected it targets
    /// the base, and the base always uses tile (0,0).
    /// </summary>
    public void HandleMapEditLocalUpgradeBeginEvent(int iEventID, object args)
    {
        if (m_CurBlock != null)
        {
            int originTx, originTy;
            m_tileMapEdit.getTileByPos(m_CurBlock.transform.localPosition, out originTx, out originTy);
            int itemID = TileMapEdit.GetBlockId(m_CurBlock);
            SendUpgradeMsg(m_MapMode, itemID, originTx, originTy);
        }
        else if (null != BaseHandler)
        {
            SendUpgradeMsg(m_MapMode, (int)BaseHandler.BaseParam.base_id, 0, 0);
        }
    }

    /// <summary>
    /// Same targeting as the begin handler, but asks the server to finish at once: finish type 1 on
    /// the notify command.
    /// </summary>
    public void HandleMapEditLocalUpgradeImmediateEvent(int iEventID, object args)
    {
        if (m_CurBlock != null)
        {
            int originTx, originTy;
            m_tileMapEdit.getTileByPos(m_CurBlock.transform.localPosition, out originTx, out originTy);
            int itemID = TileMapEdit.GetBlockId(m_CurBlock);
            SendUpgradeImmediatelyMsg(m_MapMode, itemID, originTx, originTy);
        }
        else if (null != BaseHandler)
        {
            SendUpgradeImmediatelyMsg(m_MapMode, (int)BaseHandler.BaseParam.base_id, 0, 0);
        }
    }

    /// <summary>
    /// Same targeting as the begin handler, sending the cancel command (2).
    /// </summary>
    public void HandleMapEditLocalUpgradeCancelEvent(int iEventID, object args)
    {
        if (m_CurBlock != null)
        {
            int originTx, originTy;
            m_tileMapEdit.getTileByPos(m_CurBlock.transform.localPosition, out originTx, out originTy);
            int itemID = TileMapEdit.GetBlockId(m_CurBlock);
            SendCancelUpgradeMsg(m_MapMode, itemID, originTx, originTy);
        }
        else if (null != BaseHandler)
        {
            SendCancelUpgradeMsg(m_MapMode, (int)BaseHandler.BaseParam.base_id, 0, 0);
        }
    }
    /// <summary>
    /// Argument 1 switches to Preview and 0 to Edit, and each plays the mode's transition clip from
    /// its start. m_state changes immediately, so CurrentCamera follows before the clip ends. Any
    /// other value changes no state but still refreshes the selection's panel.
    /// </summary>
    public void HandleMapEditChangeModelEvent(int iEventID, object args)
    {
        int iState = (int)args;
        mAnimator.enabled = true;
        if (iState == 1)
        {
            m_state = eTileMapEitorState.eETMES_Preview;

            if (m_MapMode == eMapMode.eMM_DiyChampionship)
            {
                mAnimator.Play("DiyChampionshipEditToPreview", -1, 0.0f);
            }
            else
            {
                mAnimator.Play("CommanderEditToPreview", -1, 0.0f);
            }
        }
        else if (iState == 0)
        {
            m_state = eTileMapEitorState.eETMES_Edit;

            if (m_MapMode == eMapMode.eMM_DiyChampionship)
            {
                mAnimator.Play("DiyChampionshipPreviewToEdit", -1, 0.0f);
            }
            else
            {
                mAnimator.Play("CommanderPreviewToEdit", -1, 0.0f);
            }
        }

        if (null != m_CurBlock)
        {
            int blockID = TileMapEdit.GetBlockId(m_CurBlock);
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_DELETEBTN, new EventArgs_BuildingParam(m_CurBlock == m_UpgradingBlock, blockID));
        }
        else if (mIsChooseBase)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_DELETEBTN, new EventArgs_BuildingParam(BaseHandler.Upgrading, (int)BaseHandler.BaseParam.base_id));
        }
    }

    /// <summary>
    /// Start command (1). It carries the whole serialized grid so the server receives the layout
    /// together with the request.
    /// </summary>
    public void SendUpgradeMsg(eMapMode mode, int itemID, int tx, int ty)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_UPGRADE_PLAYER_DIY_MAP;
        csMsg.csUpgradePlayerDiyMap = new CMD_UPGRADE_PLAYER_DIY_MAP_CS();
        csMsg.csUpgradePlayerDiyMap.iComand = 1;
        csMsg.csUpgradePlayerDiyMap.iBlockID = itemID;
        csMsg.csUpgradePlayerDiyMap.iGameRule = (mode == eMapMode.eMM_DiyChampionship ? (int)RoomGameRule.enRoomGameRule_DIYChampionship : (int)RoomGameRule.enRoomGameRule_Commander);
        csMsg.csUpgradePlayerDiyMap.posX = tx;
        csMsg.csUpgradePlayerDiyMap.posY = ty;
        csMsg.csUpgradePlayerDiyMap.strMap = m_tileMapEdit.GetCurDiyMapString();

        PBNetworkWrapper.SendData(csMsg, false);
    }

    /// <summary>
    /// Cancel command (2). Unlike start and move, it sends no map string.
    /// </summary>
    public void SendCancelUpgradeMsg(eMapMode mode, int itemID, int tx, int ty)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_UPGRADE_PLAYER_DIY_MAP;
        csMsg.csUpgradePlayerDiyMap = new CMD_UPGRADE_PLAYER_DIY_MAP_CS();
        csMsg.csUpgradePlayerDiyMap.iComand = 2;
        csMsg.csUpgradePlayerDiyMap.iBlockID = itemID;
        csMsg.csUpgradePlayerDiyMap.iGameRule = (mode == eMapMode.eMM_DiyChampionship ? (int)RoomGameRule.enRoomGameRule_DIYChampionship : (int)RoomGameRule.enRoomGameRule_Commander);
        csMsg.csUpgradePlayerDiyMap.posX = tx;
        csMsg.csUpgradePlayerDiyMap.posY = ty;

        PBNetworkWrapper.SendData(csMsg, false);
    }

    /// <summary>
    /// Move command (3), sent when the upgrading block is dropped on a new tile or shifted. It
    /// includes the layout showing the new position.
    /// </summary>
    public void SendUpgradeMoveMsg(eMapMode mode, int itemID, int tx, int ty)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_UPGRADE_PLAYER_DIY_MAP;
        csMsg.csUpgradePlayerDiyMap = new CMD_UPGRADE_PLAYER_DIY_MAP_CS();
        csMsg.csUpgradePlayerDiyMap.iComand = 3;
        csMsg.csUpgradePlayerDiyMap.iBlockID = itemID;
        csMsg.csUpgradePlayerDiyMap.iGameRule = (mode == eMapMode.eMM_DiyChampionship ? (int)RoomGameRule.enRoomGameRule_DIYChampionship : (int)RoomGameRule.enRoomGameRule_Commander);
        csMsg.csUpgradePlayerDiyMap.posX = tx;
        csMsg.csUpgradePlayerDiyMap.posY = ty;
        csMsg.csUpgradePlayerDiyMap.strMap = m_tileMapEdit.GetCurDiyMapString();

        PBNetworkWrapper.SendData(csMsg, false);
    }

    /// <summary>
    /// Reports a normally timed finish (finish type 0) with the current layout.
    /// </summary>
    public void SendUpgradeFinishMsg(eMapMode mode, int itemID, int tx, int ty)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_NOTIFY_UNGRADINGITEM_PLAYER_DIY_MAP;
        csMsg.csNotifyUngradingitemPlayerDiyMap = new CMD_NOTIFY_UNGRADINGITEM_PLAYER_DIY_MAP_CS();
        csMsg.csNotifyUngradingitemPlayerDiyMap.iBlockID = itemID;
        csMsg.csNotifyUngradingitemPlayerDiyMap.iGameRule = (mode == eMapMode.eMM_DiyChampionship ? (int)RoomGameRule.enRoomGameRule_DIYChampionship : (int)RoomGameRule.enRoomGameRule_Commander);
        csMsg.csNotifyUngradingitemPlayerDiyMap.posX = tx;
        csMsg.csNotifyUngradingitemPlayerDiyMap.posY = ty;
        csMsg.csNotifyUngradingitemPlayerDiyMap.iFinishType = 0;    //Normal
        csMsg.csNotifyUngradingitemPlayerDiyMap.strMap = m_tileMapEdit.GetCurDiyMapString();

        PBNetworkWrapper.SendData(csMsg, false);
    }

    public void SendUpgradeImmediatelyMsg(eMapMode mode, int itemID, int tx, int ty)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_NOTIFY_UNGRADINGITEM_PLAYER_DIY_MAP;
        csMsg.csNotifyUngradingitemPlayerDiyMap = new CMD_NOTIFY_UNGRADINGITEM_PLAYER_DIY_MAP_CS();
        csMsg.csNotifyUngradingitemPlayerDiyMap.iBlockID = itemID;
        csMsg.csNotifyUngradingitemPlayerDiyMap.iGameRule = (mode == eMapMode.eMM_DiyChampionship ? (int)RoomGameRule.enRoomGameRule_DIYChampionship : (int)RoomGameRule.enRoomGameRule_Commander);
        csMsg.csNotifyUngradingitemPlayerDiyMap.posX = tx;
        csMsg.csNotifyUngradingitemPlayerDiyMap.posY = ty;
        csMsg.csNotifyUngradingitemPlayerDiyMap.iFinishType = 1;    //Immediately
        csMsg.csNotifyUngradingitemPlayerDiyMap.strMap = m_tileMapEdit.GetCurDiyMapString();

        PBNetworkWrapper.SendData(csMsg, false);
    }

    /// <summary>
    /// Applies an upgrade in progress from the query reply. It marks the base or the diy block at
    /// the item's tile as upgrading and shows its timer. Unknown block ids are ignored, and no
    /// timer appears if no object is found.
    /// </summary>
    public void dealUpgradeItem(stUpgradeItem upgradeItem)
    {
        FenbeNex.BuildingLvUpItem lvUpItem = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().BuildingLvUpItem(upgradeItem.iBlockID);
        if (lvUpItem == null)
        {
            return;
        }
        GameObject upgradingObj = null;
        if (lvUpItem.mBuildingType == (int)enBuildingType.enAccumulate)
        {
            if (null != BaseHandler)
            {
                upgradingObj = BaseHandler.gameObject;
                BaseHandler.Upgrading = true;
            }
        }
        else if (lvUpItem.mBuildingType == (int)enBuildingType.enDiy)
        {
            upgradingObj = m_tileMapEdit.GetBlock(upgradeItem.posX, upgradeItem.posY);
            m_UpgradingBlock = upgradingObj;
        }

        if (upgradingObj != null)
        {
            EventArgs_BuildingLvUpInfo arg = new EventArgs_BuildingLvUpInfo();
            arg.bShow = true;
            arg.blockID = upgradeItem.iBlockID;
            arg.maxTime = upgradeItem.iTotalTime;
            arg.curTime = upgradeItem.iLeftTime;
            arg.pos = CurrentCamera.WorldToScreenPoint(upgradingObj.transform.position);

            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BUILDING_LVUP, arg);
        }
    }

    /// <summary>
    /// Fired locally when the timer runs out. It reports the upgrading block's tile, found through
    /// the mode-aware static lookup, or the base at (0,0).
    /// </summary>
    private void HandleMapEditLocalUpgradeFinishEvent(int iEventID, object args)
    {
        if (m_UpgradingBlock != null)
        {
            int originTx, originTy;
            TileMapEdit.GetTileByPos(m_MapMode, m_UpgradingBlock.transform.localPosition, out originTx, out originTy);
            SendUpgradeFinishMsg(m_MapMode, TileMapEdit.GetBlockId(m_UpgradingBlock), originTx, originTy);
        }
        else if (null != BaseHandler && BaseHandler.Upgrading)
        {
            SendUpgradeFinishMsg(m_MapMode, (int)BaseHandler.BaseParam.base_id, 0, 0);
        }
    }

    /// <summary>
    /// Plays the level-up entry's effect and sound at the given position, and does nothing for an
    /// id without an entry.
    /// </summary>
    public static void PlayLevelUpEffect(int id, Vector3 vPos)
    {
        FenbeNex.BuildingLvUpItem item = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().BuildingLvUpItem(id);
        if (item != null)
        {
            LMMonoSignleton<SceneFactory>.GetInstance().PlayEffect(item.mLevelUpEffect, vPos);
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_WAR_LV_UP2);
        }
    }

    /// <summary>
    /// Sends one upgrade hint for the base and one for each block type on the grid. In Preview a
    /// hint is true only when nothing is upgrading and the factory allows the upgrade, and in Edit
    /// every hint is false.
    /// </summary>
    public void CheckUpgradable()
    {
        bool bUpgrading = m_UpgradingBlock != null || (null != BaseHandler && BaseHandler.Upgrading);
        if (null != BaseHandler)
        {
            if (m_state == eTileMapEitorState.eETMES_Preview)
            {
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_LEVEL_UP_HINT,
                    new EventArgs_UpgradeHintParam((int)BaseHandler.BaseParam.base_id, (!bUpgrading && LMMonoSignleton<BuildingLvUpFactory>.GetInstance().IsCanUpgrade((int)BaseHandler.BaseParam.base_id))));
            }
            else
            {
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_LEVEL_UP_HINT,
                    new EventArgs_UpgradeHintParam((int)BaseHandler.BaseParam.base_id, false));
            }
        }

        if (null != m_tileMapEdit)
        {
            List<int> blocks = m_tileMapEdit.GetBlockTypes();

            for (int i = 0; i < blocks.Count; i++)
            {
                if (m_state == eTileMapEitorState.eETMES_Preview)
                {
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_LEVEL_UP_HINT,
                    new EventArgs_UpgradeHintParam(blocks[i], (!bUpgrading && LMMonoSignleton<BuildingLvUpFactory>.GetInstance().IsCanUpgrade(blocks[i]))));
                }
                else
                {
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_LEVEL_UP_HINT,
                        new EventArgs_UpgradeHintParam(blocks[i], false));
                }
            }
        }
    }

    /// <summary>
    /// Shows the camera for the current state and puts the hidden camera back to its Start
    /// transform; for the edit camera that includes its orthographic size, so each visit to Edit
    /// begins at the default view. It then stops the animator, refreshes arrows and hints, turns
    /// erase off and announces the end of the change.
    /// </summary>
    public void ChangeMode()
    {
        if (m_state == eTileMapEitorState.eETMES_Edit)
        {
            EditCamera.gameObject.SetActive(true);
            PreviewCamera.gameObject.SetActive(false);
            PreviewCamera.transform.localEulerAngles = mTransformPreviewCameraR;
            PreviewCamera.transform.localPosition = mTransformPreviewCameraP;
            if (null != EasyTouch.instance)
            {
                EasyTouch.instance.enabledNGuiMode = false;
            }

        }
        else
        {
            EditCamera.gameObject.SetActive(false);
            PreviewCamera.gameObject.SetActive(true);

            EditCamera.transform.localEulerAngles = mTransformEditCameraR;
            EditCamera.transform.localPosition = mTransformEditCameraP;
            EditCamera.orthographicSize = mCameraSize;
            if (null != EasyTouch.instance)
            {
                EasyTouch.instance.enabledNGuiMode = false;
            }
        }

        mAnimator.enabled = false;
        CheckCurBlockAround();
        CheckUpgradable();
        SetEraseState(false);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_CHANGE_MODEL_END, null);
    }

    /// <summary>
    /// One-key build. With no anchor block it asks the grid for any empty tile, and with an anchor
    /// it searches around the anchor's tile for a spot suited to the id. On success it creates the
    /// block, takes stock, commits it through DragEndCheck and enters confirm/cancel mode. On
    /// failure it leaves that mode and sends -1 to the position chooser.
    /// </summary>
    public void HandleMapEditBuildBlock(int iEventID, object args)
    {
        EventArgs_BuildBlock arg = (EventArgs_BuildBlock)args;

        int tx = 0;
        int ty = 0;
        bool bFind = false;
        if (null == arg.curBlock)
        {
            bFind = m_tileMapEdit.FindEmptyBlock(out tx, out ty);
        }
        else
        {
            m_tileMapEdit.getTileByPos(arg.curBlock.transform.localPosition, out tx, out ty);
            bFind = m_tileMapEdit.FindEmptyBlockAround(ref tx, ref ty, arg.iBlockID);
        }

        if (bFind)
        {
            m_CurBlock = m_tileMapEdit.createBlock(arg.iBlockID);
            if (m_CurBlock != null)
            {
                DecAvailableTiles(arg.iBlockID);
                m_CurBlock.transform.parent = m_tileMapEdit.gameObject.transform;
                m_CurBlock.transform.localPosition = m_tileMapEdit.getTilePos(tx, ty, false);
                EventArgs_MapEditEnd end = new EventArgs_MapEditEnd();
                end.blockId = -1;
                end.blockObj = m_CurBlock;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_PICKUP_BLOCK, end);
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_EDIT_MAP_CAMERA_FOCUS_ON, m_CurBlock);
            }
            // Placement goes through the same commit path as a drag, so the block is renamed to
            // its tile and the cell is saved, or left uncommitted if the tile is rejected.
            DragEndCheck(tx, ty);
            m_bShowBuildConfirmCancel = true;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BUILDING_CHOOSE_POS_SYNC, arg.iBlockID);
            CheckUpgradable();
            CheckCurBlockAround();
        }
        else
        {
            m_bShowBuildConfirmCancel = false;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BUILDING_CHOOSE_POS_SYNC, -1);
        }
    }
    /// <summary>
    /// Confirms the pending build. A valid tile ends confirm/cancel mode. An invalid one keeps the
    /// mode and shows a warning. The chooser receives the block id while the mode stays on, and -1
    /// once it ends.
    /// </summary>
    public void HandleMapEditBuildBlockConfirm(int iEventID, object args)
    {
        if (null != m_CurBlock)
        {
            int tx = 0;
            int ty = 0;
            m_tileMapEdit.getTileByPos(m_CurBlock.transform.localPosition, out tx, out ty);
            bool bValid = m_tileMapEdit.checkTilePosValid(tx, ty, m_CurBlock);
            if (bValid)
            {
                m_bShowBuildConfirmCancel = false;
            }
            else
            {
                m_bShowBuildConfirmCancel = true;
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNE_NAME38), null, 3, TipsType.Warn);
            }
        }

        int blockID = -1;
        if (m_bShowBuildConfirmCancel && null != m_CurBlock)
        {
            blockID = TileMapEdit.GetBlockId(m_CurBlock);
        }
        CheckCurBlockAround();
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BUILDING_CHOOSE_POS_SYNC, blockID);
    }

    /// <summary>
    /// Cancels the pending build by deleting the current block along with its map cell and stock,
    /// then leaves confirm/cancel mode.
    /// </summary>
    public void HandleMapEditBuildBlockCancel(int iEventID, object args)
    {
        if (null != m_CurBlock)
        {
            DeleteCurBlock(true);
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SHOW_DELETEBTN, new EventArgs_BuildingParam());
            m_bShowBuildConfirmCancel = false;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BUILDING_CHOOSE_POS_SYNC, -1);
        }
    }

    /// <summary>
    /// Places another copy next to the current one by re-raising EVENT_BUILD_BLOCK with this block
    /// as the anchor, as long as its tile is valid and stock remains. With no stock left the mode
    /// ends, and on an invalid tile the mode stays and a warning shows.
    /// </summary>
    public void HandleMapEditBuildBlockContinue(int iEventID, object args)
    {
        if (null != m_CurBlock)
        {
            int tx = 0;
            int ty = 0;
            m_tileMapEdit.getTileByPos(m_CurBlock.transform.localPosition, out tx, out ty);
            bool bValid = m_tileMapEdit.checkTilePosValid(tx, ty, m_CurBlock);
            if (bValid)
            {
                OrientedBlock orientedBlock = m_CurBlock.GetComponent<OrientedBlock>();
                if (null != orientedBlock)
                {
                    if (m_availableTiles.ContainsKey(orientedBlock.m_blockID) && m_availableTiles[orientedBlock.m_blockID].m_num > 0)
                    {
                        EventArgs_BuildBlock argBuild = new EventArgs_BuildBlock(orientedBlock.m_blockID, m_CurBlock);
                        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_BUILD_BLOCK, argBuild);
                        m_bShowBuildConfirmCancel = true;
                    }
                    else
                    {
                        m_bShowBuildConfirmCancel = false;
                    }
                }
            }
            else
            {
                m_bShowBuildConfirmCancel = true;
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNE_NAME38), null, 3, TipsType.Warn);
            }
        }

        // As in the confirm handler, the chooser gets the current block's id while the mode is on
        // and -1 once it has ended.
        int blockID = -1;
        if (m_bShowBuildConfirmCancel && null != m_CurBlock)
        {
            blockID = TileMapEdit.GetBlockId(m_CurBlock);
        }

        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_BUILDING_CHOOSE_POS_SYNC, blockID);
    }
}
