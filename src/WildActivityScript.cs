/*
 * Shows a panel of ranking activities fetched from the server. Open hides the root, subscribes to
 * three global events and asks the player's PlayerSystem for rank data. The reply event stores the
 * command in mData, fills the slots through SetDisplay and only then reveals the root. A language
 * change repeats the request so texts are rebuilt, and a rank refresh rewrites the help label.
 * Clicks read mData to open the detail view, and OnDestroy drops the subscriptions.
 */
using UnityEngine;
using System.Collections.Generic;
using GSProto;
using FenbeNex;

public class WildActivityScript : MonoBehaviour
{
    public UILabel[] mLabelActivity;
    public UISprite[] mTextureInfoIcon;
    public UITextureInfo[] mTextureInfoHeroIcon;
    public UITextureInfo[] mTextureQuality;
    public UILabel[] mLabelName;

    public GameObject mRoot;
    public UILabel mLabelHelp;

    public enType_HomeTap mEnTypes = enType_HomeTap.enType_HomeTap_Battle;

    /// <summary>
    /// Last server reply, null until the first query event arrives, so SetDisplay does nothing
    /// before then.
    /// </summary>
    CMD_QUERY_RANKNUMBERICAL_SC mData;

    public void Open() {
        // Kept hidden until HandleQueryRankNumberIcalEvent has data, so empty slots aren't shown.
        mRoot.SetActive(false);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_QUERY_RANKNUMBERICAL, HandleQueryRankNumberIcalEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_LANGUAGE_CONFIG_CHANGE, OnLanguageConfigChange);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_RANKUPDATE, HandleRankRefreshEvent);
        // With no actor or no PlayerSystem, no request is sent and the panel stays hidden.
        Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (player != null) {
            PlayerSystem sys = player.GetSubSystem<PlayerSystem>();
            if (sys != null) {
                sys.SendQueryRankNumbericalRequest();
            }
        }
    }
    /// <summary>
    /// Splits the entries into card-number ranks and all others, keeping server order within each.
    /// Other entries fill the activity label and icon slots, looked up by their rank type. Card
    /// entries fill hero slots, looked up by hero ID in both the event and tank tables. Loops stop
    /// at the shorter of list and slot array, so with three other entries and two icon slots the
    /// third is dropped. Slots whose lookup fails keep their previous content.
    /// </summary>
    public void SetDisplay() {
        if (mData != null) {
            List<curRankNumbericalInfo> lst = new List<curRankNumbericalInfo>();
            List<curRankNumbericalInfo> lst1 = new List<curRankNumbericalInfo>();
            for (int i = 0; i < mData.lstRankType.Count; i++) {
                if (mData.lstRankType[i].iRankType == (int)GSProto.RankType.RankType_Card_Number) {
                    lst1.Add(mData.lstRankType[i]);
                }
                else {
                    lst.Add(mData.lstRankType[i]);
                }
            }
            for (int i = 0; i < lst.Count && i < mTextureInfoIcon.Length; i++) {
                Model_EventItem modelEventItem = LMMonoSignleton<PlayerFactory>.GetInstance().GetModelEventItemByID(lst[i].iRankType);
                if (modelEventItem != null) {
                    mLabelActivity[i].text = LMMonoSignleton<LocManager>.GetInstance().GetText(modelEventItem.mName);
                    mTextureInfoIcon[i].spriteName = modelEventItem.mActivityIcon;
                }
            }
            for (int i = 0; i < lst1.Count && i < mTextureInfoHeroIcon.Length; i++) {
                Model_EventItem m = LMMonoSignleton<PlayerFactory>.GetInstance().GetModelEventItemByID(lst1[i].iHeroID);
                if (m != null) {
                    mTextureInfoHeroIcon[i].SetDisplay(m.mActivityIcon);
                    TankItem t = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(lst1[i].iHeroID);
                    if (t != null) {
                        mTextureQuality[i].SetDisplay(LMMonoSignleton<GameTool>.GetInstance().GetCardQualityIcon((WildRoleDetailScript.enTypeHeroCardQuality)t.mQuilty, CardTag_Type.CardTag_Type_Tank));
                        // The event name text is the format string, and the tank's localized name
                        // fills its placeholder.
                        string name = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(m.mName), LMMonoSignleton<LocManager>.GetInstance().GetText(t.mNameLocID));
                        mLabelName[i].text = name;
                    }
                }
            }
        }
    }
    public void OnActivityClick(GameObject obj) {
        if (obj != null) {
            // The clicked object's name must be a number and indexes the unsplit server list, so a
            // name of "2" opens the third entry; a non-numeric name makes int.Parse throw.
            int index = int.Parse(obj.name);
            curRankNumbericalInfo info = mData.lstRankType[index];
            // Card-number entries open the detail view by hero ID; others pass their rank type as
            // the ID.
            if (info.iRankType == (int)GSProto.RankType.RankType_Card_Number) {
                LMMonoSignleton<WildRankNumBerIcalSgl>.GetInstance().Open(info.iHeroID, (GSProto.RankType)info.iRankType);
            }
            else {
                LMMonoSignleton<WildRankNumBerIcalSgl>.GetInstance().Open(info.iRankType, (GSProto.RankType)info.iRankType);
            }

        }
    }
    void HandleQueryRankNumberIcalEvent(int iEventID, object args) {
        EventArgs_Query_RankNumberIcal_Rewaed data = (EventArgs_Query_RankNumberIcal_Rewaed)args;

        mData = data.data;
        SetDisplay();
        mRoot.SetActive(true);
    }
    void HandleRankRefreshEvent(int iEventID, object args) {
        Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (player != null) {
            PlayerSystem sys = player.GetSubSystem<PlayerSystem>();
            if (sys != null) {
                // Fills the localized help template with the remaining period hours from the
                // PlayerSystem's rank list, formatted by GetDscTimeByHour.
                mLabelHelp.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ACTIVITY_HELP), LMMonoSignleton<GameTool>.GetInstance().GetDscTimeByHour(sys.mRankListData.iRankStatPeriodRemainHours));
            }
        }
    }
    protected void OnLanguageConfigChange(int iEventID, object args) {
        Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (player != null) {
            PlayerSystem sys = player.GetSubSystem<PlayerSystem>();
            // Re-requesting makes the reply event repaint every text in the new language.
            if (sys != null) {
                sys.SendQueryRankNumbericalRequest();
            }
        }
    }
    public void HiddenClick() {
        WildActivitySgl.PopHidden();
    }
    void OnDestroy() {
        // GetInstanceWithoutCreate avoids creating a new event manager during teardown; if it is
        // already gone there is nothing to unsubscribe.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null) {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_QUERY_RANKNUMBERICAL, HandleQueryRankNumberIcalEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_RANKUPDATE, HandleRankRefreshEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_LANGUAGE_CONFIG_CHANGE, OnLanguageConfigChange);
        }
        for (int i = 0; i < mLabelActivity.Length; i++) {
            mLabelActivity[i] = null;
        }
        mLabelActivity = null;
        for (int i = 0; i < mTextureInfoIcon.Length; i++) {
            mTextureInfoIcon[i] = null;
        }
        mTextureInfoIcon = null;
        for (int i = 0; i < mTextureQuality.Length; i++) {
            mTextureQuality[i] = null;
        }
        mTextureQuality = null;
        for (int i = 0; i < mTextureInfoHeroIcon.Length; i++) {
            mTextureInfoHeroIcon[i] = null;
        }
        mTextureInfoHeroIcon = null;
        mData = null;
        mRoot = null;
        mLabelHelp = null;
    }
}
