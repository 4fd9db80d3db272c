/*
 * Drives a tabbed social panel. Opening it requests the first tab's list from the server, and the
 * reply arrives through a global refresh event that updates the tab counts and shows the matching
 * details panel. Tab clicks from the tab bar send a new request for that tab, so every panel
 * change runs request, then event, then display. Handlers are removed before being added, so
 * repeated opens do not stack them.
 */
using UnityEngine;
using System.Collections.Generic;

public class WildSocial2Script : MonoBehaviour {

    public WildSocialTapScript mWildSocialTapScript;

    /// <summary>
    /// Indexed by reply type: slot 0 for type 1, slot 1 for type 2 and slot 2 for type 4.
    /// </summary>
    public WildSocialTapDetailsScript[] mWildSocialTapDetailsScriptArray;

    public void SetDisplay()
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FANSREFRESH, HandleFansRefreshEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FANSREFRESH, HandleFansRefreshEvent);   

        mWildSocialTapScript.onTapEvent -= HandleTapEvent;
        mWildSocialTapScript.onTapEvent += HandleTapEvent;

        SendReq(1);
    }

    void OnDestroy()
    {
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_FANSREFRESH, HandleFansRefreshEvent);
        }

        mWildSocialTapScript = null;

        for (int i = 0; i < mWildSocialTapDetailsScriptArray.Length; i++)
        {
            mWildSocialTapDetailsScriptArray[i] = null;
        }
        mWildSocialTapDetailsScriptArray = null;
    }
    
    /// <summary>
    /// Maps the tab index to a query type, 1 to 1, 2 to 2 and 3 to 4, and always asks for page 0.
    /// </summary>
    private void SendReq(int iIndex)
    {
        GSProto.CSMessage _CSMessage = new GSProto.CSMessage();
        _CSMessage.iCmd = 10071;

        _CSMessage.csQueryFollow = new GSProto.CMD_QUERY_FOLLOW_CS();
        switch (iIndex)
        {
            case 1:
                _CSMessage.csQueryFollow.iType = 1;
                break;
            case 2:
                _CSMessage.csQueryFollow.iType = 2;
                break;
            case 3:
                _CSMessage.csQueryFollow.iType = 4;
                break;
        }
        

        _CSMessage.csQueryFollow.iPage = 0;

        PBNetworkWrapper.SendData(_CSMessage, false);

        if (UILogin.GetInstanceWithoutCreate() != null)
        {
            UILogin.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Builds one count entry for each navigation unit whose type is 1, 2 or 4, in the order the
    /// units arrive, and drops other types. For units of types 4 then 1 the result is two entries,
    /// 4 first. The sorted list only serves as a membership test, so the sort does not change this
    /// order.
    /// </summary>
    void SetTabCount(List<GSProto.NavUnit> szNavList)
    {
        List<int> typeList = new List<int>();
        for (int i = 0; i < szNavList.Count;i++)
        {
            if(szNavList[i].iType == 1 || szNavList[i].iType == 2 || szNavList[i].iType == 4)
            typeList.Add(szNavList[i].iType);
        }

        typeList.Sort();

        List<TapItemData> tapItemData = new List<TapItemData>();

        for (int i = 0; i < szNavList.Count; i++)
        {
            for (int j = 0; j < typeList.Count; j++)
            {
                if (typeList[j] == szNavList[i].iType)
                {
                    TapItemData tmpTapItemData = new TapItemData();
                    tmpTapItemData.mTitleCnt = szNavList[i].iNum.ToString();
                    tapItemData.Add(tmpTapItemData);
                    break;
                }
            }
        }

        if (mWildSocialTapScript != null)
        {
            mWildSocialTapScript.SetDisplay(tapItemData);
        }
    }

    void HandleFansRefreshEvent(int iEventID, System.Object args)
    {
        EventArgs_Social _EventArgs_ActivitySocial = (EventArgs_Social)args;

        GSProto.CMD_QUERY_FOLLOW_SC _GSProto = _EventArgs_ActivitySocial.mQueryFollowRes;
        if (_GSProto != null)
        {
            List<GSProto.NavUnit> _szNavList = _GSProto.szNavList;
            
            SetTabCount(_szNavList);

            // Every details panel is hidden first, and the chosen panel's own SetDisplay is relied
            // on to show it again. A reply of any other type leaves all of them hidden.
            for (int i = 0; i < mWildSocialTapDetailsScriptArray.Length;i++)
            {
                mWildSocialTapDetailsScriptArray[i].gameObject.SetActive(false);
            }

            switch (_GSProto.iType)
            {
                case 1:
                    mWildSocialTapDetailsScriptArray[0].SetDisplay(_GSProto);
                    break;
                case 2:
                    mWildSocialTapDetailsScriptArray[1].SetDisplay(_GSProto);
                    break;
                case 4:
                    mWildSocialTapDetailsScriptArray[2].SetDisplay(_GSProto);
                    break;
            }
        }
    }

    public void HandleTapEvent(int iIndex)
    {
        SendReq(iIndex);
    }
}
