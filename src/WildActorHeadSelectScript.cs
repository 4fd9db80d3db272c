/*
 * Fills a fixed set of head portrait slots from PlayerFactory's list and handles clicks on them. A
 * click sends CMD_CHG_PLAYERINFO with the chosen head ID plus the actor's current name, age and
 * sex. It then raises EVENT_HEADITEM_SELECT locally without waiting for a reply.
 */
using System;
using System.Collections.Generic;
using GSProto;
using FenbeNex;
using UnityEngine;

public class WildActorHeadSelectScript : MonoBehaviour
{
    public WildActorHeadSelectItemScript[] mWildActorHeadSelectItemArray;

    public void SetDisplay()
    {
        List<HeadPortraitItem> icons = LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitList();
        for (int i = 0; i < mWildActorHeadSelectItemArray.Length; i++)
        {
            // Slots past the end of the list are hidden and unhooked. With 8 slots and 5 icons,
            // slots 0 to 4 show and slots 5 to 7 hide, and icons beyond the slot count are never
            // shown.
            if (i < icons.Count)
            {
                mWildActorHeadSelectItemArray[i].gameObject.SetActive(true);
                // Assigning rather than adding replaces any earlier handler, so calling SetDisplay
                // again does not attach AddOnClick twice.
                UIEventListener.Get(mWildActorHeadSelectItemArray[i].gameObject).onClick = AddOnClick;
                mWildActorHeadSelectItemArray[i].SetDisplay(icons[i]);
            }
            else
            {
                UIEventListener.Get(mWildActorHeadSelectItemArray[i].gameObject).onClick -= AddOnClick;
                mWildActorHeadSelectItemArray[i].gameObject.SetActive(false);
            }
        }
    }

    void OnDestroy()
    {
        for (int i = 0; i < mWildActorHeadSelectItemArray.Length; i++)
        {
            UIEventListener.Get(mWildActorHeadSelectItemArray[i].gameObject).onClick -= AddOnClick;
            mWildActorHeadSelectItemArray[i] = null;
        }
        mWildActorHeadSelectItemArray = null;
    }

    public void HandleCloseEvent()
    {
        WildActorHeadSelectSgl.PopHidden();
    }

    /// <summary>
    /// Only objects carrying WildActorHeadSelectItemScript react, and their mID is whatever
    /// SetDisplay last stored.
    /// </summary>
    public void AddOnClick(GameObject obj)
    {
        WildActorHeadSelectItemScript script = obj.GetComponent<WildActorHeadSelectItemScript>();
        if (script != null)
        {
            int id = script.mID;

            //发送到服务器
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor == null)
            {
                Debug.LogError("Actor is null ！！！");
                return;
            }

            GSProto.CSMessage csMessage = new GSProto.CSMessage();
            csMessage.iCmd = (int)GAMECMD.CMD_CHG_PLAYERINFO;
            csMessage.csChgPlayerInfo = new CMD_CHG_PLAYERINFO_CS();
            csMessage.csChgPlayerInfo.iHeadId = id;
            csMessage.csChgPlayerInfo.strName = actor.GetPlayInfoData().mName;
            csMessage.csChgPlayerInfo.iAge = actor.GetPlayInfoData().mAge;
            // The sex flag is sent as 1 for true and 0 for false, and the signature goes out
            // empty.
            csMessage.csChgPlayerInfo.iSex = actor.GetPlayInfoData().mSex ? 1 : 0;
            csMessage.csChgPlayerInfo.strSignature = string.Empty;
            PBNetworkWrapper.SendData(csMessage, false);

            EventArgs_PlayerHeadSelect eventArg = new EventArgs_PlayerHeadSelect();
            eventArg.iHeadIconID = id;

            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_HEADITEM_SELECT, eventArg);
        }
    }
}
