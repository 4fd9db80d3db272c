/*
 * Holds the deserialized config tables in one singleton, keyed by row type. Init starts the listed
 * managers and factories one after another. LoadData reads a protobuf binary table from the export
 * asset bundle or from Resources/CsvBin. It deserializes the table into a container T, pulls its
 * mSzDataList through reflection and stores it under typeof(U). GetData<T> then hands back that
 * stored list by row type.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.IO;
using System.Reflection;
using ProtoBuf;

public class GameRes : LMMonoSignleton<GameRes>
{
    #region inner implement
    /// <summary>
    /// Values are stored as object and cast back on read, so each entry is expected to be a List of
    /// its key type.
    /// </summary>
    private Dictionary<System.Type, object> mGameResDataBase = new Dictionary<System.Type, object>();


    public static void Init()
    {
        LMMonoSignleton<GameRes>.GetInstance().Initlize();
    }


    /// <summary>
    /// Runs each singleton's Initlize in this fixed sequence; moving a line changes which ones are
    /// already set up when the next one runs.
    /// </summary>
    private void Initlize()
    {
        LMMonoSignleton<ProfileManager>.GetInstance().Initlize();
        LMMonoSignleton<UIRootCacheManager>.GetInstance().Initlize();
        LMMonoSignleton<GameTool>.GetInstance().Initlize();
        LMMonoSignleton<LocManager>.GetInstance().Initlize();
        LMMonoSignleton<NameManager>.GetInstance().Initlize();
        LMMonoSignleton<ReservedWordsManager>.GetInstance().Initlize();
        LMMonoSignleton<SegmentManager>.GetInstance().Initlize();
        LMMonoSignleton<TeamSegmentManager>.GetInstance().Initlize();
        LMMonoSignleton<UnityNotificationManager>.GetInstance().Initlize();
        LMMonoSignleton<BuffFactory>.GetInstance().Initlize();
        LMMonoSignleton<SkillFactory>.GetInstance().Initlize();
        LMMonoSignleton<ShopFactory>.GetInstance().Initlize();
        LMMonoSignleton<ItemFactory>.GetInstance().Initlize();
        LMMonoSignleton<TankFactory>.GetInstance().Initlize();
        LMMonoSignleton<WelfareFactory>.GetInstance().Initlize();
        LMMonoSignleton<SceneFactory>.GetInstance().Initlize();
        LMMonoSignleton<PlayerFactory>.GetInstance().Initlize();
        LMMonoSignleton<FightTeamFactory>.GetInstance().Initlize();
        LMMonoSignleton<SoundManager>.GetInstance().Initlize();
        LMMonoSignleton<MailFactory>.GetInstance().Initlize();
        LMMonoSignleton<ChampionshipFactory>.GetInstance().Initlize();
        LMMonoSignleton<DailyTaskFactory>.GetInstance().Initlize();
        LMMonoSignleton<RuneFactory>.GetInstance().Initlize();
        LMMonoSignleton<BuildingLvUpFactory>.GetInstance().Initlize();
    }


    /// <summary>
    /// T must have a property named mSzDataList, or GetValue is called on a null PropertyInfo.
    /// Returns false when the asset is missing or is not a TextAsset.
    /// </summary>
    public bool LoadData<T, U>(string strTableName, bool mergeSameKey = false, bool mNetworkRes = true)
    {
        UnityEngine.Object obj = null;
        if(mNetworkRes)
            obj = AssetBundleMgr.GetAssetObject(enResType.enResType_Export,strTableName);
        else
            obj = Resources.Load("CsvBin/" + strTableName);
        if (obj == null)
        {
            Debug.LogError(strTableName + " is not exist !!!");
            return false;
        }
        TextAsset text = obj as TextAsset;
        if (text != null)
        {
            byte[] temp = text.bytes;
            MemoryStream stream = new MemoryStream(temp);
            var objData = Serializer.Deserialize<T>(stream);
            PropertyInfo p = typeof(T).GetProperty("mSzDataList");
            object szDataList = p.GetValue(objData, null);

            // Merging appends to the stored list in place: a first load of 10 rows and a merged
            // second load of 5 leave 15. Without mergeSameKey, a reload replaces the stored entry.
            if (mGameResDataBase.ContainsKey(typeof(U)) && mergeSameKey == true)
            {
                List<U> list = null;
                object o = null;
                var t = szDataList as List<U>;
                if (mGameResDataBase.TryGetValue(typeof(U), out o))
                {
                    list = o as List<U>;
                    if (list != null)
                    {
                        list.AddRange(t);
                    }
                }
            }
            else
            {
                mGameResDataBase[typeof(U)] = szDataList;
            }
            return true;
        }

        Debug.LogWarning("LoadData " + strTableName + " Error !!!  Please Check FileName!!!");
        return false;
    }

    #region for csvbin


    /// <summary>
    /// Get the data set by type.
    /// </summary>
    public List<T> GetData<T>()
    {
        // Returns null when this row type was never loaded or when the stored value is not a
        // List<T>.
        if (mGameResDataBase.ContainsKey(typeof(T)))
        {
            return mGameResDataBase[typeof(T)] as List<T>;
        }
        return null;
    }


    #endregion


    #endregion
}
