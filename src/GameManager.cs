using System;
using UnityEngine;
using GSProto;

/// <summary>
/// 游戏管理
/// Holds the local player (Actor and its subsystems) and the flags that live across scenes.
/// </summary>
public class GameManager : LMMonoSignleton<GameManager>
{
    private Actor mActor = null;

    public bool mGameOver = false;                 // 战斗结束，停止操作
    public bool mAttackCache = false;              // 战斗中缓存的一次攻击
    public bool isOneMoreGame = false;             // 结算后"再来一局"
    public bool isCSAttendResultBtnClick = false;  // 锦标赛结算后回大厅
    public CMD_CHAMPIONSHIP_CLICK_ATTEND_SC mCSAttendSC = null;
    public CMD_CHAMPIONSHIP_RESULT_SC mCSResultSC = null;
    public bool mSevenTaskOpen = false;            // 七日任务本次登录已弹出
    public bool mBindAccountReminded = false;      // 本次登录已提醒绑定账号
    public int iLoadTextIndex = 0;                 // 加载界面的提示序号

    /// <summary>
    /// Called when the login is accepted: a new player entity replaces any earlier one; its data
    /// arrives later from the server replies its subsystems handle.
    /// </summary>
    public void CreateActorFromNet()
    {
        if (mActor != null)
        {
            mActor.Release();
            mActor = null;
        }
        mActor = LMMonoSignleton<EntityManager>.GetInstance().CreateEntityCommon<Actor>(new EntityCreateCtx());
    }

    public Actor GetActor()
    {
        return mActor;
    }

    /// <summary>
    /// True when the player has at least iCount of the currency.
    /// </summary>
    public bool CheckMoney(enMonetaryUnitType type, int iCount)
    {
        if (mActor == null)
        {
            return false;
        }
        switch (type)
        {
            case enMonetaryUnitType.enMonetaryUnitType_Gold:
                return mActor.GetGold() >= iCount;
            case enMonetaryUnitType.enMonetaryUnitType_GEM:
                return mActor.GetDiamond() >= iCount;
            case enMonetaryUnitType.enMonetaryUnitType_CocoaBeans:
                return mActor.GetCocoaBeans() >= iCount;
        }
        return false;
    }

    public string GetGlobalstrByKey(enGlobal key)
    {
        return LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(key);
    }

    /// <summary>
    /// Whether the guide battle of this kind was already opened on this device.
    /// </summary>
    public bool GetGuideOpen(enGuideOpen type)
    {
        return PlayerPrefs.GetInt("GuideOpen_" + (int)type, 0) == 1;
    }

    public void SetGuideOpen(enGuideOpen type)
    {
        PlayerPrefs.SetInt("GuideOpen_" + (int)type, 1);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// "n days/hours/minutes ago" for a time iSeconds in the past.
    /// </summary>
    public string GetDscTimeDes(int iSeconds)
    {
        return FormatTime(iSeconds, enLanguage.KEY_PLAYERINFO_DAYS, enLanguage.KEY_PLAYERINFO_HOURS, enLanguage.KEY_PLAYERINFO_MINUTES);
    }

    /// <summary>
    /// Last time online, iSeconds ago.
    /// </summary>
    public string GetDscTimeOnLineDes(int iSeconds)
    {
        return FormatTime(iSeconds, enLanguage.KEY_PLAYERINFO_ONLINEBYDAYS, enLanguage.KEY_PLAYERINFO_ONLINEBYHOURS, enLanguage.KEY_PLAYERINFO_ONLINEBYMINUTES);
    }

    /// <summary>
    /// A wait of iSeconds still to come.
    /// </summary>
    public string GetDscTimeAfterDes(int iSeconds)
    {
        return FormatTime(iSeconds, enLanguage.KEY_FIGHTTEAM_COLDTIMEDES1, enLanguage.KEY_FIGHTTEAM_COLDTIMEDES2, enLanguage.KEY_FIGHTTEAM_COLDTIMEDES3);
    }

    // Only the largest unit is shown, e.g. 90061 seconds gives the day text with 1.
    private string FormatTime(int iSeconds, enLanguage days, enLanguage hours, enLanguage minutes)
    {
        TimeSpan timeSpan = new TimeSpan(0, 0, Math.Max(iSeconds, 0));
        LocManager loc = LMMonoSignleton<LocManager>.GetInstance();
        if (timeSpan.Days > 0)
        {
            return string.Format(loc.GetText(days), timeSpan.Days);
        }
        if (timeSpan.Hours > 0)
        {
            return string.Format(loc.GetText(hours), timeSpan.Hours);
        }
        return string.Format(loc.GetText(minutes), timeSpan.Minutes);
    }
}
