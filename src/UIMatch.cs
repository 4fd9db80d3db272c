/*
 * Drives a match list screen with two tabs. SetDisplay and the tab handlers send a
 * suggested-player request to MatchesSystem and open a 3-second network tip. UpdateUI receives the
 * reply and restyles the tabs from switchType. It then lays out up to three UIMatchItem entries,
 * or shows the no-data object when the list is empty. switchType is the state shared between the
 * request side and UpdateUI, so each handler sets it before sending.
 */
using UnityEngine;

public class UIMatch : MonoBehaviour
{
    public enum SwitchType
    {
        Recommend,
        ChampionShip,
    }

    public UIMatchItem[] mMatchItemArray;

    public GameObject mMoData;

    public GameObject mMenu;

    public GameObject mFilterMode;

    public GameObject mBottom;

    public UITextureInfo mTextureInfo;

    public UIButton mRecommendBtn;

    public UILabel mRecommendDes;

    public UIButton mChampionShipBtn;

    public UILabel mChampionShipDes;

    /// <summary>
    /// Starts as Recommend, the enum's first member. UpdateUI reads it to decide which tab is shown
    /// as active.
    /// </summary>
    private SwitchType switchType;

    void OnDestroy ()
    {
        for (int i = 0; i<mMatchItemArray.Length; i++)
        {
            mMatchItemArray[i] = null;
        }
        mMatchItemArray = null;
        
        mMoData = null;
        
        mMenu = null;

        mFilterMode = null;
        
        mBottom = null;

        mTextureInfo = null;

        mRecommendBtn = null;
        mRecommendDes = null;
        mChampionShipBtn = null;
        mChampionShipDes = null;
    }

    void Start ()
    {
        mTextureInfo.SetDisplay("bj_1", false, null);
    }

    /// <summary>
    /// Requests the All suggestion list and opens the network tip. It returns silently when there
    /// is no actor or no MatchesSystem.
    /// </summary>
    public void SetDisplay()
    {
        Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if(player == null)
        {
            return;
        }

        MatchesSystem matchSystem = player.GetSubSystem<MatchesSystem>();
        if(matchSystem == null)
        {
            return;
        }

        matchSystem.SendSuggestPlayerReq(GSProto.enSuggest.enSuggest_All);

        LMMonoSignleton<UINetTipsSgl>.GetInstance().Open(3f);
    }

    public void UpdateUI(GSProto.CMD_SUGGEST_PLAYER_SC res)
    {
        // Both tabs are first reset to clickable with sprite anniu_4. The switch then disables the
        // tab matching switchType, so the current tab ends non-clickable and the other stays
        // clickable.
        mRecommendBtn.GetComponent<BoxCollider>().enabled = true;
        mRecommendBtn.GetComponent<UISprite>().spriteName = "anniu_4";
        // Each color channel is a byte value divided by 255.
        mRecommendDes.color = new Color(141 / 255.0f, 182 / 255.0f, 237 / 255.0f);

        mChampionShipBtn.GetComponent<BoxCollider>().enabled = true;
        mChampionShipBtn.GetComponent<UISprite>().spriteName = "anniu_4";
        mChampionShipDes.color = new Color(141 / 255.0f, 182 / 255.0f, 237 / 255.0f);
        switch (this.switchType)
        {
            case SwitchType.Recommend:
                mRecommendBtn.GetComponent<BoxCollider>().enabled = false;
                mRecommendBtn.GetComponent<UISprite>().spriteName = "anniu_3";
                mRecommendDes.color = new Color(49 / 255.0f, 49 / 255.0f, 49 / 255.0f);
                // The filter mode object is shown only on the Recommend tab. OnChangeEvent reads
                // it only there.
                mFilterMode.gameObject.SetActive(true);
                break;
            case SwitchType.ChampionShip:
                mChampionShipBtn.GetComponent<BoxCollider>().enabled = false;
                mChampionShipBtn.GetComponent<UISprite>().spriteName = "anniu_3";
                mChampionShipDes.color = new Color(49 / 255.0f, 49 / 255.0f, 49 / 255.0f);
                mFilterMode.gameObject.SetActive(false);
                break;
            default:
                Debug.LogError("未知类型");
                break;
        }

        System.Collections.Generic.List<GSProto.WatchSuggestPlayer> list = res.szPlayerList;
        // A null or empty list falls through to the no-data layout. mMatchItemArray must hold at
        // least three entries, and players beyond the third are not shown.
        if (list != null && list.Count > 0)
        {
            mMoData.SetActive(false);
            mMenu.SetActive(true);
            mBottom.SetActive(true);
            // One player uses slot 1 at x = 0. Two players use slots 0 and 1 at x = -160 and 160.
            // Three or more fill all three slots at -300, 0 and 300.
            if (list.Count == 1)
            {
                mMatchItemArray[0].gameObject.SetActive(false);
                mMatchItemArray[1].gameObject.SetActive(true);
                mMatchItemArray[2].gameObject.SetActive(false);

                mMatchItemArray[1].transform.localPosition = new Vector3(0, 0, 0);
                mMatchItemArray[1].SetDisplay(list[0]);
            }
            else if (list.Count == 2)
            {
                mMatchItemArray[0].gameObject.SetActive(true);
                mMatchItemArray[1].gameObject.SetActive(true);
                mMatchItemArray[2].gameObject.SetActive(false);

                mMatchItemArray[0].transform.localPosition = new Vector3(-160f, 0, 0);
                mMatchItemArray[0].SetDisplay(list[0]);

                mMatchItemArray[1].transform.localPosition = new Vector3(160, 0, 0);
                mMatchItemArray[1].SetDisplay(list[1]);
            }
            else if (list.Count >= 3)
            {
                mMatchItemArray[0].gameObject.SetActive(true);
                mMatchItemArray[1].gameObject.SetActive(true);
                mMatchItemArray[2].gameObject.SetActive(true);

				mMatchItemArray[0].transform.localPosition = new Vector3(-300, 0, 0);
                mMatchItemArray[0].SetDisplay(list[0]);

                mMatchItemArray[1].transform.localPosition = new Vector3(0, 0, 0);
                mMatchItemArray[1].SetDisplay(list[1]);

				mMatchItemArray[2].transform.localPosition = new Vector3(300, 0, 0);
                mMatchItemArray[2].SetDisplay(list[2]);
            }
        }
        else
        {
            // No results show mMoData and hide the menu and bottom bar.
            mMoData.SetActive(true);
            mMenu.SetActive(false);
            mBottom.SetActive(false);
        }
    }

