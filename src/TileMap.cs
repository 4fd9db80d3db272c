/*
 * Builds a grid of block objects from a table of block IDs, then changes each block's shown state
 * when brick notifications arrive or when a static list of broken tiles is handed over. Start
 * first fills m_BlockSet with prefabs. It then fills m_mapInfo from a CSV asset in the maps
 * bundle, or from the static m_strDIYMap string. Finally it calls CreateBlockAt for each positive
 * ID. Each placed block is stored in m_BlockMap under the key y*m_mapWith+x, and setBlockState
 * uses that key to find it again. Static helpers convert the table to and from a comma- and
 * newline-separated string.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Mono.Csv;
using GSProto;



public class TileMap : MonoBehaviour {
	
	public static string blockPath = "Tidy Tile Mapper/Blocks";
	public static string mapPath = "Tidy Tile Mapper/Maps";
    //新的地图资源ab名称
    public static string blocksAB = "blocks";
    public static string mapsAB = "maps";
	public string m_mapInfoFile;
	
	public int m_mapWith;
	public int m_mapHeight;
	public Dictionary<int,OrientedBlock> m_BlockMap;
    /// <summary>
    /// Filled from outside this class and drained on the next Update, which marks each listed tile
    /// broken without effects and then nulls the list.
    /// </summary>
    public static List<stTilePos> m_CachedBrokenTilePosList;
    /// <summary>
    /// When non-empty at Start, the map is built from this string instead of the asset; Start
    /// resets it to null so a later TileMap falls back to the asset.
    /// </summary>
    public static string m_strDIYMap = null;
    /// <summary>
    /// Rows of block ID strings: the row index becomes y and the column index becomes x in
    /// CreateBlockAt.
    /// </summary>
    public List<List<string>> m_mapInfo;
    /// <summary>
    /// Lets InitBlockSet build the prefab dictionary only once per instance.
    /// </summary>
    private bool m_bBlockSetInited = false;
    public Dictionary<int,Block> m_BlockSet;

    void Awake()
    {
    }

    /// <summary>
    /// Places the same cells as InitMap but one row per frame, starting from the last used row and
    /// moving up; for a 4-row table the height is 3, so it places rows 2, 1, then 0.
    /// </summary>
    public IEnumerator InitMapAsync()
    {
        // Only Count-1 rows are placed, so the table's final row never becomes blocks.
        m_mapHeight = m_mapInfo.Count-1;
        m_mapWith = m_mapInfo[0].Count;

        for (int i = m_mapHeight - 1; i >= 0; i--)
        {
            for (int j = 0; j < m_mapWith; j++)
            {
                int nBlockID = int.Parse(m_mapInfo[i][j]);
                if (nBlockID > 0)
                {
                    CreateBlockAt(j, i, nBlockID);
                }
            }

            yield return null;
        }
    }
	/// <summary>
	/// Order matters: the prefab set and m_BlockMap must exist before any CreateBlockAt call writes
	/// into them.
	/// </summary>
	void Start () 
    {
		
		m_BlockMap = new Dictionary<int, OrientedBlock>();
        InitBlockSet();
        if (m_strDIYMap == null || m_strDIYMap == string.Empty)
        {
            InitMapInfo(m_mapInfoFile);
            // Without a TileMapEditorManager instance the map is built at once; otherwise it is
            // spread over frames by the coroutine.
            if (LMMonoSignleton<TileMapEditorManager>.GetInstanceWithoutCreate() == null)
            {
                InitMap(null);
            }
            else
            {
                StartCoroutine(InitMapAsync());
            }
        }
        else 
        {
            InitDiyMapInfo(m_strDIYMap);
            InitDiyMap();
            GameObject goEditor = GameObject.Find("Editor");
            if (goEditor != null)
            {
                GameObject.DestroyObject(goEditor);
            }
        }
        m_strDIYMap = null;

        // Removing first keeps the handler from being registered twice; delegates built from the
        // same method on the same instance compare equal.
        PBNetworkWrapper.mRecvEvent -= new PBNetworkWrapper.OnRecvPackage(onReceiveNotifyBrickState);
        PBNetworkWrapper.mRecvEvent += new PBNetworkWrapper.OnRecvPackage(onReceiveNotifyBrickState);
    }
    
	public void OnDestroy()
	{
        // The static event would otherwise keep calling this destroyed instance.
        PBNetworkWrapper.mRecvEvent -= new PBNetworkWrapper.OnRecvPackage(onReceiveNotifyBrickState);


		if(m_mapInfo != null)
		{
			for (int i = 0; i < m_mapInfo.Count; i++) 
			{
				m_mapInfo[i].Clear ();
				m_mapInfo [i] = null;
			}
			m_mapInfo.Clear ();
		}
		m_mapInfo = null;
        m_BlockMap = null;
        m_BlockSet = null;
	}
    private void InitDiyMapInfo(string strMapInfo)
    {
        m_mapInfo = DecodeStringToMapInfo(strMapInfo);
    }

    private void InitMapInfo( string filePath)
    {
        AssetBundle mapInfoAssetBundle = AssetBundleMgr.getAssetBundle(mapsAB);

        // The asset is looked up by m_mapInfoFile; its text is turned back into UTF-8 bytes so
        // CsvFileReader can read it through a StreamReader.
        object csvFile = mapInfoAssetBundle.LoadAsset(m_mapInfoFile);
        string strStreamAssetsFile = csvFile.ToString();
        byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(strStreamAssetsFile);
        //byte转stream
        MemoryStream stream = new MemoryStream(byteArray);
        StreamReader sr = new StreamReader(stream,Encoding.UTF8);
        CsvFileReader reader = new CsvFileReader(sr, EmptyLineBehavior.NoColumns);
        
        List<List<string>> listInfo = new List<List<string>>();        
        reader.ReadAll(listInfo);

        m_mapInfo = listInfo;
    }

	/// <summary>
	/// Parses each cell with int.Parse, which throws on a non-numeric cell; IDs of zero or below
	/// leave the cell empty.
	/// </summary>
	public virtual void InitMap(stUpgradeItem upgradeItem = null)
	{
		m_mapHeight = m_mapInfo.Count-1;
        m_mapWith = m_mapInfo[0].Count;

        for (int i = 0; i < m_mapHeight; i++)
        {
            for (int j = 0; j < m_mapWith; j++)
            {
                int nBlockID = int.Parse(m_mapInfo[i][j]);
                if (nBlockID > 0)
                {
                    CreateBlockAt(j, i, nBlockID);                  
                }
            }
        }
    }

    /// <summary>
    /// Unlike InitMap, every row is used, and each cell is trimmed before conversion, so spaces or
    /// a trailing '\r' from the string do not break parsing.
    /// </summary>
    public virtual void InitDiyMap()
    {
        m_mapHeight = m_mapInfo.Count;
        m_mapWith = m_mapInfo[0].Count;

        for (int i = 0; i < m_mapHeight; i++)
        {
            for (int j = 0; j < m_mapWith; j++)
            {
                string strBlockID = m_mapInfo[i][j];
                strBlockID = strBlockID.Trim();
                int nBlockID = System.Convert.ToInt32(strBlockID);
                if (nBlockID > 0)
                {
                    CreateBlockAt(j, i, nBlockID);
                }
            }
        }
    }
  
	 /// <summary>
	 /// Returns null when the set is missing or the ID is unknown. m_mapWith and m_mapHeight must
	 /// already be set, because both the key and the position depend on them.
	 /// </summary>
	 public virtual GameObject CreateBlockAt(int x, int y,int blockID)
    {
        if (m_BlockSet != null)
        {
            Block bb = null;
            if (m_BlockSet.TryGetValue(blockID, out bb))
            {
                GameObject blockInstance = Instantiate(bb.gameObject) as GameObject;
                blockInstance.SetActive(true);
                blockInstance.transform.parent = gameObject.transform;

                // Names the instance by its grid cell, for example "3_2".
                blockInstance.name = x.ToString()+"_"+y.ToString();

                

                OrientedBlock ob = blockInstance.GetComponent<OrientedBlock>();

                // Key example: with width 10, cell x=3, y=2 maps to 23.
                m_BlockMap[y*m_mapWith+x] = ob;
                ob.Centre_Alone.SetIndex(0);
                ob.Centre_Alone.Show();
                blockInstance.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));

                // Mirrors both axes; with width 10 and height 5, cell (0,0) sits at local (9, 0,
                // 4).
                blockInstance.transform.localPosition = new UnityEngine.Vector3(
                    m_mapWith - 1 - x,
                    0, m_mapHeight - 1 - y);
                // Blocks carrying a refresh point, player start or tower are not kept: their map
                // entry is removed and the instance destroyed immediately.
                if (blockInstance.GetComponentInChildren<SceneRefreshPoint>() != null
                        || blockInstance.GetComponentInChildren<ScenePlayerStart>() != null
                        || blockInstance.GetComponentInChildren<SceneTower>() != null)
                {
                    m_BlockMap.Remove(y*m_mapWith+x);
                    DestroyImmediate(blockInstance);
                    return null;
                }
                else
                {
                    return blockInstance;
                }
            }
        }

        return null;        
   }

    /// <summary>
    /// Prefabs are keyed by m_blockID, so a later prefab with the same ID replaces an earlier one.
    /// If the bundle is missing the set stays empty, but the flag is still set.
    /// </summary>
    public void InitBlockSet()
    {
        if (!m_bBlockSetInited)
        {
            m_BlockSet = new Dictionary<int, Block>();
            AssetBundle BlocksAssetBundle = AssetBundleMgr.getAssetBundle(blocksAB);
            if (BlocksAssetBundle)
            {
                Object[] blockPrefabs = BlocksAssetBundle.LoadAllAssets();

                for (int i = 0; i < blockPrefabs.Length; i++)
                {
                    GameObject blockObj = blockPrefabs[i] as GameObject;
                    if(blockObj != null)
                    {
                        OrientedBlock ob = blockObj.GetComponent<OrientedBlock>();
                        if(ob != null)
                        {
                            m_BlockSet[ob.m_blockID] = ob;
                        }
                    }           
                }
            }
            m_bBlockSetInited = true;
        }

    }

    /// <summary>
    /// Does nothing when no block is stored at the cell. The recover state plays the appear effect;
    /// every other state plays the disappear effect.
    /// </summary>
    public void setBlockState(int x, int y, eBlockStateIndex state, bool bPlayEffect = true)
    {
        OrientedBlock ob = null;
        if (m_BlockMap.TryGetValue(y * m_mapWith + x, out ob))
        {
            ob.Centre_Alone.SetIndex((int)state);
            ob.Centre_Alone.Show();

            if (bPlayEffect)
            {
                SceneBase sb = ob.gameObject.GetComponentInChildren<SceneBase>();
                if (sb != null)
                {
                    SceneFactory sf = LMMonoSignleton<SceneFactory>.GetInstanceWithoutCreate();
                    if (sf != null)
                    {
                        if (state == eBlockStateIndex.eBSI_Recover)
                        {
                            //background effect
                            sf.PlaySceneElementAppearEffect(sb.mType, ob.gameObject.transform.position);
                        }
                        else
                        {
                            //background effect
                            sf.PlaySceneElementDisAppearEffect(sb.mType, ob.gameObject.transform.position);
                        }
                    }
                }
                
            }
        }
    }


    public void onReceiveNotifyBrickState(SCMessage msg)
    {
        if (msg.iCmd == (int)GAMECMD.CMD_NOTIFY_BRICK_STATE)
        {
            bool bCreateOrDestroy = msg.scNotifyBrickState.iDestroyOrCreate;
            // 遍历
            for (int i = 0; i < msg.scNotifyBrickState.tilePosList.Count; i++ )
            {
                int x = msg.scNotifyBrickState.tilePosList[i].x;
                int y = msg.scNotifyBrickState.tilePosList[i].y;

                // A true flag maps to the broken state and false to the recover state.
                setBlockState(x, y, bCreateOrDestroy ? eBlockStateIndex.eBSI_Broken : eBlockStateIndex.eBSI_Recover);
            }
        }
        
    }

    private void DealCachedBrokenTiles()
    {
        if (m_CachedBrokenTilePosList != null)
        {
            for (int i = 0; i < m_CachedBrokenTilePosList.Count; i++)
            {
                int x = m_CachedBrokenTilePosList[i].x;
                int y = m_CachedBrokenTilePosList[i].y;
                setBlockState(x, y, eBlockStateIndex.eBSI_Broken, false);
            }
            m_CachedBrokenTilePosList.Clear();
            m_CachedBrokenTilePosList = null;
        }
    }

    public void Update()
    {
        DealCachedBrokenTiles();
    }
    /// <summary>
    /// Appends the separator after every item and then drops the last character, so ["1","2"]
    /// becomes "1,2"; an empty list gives "".
    /// </summary>
    public static string ListToString(List<string> list, char separator)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < list.Count; i++)
        {
            sb.Append(list[i]).Append(separator);
        }

        string str = sb.ToString();
        if (str.Length == 0)
        {
            return str;
        }
        return str.Substring(0, str.Length - 1);
    }

    /// <summary>
    /// Trailing separators are trimmed before splitting, so "1,2," gives ["1","2"]; an empty string
    /// gives one empty element.
    /// </summary>
    public static List<string> StringToList(string str, char separator)
    {
        List<string> list = new List<string>();
        string[] arrstr = str.TrimEnd(separator).Split(separator);
        for (int i = 0; i < arrstr.Length; i++)
        {
            list.Add(arrstr[i]);
        }
        return list;
    }

    /// <summary>
    /// Joins cells with commas and rows with '\n'; a null table gives an empty string.
    /// </summary>
    public static string EncodeMapInfoToString(List<List<string>> mapInfo)
    {
        if (mapInfo == null)
        {
            return string.Empty;
        }

        List<string> lineListStr = new List<string>();
        foreach (List<string> lineListitem in mapInfo)
        {
            lineListStr.Add(ListToString(lineListitem, ','));
        }
        return ListToString(lineListStr, '\n');
    }

    /// <summary>
    /// Inverse of EncodeMapInfoToString: "1,0\n0,2" decodes to [["1","0"],["0","2"]], and trailing
    /// newlines are dropped by StringToList.
    /// </summary>
    public static List<List<string>> DecodeStringToMapInfo(string strMapInfo)
    {
        List<List<string>> mapInfo = new List<List<string>>();

        List<string> lineListStr = StringToList(strMapInfo, '\n');
        foreach (string lineStr in lineListStr)
        {
            List<string> lineList = StringToList(lineStr, ',');
            mapInfo.Add(lineList);
        }
        return mapInfo;
    }
}
