/*
 * BattleStatus holds death, buff, live-time and max-kill values, and StatusItem holds a name.
 * UIBattleStatus keeps a sprite row, and its SetDisplay hides the panel when it is active.
 */
using UnityEngine;

public class BattleStatus
{
    //死亡记录
    public int iDeathCnt;
    public int iBuffCnt;
    public int iLiveTime;
    public bool bMaxKill;
}

public class StatusItem
{
    public string strName;
}

public class UIBattleStatus : MonoBehaviour
{
    public UISprite[] mBattleStatusList;

    void OnDestroy()
    {
        for (int i = 0; i < mBattleStatusList.Length; i++)
        {
            mBattleStatusList[i] = null;
        }
        mBattleStatusList = null;
    }

    public void SetDisplay(BattleStatus battleStatus)
    {
        if (gameObject.activeSelf) gameObject.SetActive(false);
    }
}
