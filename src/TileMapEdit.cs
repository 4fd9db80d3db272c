/*
 * Keeps a grid of block IDs stored as strings in m_mapInfo ("0" marks an empty cell) in step with
 * child GameObjects named "x_y", while blocks are created, removed, shifted and saved. Start picks
 * the grid size and one uneditable zone from m_MapMode, and InitMapInfo fills an all-"0" grid.
 * setMapInfo and InitMap later replace that grid and spawn its blocks, drawing each one from
 * TileMapEditorManager's available count. Tile coordinates become local positions mirrored on both
 * axes (x to width-1-x, y to height-1-y), so getTilePos and getTileByPos must be used as a pair.
 * Placement checks combine bounds, uneditable zones and a scan of existing children, and SaveMap
 * encodes the grid and sends it over the network.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GSProto;
using System.Linq;
using FenbeNex;

public class TileMapEdit : TileMap
{
    /// <summary>
    /// Its int value indexes MapWith and MapHeight, and SaveMap and Start branch on it, so it must
    /// be set before Start runs and must cast to 0 or 1.
    /// </summary>
    public eMapMode m_MapMode = eMapMode.eM_Origin;

    private List<UneditableZone> m_UneditableZones;
    /// <summary>
    /// Default grid sizes per mode, indexed by (int)m_MapMode. Index 0 gives 18 by 18 and index 1
    /// gives 14 wide by 12 high.
    /// </summary>
    private static int[] MapWith = new int[]{18, 14};
    private static int[] MapHeight = new int[]{18, 12};
    
    /// <summary>
    /// Yaw angles a new block may be given at random. Upgradable blocks always get 0 instead.
    /// </summary>
    private int[] s_RandomRotation = new int[]{ 0, 90, 180, 270 };

    /// <summary>
    /// Paired by index with s_FindSequence in CheckExistAround. A matching neighbour found in
    /// direction s_PrePrioritySequence[i] is recorded as s_FindSequence[i]; for example, a left
    /// neighbour is recorded as Right.
    /// </summary>
    private eBlockMoveDir[] s_PrePrioritySequence = new eBlockMoveDir[4]{
        eBlockMoveDir.eBMD_Left, eBlockMoveDir.eBMD_Down, eBlockMoveDir.eBMD_Right, eBlockMoveDir.eBMD_Up
    };

    private eBlockMoveDir[] s_FindSequence = new eBlockMoveDir[4]{
        eBlockMoveDir.eBMD_Right, eBlockMoveDir.eBMD_Up, eBlockMoveDir.eBMD_Left, eBlockMoveDir.eBMD_Down
    };

	void Awake ()
    {
        
    }
	
	void Start ()
    {
        // Every placement and move check reads this list, so it has to exist before any of those
        // checks is called. Each mode adds exactly one zone, and its four arguments are passed to
        // UneditableZone as they stand.
        m_UneditableZones = new List<UneditableZone>();
        if (m_MapMode == eMapMode.eM_Origin)
        {
            UneditableZone ru = new UneditableZone(7, 10, 13, 17);
            m_UneditableZones.Add(ru);
        }
        else
        {
            UneditableZone ru = new UneditableZone(5, 8, 9, 11);
            m_UneditableZones.Add(ru);
        }

        m_BlockMap = new Dictionary<int, OrientedBlock>();

        InitBlockSet();
        InitMapInfo();

        // Removing the handler before adding it keeps a single subscription even if Start runs
        // more than once.
        PBNetworkWrapper.mRecvEvent -= onReceiveNotifyBrickState;
        PBNetworkWrapper.mRecvEvent += onReceiveNotifyBrickState;
	}

    void OnDestroy()
    {
        // The zone list is cleared and dropped after base cleanup, so validity checks cannot be
        // used on this component after it is destroyed.
        base.OnDestroy();
        m_UneditableZones.Clear();
        m_UneditableZones = null;
    }
    
    /// <summary>
    /// Builds a height-by-width grid indexed [y][x] with every cell set to "0". For example, mode
    /// index 1 gives 12 rows of 14 cells.
    /// </summary>
    private void InitMapInfo()
    {
        m_mapHeight = MapHeight[(int)m_MapMode];
        m_mapWith = MapWith[(int)m_MapMode];

        m_mapInfo = new List<List<string>>();                        
        for (int y = 0; y < m_mapHeight; ++ y)
        {
            List<string> lineList = new List<string>();
            for (int x = 0; x < m_mapWith; ++ x)
            {
                lineList.Add("0");
            }
            m_mapInfo.Add(lineList);
        }
    }

    /// <summary>
    /// Existing blocks are cleared against the current grid before the new list is taken over.
    /// Clearing after the swap would write "0" into the caller's cells. The list is kept by
    /// reference, so later edits change the caller's data too.
    /// </summary>
    public void setMapInfo(List<List<string>> mapInfo, stUpgradeItem upgradeItem = null)
    {
        RemoveAllBlocks();

        m_mapInfo = mapInfo;
        InitMap(upgradeItem);
    }

    /// <summary>
    /// Width and height come from the grid itself, so m_mapInfo needs at least one row and every
    /// row should be as long as row 0. A grid of any size can be loaded this way, not only the mode
    /// defaults.
    /// </summary>
    public override void InitMap(stUpgradeItem upgradeItem = null)
    {
        if (m_mapInfo != null)
        {
            m_mapHeight = m_mapInfo.Count;
            m_mapWith = m_mapInfo[0].Count;

            bool isAdded = false;
            int addTx = -1, addTy = -1;
            // 升级的块. 对于升级建筑提前减掉可用量.
            if (upgradeItem != null)
            {
                var newBlockInfo = BuildingLvUpFactory.GetInstance().BuildingLvUpItem(upgradeItem.iBlockID);
                // The upgraded block is placed only when it is building type 2, has a positive ID
                // and a tile of that ID is still available. Placing it before the scan takes its
                // tile from the count first.
                if (newBlockInfo.mBuildingType == 2 && upgradeItem.iBlockID > 0 && TileMapEditorManager.GetInstance().DecAvailableTiles(upgradeItem.iBlockID))
                {
                    CreateBlockAt(upgradeItem.posX, upgradeItem.posY, upgradeItem.iBlockID);
                    isAdded = true;
                    addTx = upgradeItem.posX;
                    addTy = upgradeItem.posY;
                }
            }

            for (int y = 0; y < m_mapHeight; ++y)
            {
                for (int x = 0; x < m_mapWith; ++x)
                {
                    // int.Parse throws on any cell that is not a decimal integer, so every cell
                    // must hold one.
                    int blockId = int.Parse(m_mapInfo[y][x]);
                    if (blockId > 0)
                    {
                        // The upgrade cell was already spawned and counted above, so it is skipped
                        // here to avoid spawning it twice and taking a second tile.
                        if (isAdded && addTx == x && addTy == y)
                            continue;
                        // A block spawns only when the manager can give up one tile of that ID.
                        // CreateBlockAt then writes the ID back into the grid at the same cell.
                        if (TileMapEditorManager.GetInstance().DecAvailableTiles(blockId))
                        {
                            CreateBlockAt(x, y, blockId);
                        }
                    }
                }
            }
        }
        else
        {
            RemoveAllBlocks();
        }
    }

    /// <summary>
    /// Hangs two helpers on a block. "addition_edit" holds eight copies of the block's Centre_Alone
    /// object, one per neighbouring offset, and "edit_plane" is a flat plane just above the block.
    /// Both are registered on the OrientedBlock. The helper copies start hidden, and
    /// bEditPlaneActived decides whether the plane starts visible.
    /// </summary>
    public void InitEditPlane(GameObject block, bool bEditPlaneActived)
    {
        OrientedBlock orientedBlock = block.GetComponent<OrientedBlock>();

        GameObject addition_edit = new GameObject();
        addition_edit.transform.parent = block.transform;
        addition_edit.name = "addition_edit";
        addition_edit.transform.localPosition = new Vector3(0, 0.11f, 0);
        // Each index from 0 to 7 picks one of the eight neighbour offsets in the switch below. The
        // copy is stored in the matching OrientedBlock field.
        for (int index = 0; index < 8; ++index)
        {
            // 根节点
            GameObject dir = GameObject.Instantiate(orientedBlock.Centre_Alone.currentObject) as GameObject;
            // 删除节点
            Transform deleteT = dir.transform.Find("jiantou");
            // The "jiantou" child and the SceneBase component are removed only when that child
            // exists. Copies without it keep their SceneBase.
            if (deleteT != null)
            {
                // DestroyImmediate is used because Destroy is deferred to the end of the frame. A
                // deferred child would still be found by the GetComponentsInChildren call below.
                GameObject.DestroyImmediate(deleteT.gameObject);
                // 删除点击组件
                var sceneb = dir.GetComponent<SceneBase>();
                if (sceneb != null)
                {
                    GameObject.DestroyImmediate(sceneb);
                }
            }

            dir.transform.parent = addition_edit.transform;

            Vector3 pos = Vector3.zero;

            // Every copied object must carry a BoxCollider, since the switch writes its size and
            // centre with no null check.
            BoxCollider collider = dir.GetComponent<BoxCollider>();

            switch (index)
            {
                case 0:
                    dir.name = "left";
                    pos = new Vector3(-1.0f, 0, 0);
                    orientedBlock.m_AdditionEditLeft = dir;
                    // The collider is stretched to 2 units along each axis the copy is offset on,
                    // and its centre is moved half a unit in the same direction. Straight offsets
                    // keep 1 unit on the other axis; diagonal ones stretch both.
                    collider.size = new Vector3(2, collider.size.y, 1);
                    collider.center = new Vector3(-0.5f, collider.center.y, collider.center.z);
                    break;
                case 1:
                    dir.name = "right";
                    pos = new Vector3(1, 0, 0);
                    orientedBlock.m_AdditionEditRight = dir;
                    collider.size = new Vector3(2, collider.size.y, 1);
                    collider.center = new Vector3( 0.5f, collider.center.y, collider.center.z);
                    break;
                case 2:
                    dir.name = "up";
                    pos = new Vector3(0, 0, 1);
                    orientedBlock.m_AdditionEditUp = dir;
                    collider.size = new Vector3(1, collider.size.y, 2);
                    collider.center = new Vector3(collider.center.x, collider.center.y, 0.5f);
                    break;
                case 3:
                    dir.name = "down";
                    pos = new Vector3(0, 0, -1);
                    orientedBlock.m_AdditionEditDown = dir;
                    collider.size = new Vector3(1, collider.size.y, 2);
                    collider.center = new Vector3(collider.center.x, collider.center.y, -0.5f);
                    break;
                case 4:
                    dir.name = "leftup";
                    pos = new Vector3(-1, 0, 1);
                    orientedBlock.m_AdditionEditLeftUp = dir;
                    collider.size = new Vector3(2, collider.size.y, 2);
                    collider.center = new Vector3(-0.5f, collider.center.y, 0.5f);
                    break;
                case 5:
                    dir.name = "leftdown";
                    pos = new Vector3(-1, 0, -1);
                    orientedBlock.m_AdditionEditLeftDown = dir;
                    collider.size = new Vector3(2, collider.size.y, 2);
                    collider.center = new Vector3(-0.5f, collider.center.y, -0.5f);
                    break;
                case 6:
                    dir.name = "rightup";
                    pos = new Vector3(1, 0, 1);
                    orientedBlock.m_AdditionEditRightUp = dir;
                    collider.size = new Vector3(2, collider.size.y, 2);
                    collider.center = new Vector3(0.5f, collider.center.y, 0.5f);
                    break;
                case 7:
                    dir.name = "rightdown";
                    pos = new Vector3(1, 0, -1);
                    orientedBlock.m_AdditionEditRightDown = dir;
                    collider.size = new Vector3(2, collider.size.y, 2);
                    collider.center = new Vector3(0.5f, collider.center.y, -0.5f);
                    break;
                default:
                    break;
            }

            dir.transform.localPosition = pos;
        }

        // Runs after all eight copies exist, so it reaches every renderer. Renderers on "shadow"
        // objects are destroyed and not registered. All others get a per-renderer material,
        // because reading .material creates an instance, switched to the unlit alpha shader at 0.8
        // alpha.
        MeshRenderer[] meshRenderes = addition_edit.GetComponentsInChildren<MeshRenderer>();
        for (int index = 0; index < meshRenderes.Length; ++index)
        {
            // 小圆浮标
            if (meshRenderes[index].gameObject.name == "shadow")
            {
                GameObject.Destroy(meshRenderes[index].gameObject);
                continue;
            }
            meshRenderes[index].material.shader = Shader.Find("Unlit/TextureColorAlpha");
            meshRenderes[index].material.color = new Color(1.0f, 1.0f, 1.0f, 0.8f);
            orientedBlock.m_AdditionEditMeshRenderers.Add(meshRenderes[index]);
        }

        orientedBlock.m_AdditionEditRoot = addition_edit;
        // The helper root is stored before it is hidden, so SetAdditionEditActive can reach it.
        orientedBlock.SetAdditionEditActive(false);

        // Unity's plane primitive comes with a MeshCollider, which is removed here so the plane
        // keeps no collider of its own.
        GameObject edit_plane = GameObject.CreatePrimitive(PrimitiveType.Plane);
        MeshCollider mc = edit_plane.GetComponent<MeshCollider>();
        if(mc!=null)
            GameObject.Destroy(mc);
        
        edit_plane.transform.parent = block.transform;
        edit_plane.transform.localPosition = new Vector3(0, 0.1f, 0);
        // The primitive plane is 10 by 10 units, so a scale of 0.175 makes it 1.75 units across.
        // It sits 0.1 above the block, just under the helpers at 0.11.
        edit_plane.transform.localScale = new Vector3(0.175f, 0.175f, 0.175f);
        edit_plane.name = "edit_plane";
        orientedBlock.m_EditPlane = edit_plane;
        orientedBlock.InitEditPlaneShader();
        orientedBlock.SetPositionValid(true);

        orientedBlock.SetEditPlaneActive(bEditPlaneActived);
    }


    /// <summary>
    /// Returns true when a level-up entry exists and its next building ID is 0 or more. An entry of
    /// -1, or no entry, counts as not upgradable.
    /// </summary>
    bool IsUpgradableBlock(int blockID)
    {
        FenbeNex.BuildingLvUpItem blocUpItem = BuildingLvUpFactory.GetInstance().BuildingLvUpItem(blockID);
        if (blocUpItem != null && blocUpItem.mNextBuildingId >= 0)
            return true;

        return false;
    }

    /// <summary>
    /// Returns null and leaves the grid unchanged when m_BlockSet is missing or has no prefab for
    /// blockID. On success, the object's "x_y" name is the key that RemoveBlockAt, MoveBlock and
    /// GetBlock look it up by.
    /// </summary>
    public override GameObject CreateBlockAt(int x, int y, int blockID)
    {
        if (m_BlockSet != null)
        {
            Block block = null;
            if (m_BlockSet.TryGetValue(blockID, out block))
            {
                GameObject go = GameObject.Instantiate(block.gameObject) as GameObject;
                go.SetActive(true);
                go.transform.parent = this.gameObject.transform;
                go.name = x.ToString() + "_" + y.ToString();

                OrientedBlock orientedBlock = go.GetComponent<OrientedBlock>();
                // Flat index y * width + x. For example, with width 14 the cell (3, 2) maps to key
                // 31.
                m_BlockMap[y * m_mapWith + x] = orientedBlock;
                orientedBlock.Centre_Alone.SetIndex(0);
                orientedBlock.Centre_Alone.Show();
                // 随机朝向
                 go.transform.localRotation = Quaternion.Euler(new Vector3(0, IsUpgradableBlock(blockID) ? 0 : s_RandomRotation[UnityEngine.Random.Range(0, s_RandomRotation.Length)], 0));
                // Random.Range with int arguments excludes the upper bound, so the index runs from
                // 0 to 3.
                go.transform.localPosition = getTilePos(x, y);

                InitEditPlane(go, false);
                
                // 保存数据
                SaveBlockAt(x, y, blockID);

                return go;
            }
        }
        return null;
    }

    /// <summary>
    /// Out-of-range cells are ignored without any error. The ID is stored as a decimal string, and
    /// 0 marks an empty cell.
    /// </summary>
    public void SaveBlockAt(int x, int y, int blockID)
    {
        if (x >= m_mapWith || y >= m_mapHeight || x < 0 || y < 0)
        {
            return;
        }

        m_mapInfo[y][x] = blockID.ToString();
    }

    /// <summary>
    /// The object is not destroyed here. It is passed to the global remove-block event for handlers
    /// to deal with, and the grid cell is cleared whether or not an object was found.
    /// </summary>
    public void RemoveBlockAt(int x, int y)
    {
        if (x >= m_mapWith || y >= m_mapHeight || x < 0 || y < 0)
        {
            return;
        }

        string blockName = x.ToString() + "_" + y.ToString();
        Transform blockT = this.gameObject.transform.Find(blockName);
        if (blockT != null)
        {
            GlobalEventManager.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_REMOVE_ONE_BLOCK, blockT.gameObject);
        }
        
        SaveBlockAt(x, y, 0);
    }

    /// <summary>
    /// When bKeep is true, only the cell (txKeep, tyKeep) is left alone. The default -1 values
    /// match no cell.
    /// </summary>
    public void RemoveAllBlocks(bool bKeep = false, int txKeep = -1, int tyKeep = -1)
    {
        if (m_mapInfo != null)
        {
            for (int y = 0; y < m_mapHeight; ++y)
            {
                for (int x = 0; x < m_mapWith; ++x)
                {
                    if (bKeep && txKeep == x && tyKeep == y)
                        continue;
                    RemoveBlockAt(x, y);
                }
            }
        }
    }


    bool CheckRowEmpty(int rowId)
    {
        for (int index = 0; index < m_mapWith; ++index)
        {
            if (m_mapInfo[rowId][index] != "0")
                return false;
        }
        return true;
    }

    bool CheckColumnEmpty(int colId)
    {
        for (int index = 0; index < m_mapHeight; ++index)
        {
            if (m_mapInfo[index][colId] != "0")
                return false;
        }
        return true;
    }

    /// <summary>
    /// A whole-map shift is allowed only if the edge line that would fall off is empty and no
    /// occupied cell's destination lies in an uneditable zone. For example, Left needs column 0
    /// empty. Diagonal directions fall through and return false.
    /// </summary>
    public bool CheckMoveValid(eBlockMoveDir dir)
    {
        switch (dir)
        {
            case eBlockMoveDir.eBMD_Left:
                {
                    if (CheckColumnEmpty(0))
                    {
                        for (int y = 0; y < m_mapHeight; ++y)
                        {
                            for (int x = 0; x < m_mapWith; ++x)
                            {
                                if (m_mapInfo[y][x] != "0")
                                {
                                    if (CheckIntersectUneditableZones(x - 1, y))
                                        return false;
                                }
                            }
                        }

                        return true;
                    }
                }
                break;
            case eBlockMoveDir.eBMD_Right:
                {
                    if (CheckColumnEmpty(m_mapWith - 1))
                    {
                        for (int y = 0; y < m_mapHeight; ++y)
                        {
                            for (int x = 0; x < m_mapWith; ++x)
                            {
                                if (m_mapInfo[y][x] != "0")
                                {
                                    if (CheckIntersectUneditableZones(x + 1, y))
                                        return false;
                                }
                            }
                        }

                        return true;
                    }
                }
                break;
            case eBlockMoveDir.eBMD_Up:
                {
                    if (CheckRowEmpty(0))
                    {
                        for (int y = 0; y < m_mapHeight; ++y)
                        {
                            for (int x = 0; x < m_mapWith; ++x)
                            {
                                if (m_mapInfo[y][x] != "0")
                                {
                                    if (CheckIntersectUneditableZones(x, y - 1))
                                        return false;
                                }
                            }
                        }
                        
                        return true;
                    }
                }
                break;
            case eBlockMoveDir.eBMD_Down:
                {
                    if (CheckRowEmpty(m_mapHeight - 1))
                    {
                        for (int y = 0; y < m_mapHeight; ++y)
                        {
                            for (int x = 0; x < m_mapWith; ++x)
                            {
                                if (m_mapInfo[y][x] != "0")
                                {
                                    if (CheckIntersectUneditableZones(x, y + 1))
                                        return false;
                                }
                            }
                        }
                        
                        return true;
                    }
                }
                break;
        }

        return false;
    }

    // 只需要判断上下左右（含两个对角方向）是否有存在
    public bool CheckAroundValid(int tx, int ty, eBlockMoveDir dir)
    {
        switch (dir)
        {
            case eBlockMoveDir.eBMD_Left:
                return checkTilePosValid(tx + 1, ty);
            case eBlockMoveDir.eBMD_Right:
                return checkTilePosValid(tx - 1, ty);
            case eBlockMoveDir.eBMD_Up:
                return checkTilePosValid(tx, ty - 1);
            case eBlockMoveDir.eBMD_Down:
                return checkTilePosValid(tx, ty + 1);
            case eBlockMoveDir.eBMD_LeftUp:
                return checkTilePosValid(tx + 1, ty - 1);
            case eBlockMoveDir.eBMD_LeftDown:
                return checkTilePosValid(tx + 1, ty + 1);
            case eBlockMoveDir.eBMD_RightUp:
                return checkTilePosValid(tx - 1, ty - 1);
            case eBlockMoveDir.eBMD_RightDown:
                return checkTilePosValid(tx - 1, ty + 1);
            default:
                return false;
        }
    }

    /// <summary>
    /// Only the four straight directions change the target cell. MoveAllBlocks calls this only
    /// after CheckMoveValid, which rejects every other direction.
    /// </summary>
    private bool MoveBlock(int x, int y, eBlockMoveDir dir)
    {
        int nx = x;
        int ny = y;
        switch (dir)
        {
            case eBlockMoveDir.eBMD_Left:
                nx -= 1;
                break;
            case eBlockMoveDir.eBMD_Right:
                nx += 1;
                break;
            case eBlockMoveDir.eBMD_Up:
                ny -= 1;
                break;
            case eBlockMoveDir.eBMD_Down:
                ny += 1;
                break;
        }

        // 移动的方向上存在ActiveBlock需要移除
        RemoveBlockAt(nx, ny);

        // The object is looked up by its current "x_y" name, so an earlier move in the same pass
        // must already have renamed any object that was here.
        string curName = x.ToString() + "_" + y.ToString();
        string newName = nx.ToString() + "_" + ny.ToString();

        Transform blockT = this.gameObject.transform.Find(curName);
        if (blockT != null)
        {
            // 坐标基准不同，故而要与外部编辑器坐标系取反
            blockT.localPosition = new Vector3(m_mapWith - 1 -nx, 0, m_mapHeight - 1 - ny);
            blockT.gameObject.name = newName;

            // The old cell is cleared before the new one is written. The new cell's ID is read
            // from the object's OrientedBlock rather than from the grid.
            SaveBlockAt(x, y, 0);
            SaveBlockAt(nx, ny, GetBlockId(blockT.gameObject));
        }

        return true;
    }

    /// <summary>
    /// Returns 0 for a null object or one without OrientedBlock, which is the same value as an
    /// empty cell, so callers treat a missing block as empty.
    /// </summary>
    public static int GetBlockId(GameObject go)
    {
        if (go != null)
        {
            OrientedBlock orientedBlock = go.GetComponent<OrientedBlock>();
            if (orientedBlock != null)
            {
                return orientedBlock.m_blockID;
            }
        }
        return 0;
    }


    /// <summary>
    /// Each pass starts next to the edge being moved toward, so every destination is already
    /// vacated. Left runs x from 1 upward, and Right runs x from width-2 down to 0; with width 14
    /// that is 12 to 0, since column 13 was checked empty. The edge line itself is skipped.
    /// </summary>
    public bool MoveAllBlocks(eBlockMoveDir dir)
    {
        if (CheckMoveValid(dir) == false)
            return false;

        switch (dir)
        {
            case eBlockMoveDir.eBMD_Left:
                {
                    for (int y = 0; y < m_mapHeight; ++y )
                    {
                        for (int x = 1; x < m_mapWith; ++x)
                        {
                            MoveBlock(x, y, dir);
                        }
                    }
                }
                break;
            case eBlockMoveDir.eBMD_Right:
                {
                    for (int y = 0; y < m_mapHeight; ++y)
                    {
                        for (int x = m_mapWith - 2; x >= 0; --x)
                        {
                            MoveBlock(x, y, dir);
                        }
                    }
                }
                break;
            case eBlockMoveDir.eBMD_Up:
                {
                    for (int y = 1; y < m_mapHeight; ++y )
                    {
                        for (int x = 0; x < m_mapWith; ++x)
                        {
                            MoveBlock(x, y, dir);
                        }
                    }
                }
                break;
            case eBlockMoveDir.eBMD_Down:
                {
                    for (int y = m_mapHeight - 2; y >= 0; --y)
                    {
                        for (int x = 0; x < m_mapWith; ++x)
                        {
                            MoveBlock(x, y, dir);
                        }
                    }
                }
                break;
        }

        return true;
    }

    /// <summary>
    /// Unlike CreateBlockAt, the object is not parented, named, positioned or written into the
    /// grid. It starts in edit state with its edit plane visible, so the caller must place it.
    /// </summary>
    public GameObject createBlock(int blockID)
    {
        Block block = null;
        if (m_BlockSet.TryGetValue(blockID, out block))
        {
            GameObject go = GameObject.Instantiate(block.gameObject) as GameObject;
            go.SetActive(true);
            

            OrientedBlock orientedBlock = go.GetComponent<OrientedBlock>();
            orientedBlock.Centre_Alone.SetIndex(0);
            orientedBlock.Centre_Alone.Show();
            // 随机朝向
         go.transform.localRotation = Quaternion.Euler(new Vector3(0, IsUpgradableBlock(blockID) ? 0 : s_RandomRotation[UnityEngine.Random.Range(0, s_RandomRotation.Length)], 0));
         
            orientedBlock.SetEditState(true);

            InitEditPlane(go, true);

            return go;
        }
        return null;
    }

    /// <summary>
    /// Reverses getTilePos by flooring and then mirroring. With width 14, any pos.x in [3, 4) gives
    /// tx 10, and getTilePos(10) returns x 3.
    /// </summary>
    public void getTileByPos(Vector3 pos, out int tx, out int ty)
    {
        tx = m_mapWith - 1 - Mathf.FloorToInt(pos.x);
        ty = m_mapHeight - 1 - Mathf.FloorToInt(pos.z);
       
    }

    public Vector3 getTilePos(int tx, int ty, bool bSelected = false)
    {
        // A selected block is raised 0.2 above the ground plane.
        return new Vector3(m_mapWith - 1 - tx, bSelected ? 0.2f : 0, m_mapHeight - 1 - ty);
    }

	/// <summary>
	/// Uses the mode's default size rather than the loaded grid's, so it matches the instance
	/// methods only while the grid has that default size.
	/// </summary>
	public static void GetTileByPos(eMapMode mode, Vector3 pos, out int tx, out int ty)
	{
		tx = MapWith [(int)mode] - 1 - Mathf.FloorToInt (pos.x);
		ty = MapHeight [(int)mode] - 1 - Mathf.FloorToInt (pos.z);
	}

	public static Vector3 GetTilePos(eMapMode mode, int tx, int ty, bool bSelected = false)
	{
		return new Vector3 (MapWith [(int)mode] - 1 - tx, bSelected ? 0.2f : 0, MapHeight [(int)mode] - 1 - ty);
	}

    /// <summary>
    /// Returns true when any zone contains the tile.
    /// </summary>
    private bool CheckIntersectUneditableZones(int tx, int ty)
    {
        for (int index = 0; index < m_UneditableZones.Count; ++ index)
        {
            if (m_UneditableZones[index].Intersect(tx, ty))
                return true;
        }
        return false;
    }

    /// <summary>
    /// A tile is free only if it is in bounds, outside every uneditable zone and not occupied by a
    /// child block. The optional go is skipped in the scan, so a block being placed does not block
    /// its own tile. Occupancy is read from object positions, not from the grid.
    /// </summary>
    public  bool checkTilePosValid(int tx, int ty, GameObject go = null)
    {
        if (tx >= m_mapWith || ty >= m_mapHeight || tx < 0 || ty < 0)
        {
            return false;
        }

        // 游戏界面静止编辑范围
        if (CheckIntersectUneditableZones(tx, ty))
        {
            return false;
        }

        // GetComponentsInChildren skips inactive objects by default, so inactive blocks do not
        // occupy tiles. Every call walks all children, and the search loops below call this once
        // per tile they try.
        OrientedBlock[] allBlocks = this.GetComponentsInChildren<OrientedBlock>();

        int posx = 0, posy = 0;
        for (int index = 0; index < allBlocks.Length; ++index)
        {
            if (go != null && allBlocks[index].gameObject == go)
                continue;
            getTileByPos(allBlocks[index].transform.localPosition, out posx, out posy);
            if (tx == posx && ty == posy)
            {
                return false;
            }
        }
        
        return true;
    }

    /// <summary>
    /// 地图上有没有放置方块
    /// </summary>
    /// <returns></returns>
    public bool IsMapEmpty()
    {
        // Looks at active child objects, not at the grid.
        return null == this.GetComponentInChildren<OrientedBlock>();
    }


    /// <summary>
    /// Always saves to slot 0. The game rule sent with the map is chosen from m_MapMode.
    /// </summary>
    public void SaveMap()
    {
		CSMessage msg = new CSMessage ();
		msg.iCmd = (int)GAMECMD.CMD_SAVE_PLAYER_DIY_MAP;
		msg.csSavePlayerDIYMap = new CMD_SAVE_PLAYER_DIY_MAP_CS ();
		msg.csSavePlayerDIYMap.iIndex = 0;
		stPlayerDIYMap map = new stPlayerDIYMap ();
		map.strMap = TileMap.EncodeMapInfoToString (m_mapInfo);
		map.iGameRule = (int)(m_MapMode == eMapMode.eM_Origin ? RoomGameRule.enRoomGameRule_DIYChampionship : RoomGameRule.enRoomGameRule_Commander);
		msg.csSavePlayerDIYMap.stPlayerMap = map;
        
		PBNetworkWrapper.SendData (msg, false);

    }

    /// <summary>
    /// Uses the same encoding as SaveMap, without sending anything.
    /// </summary>
    public string GetCurDiyMapString()
    {
        return TileMap.EncodeMapInfoToString(m_mapInfo);
    }

    public GameObject GetBlock(int tx, int ty)
    {
        string blockName = tx.ToString() + "_" + ty.ToString();
        // Transform.Find with a plain name searches direct children only, which is where
        // CreateBlockAt parents its blocks.
        Transform blockT = this.gameObject.transform.Find(blockName);
        if (blockT != null)
        {
            return blockT.gameObject;
        }

        return null;
    }

    /// <summary>
    /// Moves a block to the tile written in its "x_y" name; for example, "3_5" goes to
    /// getTilePos(3, 5). Names without exactly two integer parts return false and leave the object
    /// where it is.
    /// </summary>
    public bool  SetBlockPosByName(GameObject go)
    {
        if (go != null)
        {
            // 坐标基准不同，故而要与外部编辑器坐标系取反
            string[] txty = go.name.Split(new char[1] { '_' });
            int tx = 0, ty = 0;
            if (txty.Count() == 2 && int.TryParse(txty[0], out tx) && int.TryParse(txty[1], out ty))
            {
                go.transform.localPosition = getTilePos(tx, ty);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns each distinct positive ID once, in row-by-row scan order. int.Parse has the same
    /// requirement on cells as in InitMap.
    /// </summary>
    public List<int> GetBlockTypes()
    {
        List<int> ret = new List<int>();
        if (m_mapInfo != null)
        {
            for (int y = 0; y < m_mapHeight; ++y)
            {
                for (int x = 0; x < m_mapWith; ++x)
                {
                    int blockId = int.Parse(m_mapInfo[y][x]);
                    if (blockId > 0 && !ret.Contains(blockId))
                    {
                        ret.Add(blockId);
                    }
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// Searches squares of growing size around the grid centre. Size 0 checks the centre alone, and
    /// each larger square scans all of its cells again, including inner ones. For 14 by 12 the
    /// centre is (7, 6) and size runs from 0 to 6. On failure tx and ty are left at the centre.
    /// </summary>
    public bool FindEmptyBlock(out int tx, out int ty)
    {
        tx = m_mapWith / 2;
        ty = m_mapHeight / 2;

        for (int size = 0; size < Math.Max(m_mapWith / 2, m_mapHeight / 2); ++size)
        {
            for (int y = ty - size; y <= ty + size; ++y)
            {
                for (int x = tx - size; x <= tx + size; ++x)
                {
                    // Cells outside the grid are rejected by the bounds test in checkTilePosValid,
                    // so the square may reach past the edges.
                    if (checkTilePosValid(x, y))
                    {
                        tx = x;
                        ty = y;
                        return true;
                    }
                }
            }
        }
        return false;

    }

    /// <summary>
    /// Looks at the four straight neighbours in s_PrePrioritySequence order. For each neighbour
    /// holding blockID, it records the direction at the same index of s_FindSequence. Because
    /// GetBlockId returns 0 for a missing block, a blockID of 0 matches every empty neighbour.
    /// </summary>
    List<eBlockMoveDir> CheckExistAround(int tx, int ty, int blockID)
    {
        List<eBlockMoveDir> ret = new List<eBlockMoveDir>();
        for (int index = 0; index < s_FindSequence.Length; ++index)
        {
            int ntx = tx;
            int nty = ty;
            switch (s_PrePrioritySequence[index])
            {
                case eBlockMoveDir.eBMD_Left:
                    ntx -= 1;
                    break;
                case eBlockMoveDir.eBMD_Right:
                    ntx += 1;
                    break;
                case eBlockMoveDir.eBMD_Up:
                    nty -= 1;
                    break;
                case eBlockMoveDir.eBMD_Down:
                    nty += 1;
                    break;
            }
            if (GetBlockId(GetBlock(ntx, nty)) == blockID)
            {
                ret.Add(s_FindSequence[index]);
            }
        }

        return ret;
    }

    public bool FindEmptyBlockAround(ref int tx, ref int ty, int blockID)
    {
        // Directions recorded for same-ID neighbours come first, and the rest of s_FindSequence is
        // appended without duplicates. For example, [Right] becomes Right, Up, Left, Down.
        List<eBlockMoveDir> existList = CheckExistAround(tx, ty, blockID);
        for (int index = 0; index < s_FindSequence.Length; ++index)
        {
            if (!existList.Contains(s_FindSequence[index]))
                existList.Add(s_FindSequence[index]);
        }

        // 寻找塔同类附近是否有可放置的地方
        for (int index = 0; index < existList.Count; ++index)
        {
            int ntx = tx;
            int nty = ty;
            switch (existList[index])
            {
                case eBlockMoveDir.eBMD_Left:
                    ntx -= 1;
                    break;
                case eBlockMoveDir.eBMD_Right:
                    ntx += 1;
                    break;
                case eBlockMoveDir.eBMD_Up:
                    nty -= 1;
                    break;
                case eBlockMoveDir.eBMD_Down:
                    nty += 1;
                    break;
            }

            // The first free neighbour one step away wins, and tx and ty are updated only on
            // success.
            if (checkTilePosValid(ntx, nty))
            {
                tx = ntx;
                ty = nty;
                return true;
            }
        }

        // 查找全盘可放置的地方
        for (int size = 1; size < Math.Max(m_mapWith, m_mapHeight); ++size)
        {
            for (int y = ty - size; y <= ty + size; ++y)
            {
                for (int x = tx - size; x <= tx + size; ++x)
                {
                    if (checkTilePosValid(x, y))
                    {
                        tx = x;
                        ty = y;
                        return true;
                    }
                }
            }
        }

        return false;
    }

}

/// <summary>
/// Plain holder for a type, a count and a lock flag. SetNum replaces the count and leaves the other
/// two fields unchanged.
/// </summary>
public class TileMapCell {

	public int m_num;
	public int m_type;
	public bool m_buildingLock;

	public TileMapCell(int type, int num, bool buildingLock = false)
	{
		m_type = type;
		m_num = num;
		m_buildingLock = buildingLock;
	}

	public void SetNum(int num)
	{
		m_num = num;
	}
}
