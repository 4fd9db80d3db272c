using UnityEngine;
using GSProto;

/// <summary>
/// One row of the battle room's player list; SetDisplay switches the row between a filled look and
/// an empty-slot look depending on BattlePlayerItem.mAdd.
/// </summary>
public class UIOnBattleInfoItem : MonoBehaviour
{
    public UILabel mBattleID;
    public UISprite mDuanwei;
    public UILabel mBattleName;
    public UILabel mBattleScore;
    public UISprite mJunxian;
    public GameObject mScoreIcon;
    public GameObject mBorderIcon;
    public GameObject mNone;

    /// <summary>
    /// Drops the serialized references when the row is destroyed, mJunxian included even though it
    /// is declared after the others.
    /// </summary>
    void OnDestroy() {
        mBattleID = null;
        mDuanwei = null;
        mBattleName = null;
        mBattleScore = null;
        mScoreIcon = null;
        mBorderIcon = null;
        mNone = null;
		mJunxian = null;
    }

    /// <summary>
    /// A filled slot shows index, name, score and one rank icon chosen by the current room rule; an
    /// empty slot shows only the index plus the mNone label.
    /// </summary>
    public void SetDisplay(BattlePlayerItem item) {
        if (item.mAdd) {
            mNone.SetActive(false);
            mScoreIcon.SetActive(true);
            mBorderIcon.SetActive(true);
            mBattleID.text = item.mIndex.ToString();
            // Filled rows use opaque white for the index; empty rows use a dimmer opaque tint, so
            // the colour alone tells the two states apart.
            mBattleID.color = new Color(1f, 1f, 1f, 1f);
            mDuanwei.gameObject.SetActive(true);

            // The rule is read from LoginManager, not from the item. Rules in this first list show
            // mDuanwei with an icon from SegmentManager; rules in the second list show mJunxian
            // with an icon from TeamSegmentManager. For a rule in neither list, mDuanwei stays
            // active from the step above with its previous sprite, and mJunxian keeps whatever
            // state it had.
            if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_1VS1 ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_OnePKOne ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Survive ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_StarFight ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
            {
                mDuanwei.gameObject.SetActive(true);
                mJunxian.gameObject.SetActive(false);
                FenbeNex.SegmentItem tSI = LMMonoSignleton<SegmentManager>.GetInstance().GetSegmentItem(item.mDuanweiID);
                // When the id has no segment entry, the sprite name is left unchanged, so the icon
                // from an earlier SetDisplay call stays visible.
                if (tSI != null)
                {
                    string tSegmentIcon = tSI.mSegmentIcon;
                    mDuanwei.spriteName = tSegmentIcon;
                }
            }
            else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team ||
				LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander ||
                LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer)
            {
                mDuanwei.gameObject.SetActive(false);
                mJunxian.gameObject.SetActive(true);
                FenbeNex.TeamSegmentItem tSI = LMMonoSignleton<TeamSegmentManager>.GetInstance().GetSegmentItem(item.mDuanweiID);
                if (tSI != null)
                {
                    string tSegmentIcon = tSI.mSegmentIcon;
                    mJunxian.spriteName = tSegmentIcon;
                }
            }
            
            mBattleName.gameObject.SetActive(true);
            mBattleName.text = item.mName;

            mBattleScore.gameObject.SetActive(true);
            mBattleScore.text = item.mScore.ToString();
        }
        else {
            mNone.SetActive(true);
            if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_OnePKOne)
            {
                // In OnePKOne only slots 1 and 2 can be joined: an item with mIndex 2 gets the
                // wait-to-join text, while mIndex 3 gets the closed text.
                if (item.mIndex <= 2)
                {
                    mNone.GetComponent<UILabel>().text = "一           " + LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INVITE_WAIT_JOIN);
                }
                else
                {
                    mNone.GetComponent<UILabel>().text = "一           " + LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INVITE_CLOSE_JOIN);
                }
            }
            else
            {
                mNone.GetComponent<UILabel>().text = "一           " + LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_INVITE_WAIT_JOIN);
            }

            mScoreIcon.SetActive(false);
            mBorderIcon.SetActive(false);

            // The index is still written for empty slots so the list keeps its numbering.
            mBattleID.text = item.mIndex.ToString();
            mBattleID.color = new Color(153f / 255f, 191f / 255f, 230f / 255f, 1f);
            mDuanwei.gameObject.SetActive(false);
            mJunxian.gameObject.SetActive(false);
            mBattleName.gameObject.SetActive(false);
            mBattleScore.gameObject.SetActive(false);
        }
    }
}