    public void OnTuijianEvent()
    {
        // switchType is set before the request, so the reply's UpdateUI marks this tab.
        this.switchType = SwitchType.Recommend;

        Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();

        MatchesSystem matchSystem = player.GetSubSystem<MatchesSystem>();

        GSProto.enSuggest eSuggest = GSProto.enSuggest.enSuggest_All;
        matchSystem.SendSuggestPlayerReq(eSuggest);

        LMMonoSignleton<UINetTipsSgl>.GetInstance().Open(3f);
    }

    public void OnChampionshipEvent()
    {
        // Same flow as the Recommend tab, but asks for enSuggest_Tournament.
        this.switchType = SwitchType.ChampionShip;
        
        Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();

        MatchesSystem matchSystem = player.GetSubSystem<MatchesSystem>();

        GSProto.enSuggest eSuggest = GSProto.enSuggest.enSuggest_Tournament;
        matchSystem.SendSuggestPlayerReq(eSuggest);

        LMMonoSignleton<UINetTipsSgl>.GetInstance().Open(3f);
    }

    //依据当前选择发送新的请求code
    public void OnChangeEvent()
    {
        // Re-sends the request for the current tab. Recommend uses the kind chosen in
        // UIMatchFilterMode, while ChampionShip always asks for enSuggest_Tournament.
        switch (this.switchType)
        {
            case SwitchType.Recommend:
                {
                    Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                    if (player == null)
                    {
                        return;
                    }

                    MatchesSystem matchSystem = player.GetSubSystem<MatchesSystem>();
                    if (matchSystem == null)
                    {
                        return;
                    }

                    if (mFilterMode != null)
                    {
                        UIMatchFilterMode optMode = mFilterMode.GetComponent<UIMatchFilterMode>();
                        if (optMode != null)
                        {
                            // The request is sent only when mFilterMode exists and carries a
                            // UIMatchFilterMode.
                            GSProto.enSuggest eSuggest = optMode.GetMode();
                            matchSystem.SendSuggestPlayerReq(eSuggest);

                            LMMonoSignleton<UINetTipsSgl>.GetInstance().Open(3f);
                        }
                    }
                }
                break;
            case SwitchType.ChampionShip:
                {
                    Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();

                    MatchesSystem matchSystem = player.GetSubSystem<MatchesSystem>();

                    GSProto.enSuggest eSuggest = GSProto.enSuggest.enSuggest_Tournament;
                    matchSystem.SendSuggestPlayerReq(eSuggest);

                    LMMonoSignleton<UINetTipsSgl>.GetInstance().Open(3f);
                }
                break;
            default:
                Debug.LogError("未知类型");
                break;
        }
    }

    public void OnBackEvent()
    {
        UIMatchSgl.PopHidden();
    }
}