/// <summary>
/// Holds the battle-room panel as a static prefab instance parented under "UIRootCache", while this
/// singleton's own GameObject is the entry pushed to UIRootCacheManager. The static getters forward
/// to the panel's UIOnBattleV2 component.
/// </summary>
public class UIOnBattleSgl : LMMonoSignleton<UIOnBattleSgl>
{
    /// <summary>
    /// Static, so it outlives any one singleton call. Open sets it and OnDestroy clears it.
    /// </summary>
    private static GameObject mPrefaObj;
    //------------静态方法-----------------------------
    public static void PopHidden()
    {
        // The singleton is destroyed only when UIRootCacheManager reports that the pop succeeded.
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_OnBattle))
        {
            Hidden();
        }
    }
    public static void Hidden()
    {
        // If no singleton exists, nothing is destroyed.
        UIOnBattleSgl tSI = LMMonoSignleton<UIOnBattleSgl>.GetInstanceWithoutCreate();
        if(tSI != null)
        {
            GameObject.Destroy(tSI.gameObject);
        }
    }
    public static bool isMemberFull()
    {
        // Unlike the getters below, this one returns false silently when there is no panel instead
        // of logging an error.
        if(mPrefaObj == null)
        {
            return false;
        }
        return mPrefaObj.GetComponent<UIOnBattleV2>().isMemberFull();
    }
    public static int GetRoomId()
    {
        // Without a panel the caller gets a fallback value (here 0) plus an error log, so callers
        // cannot tell a fallback from a real room value.
        if(mPrefaObj == null)
        {
            Debug.LogError("不存在实例");
            return 0;
        }
        return mPrefaObj.GetComponent<UIOnBattleV2>().GetRoomId();
    }
    public static RoomGameRule GetRoomMapType()
    {
        if(mPrefaObj == null)
        {
            Debug.LogError("不存在实例");
            return RoomGameRule.enRoomGameRule_Misc;
        }
        return mPrefaObj.GetComponent<UIOnBattleV2>().GetMapType();
    }
    public static RoomType GetRoomType()
    {
        if(mPrefaObj == null)
        {
            Debug.LogError("不存在实例");
            return RoomType.RoomType_Error;
        }
        return mPrefaObj.GetComponent<UIOnBattleV2>().GetRoomType();
    }
    public static GameSecondType GetGameSecondType()
    {
        if(mPrefaObj == null)
        {
            Debug.LogError("不存在实例");
            return GameSecondType.GameSecondType_Normal;
        }
        return mPrefaObj.GetComponent<UIOnBattleV2>().GetGameSecondType();
    }

    public void Open(CMD_JOIN_ROOM_SC joinRoomSC)
    {
        // The first call loads the prefab from mPrefabPath, adds it under "UIRootCache" and pushes
        // this singleton onto the UI stack. Later calls reuse the panel and only forward the
        // response. If the root is missing, nothing opens.
        GameObject tRootObj = GameObject.Find("UIRootCache");
        if (tRootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject tResStandardUI = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(tRootObj, tResStandardUI);
                // The pushed Func carries this.gameObject, not the panel. When the stack destroys
                // that object, OnDestroy below takes the panel with it.
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_OnBattle, this.gameObject, UIPriority.Default), true, UIPriority.Default);
            }
            UIOnBattleV2 tOnBattleV2 = mPrefaObj.GetComponent<UIOnBattleV2>();
            if (tOnBattleV2 != null)
            {
                tOnBattleV2.Open(joinRoomSC);
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }
    /// <summary>
    /// Same flow as the join overload, but it forwards a create-room response.
    /// </summary>
    public void Open(CMD_CREATE_ROOM_SC res)
    {
        GameObject tRootObj = GameObject.Find("UIRootCache");
        if (tRootObj != null)
        {
            if (mPrefaObj == null)
            {
                GameObject tResStandardUI = (GameObject)Resources.Load(mPrefabPath);
                mPrefaObj = NGUITools.AddChild(tRootObj, tResStandardUI);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_OnBattle, this.gameObject, UIPriority.Default), true, UIPriority.Default);
            }
            UIOnBattleV2 tOnBattleV2 = mPrefaObj.GetComponent<UIOnBattleV2>();
            if (tOnBattleV2 != null)
            {
                tOnBattleV2.Open(res);
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }
    void OnDestroy()
    {
        // The static field is reset afterwards, so the next Open call builds a new panel.
        if(mPrefaObj != null)
        {
            GameObject.Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }
    void OnEnable()
    {
        // The panel is parented to the UI root rather than to this object. Because of that, this
        // object's active state is copied to the panel by hand, both here and in OnDisable.
        if(mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(true);
        }
    }
    void OnDisable()
    {
        if(mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Resources path of the panel prefab, read on each Open that must build a new panel.
    /// </summary>
    private static string mPrefabPath = "UI/OnBattle";
}
