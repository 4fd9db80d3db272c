/*
 * Drives the zone picker on the login screen: a header item shows the current zone and toggles a
 * drop list whose entries come from LoginManager's zone list. Open wires the click handlers and
 * restores the zone saved in PlayerPrefs. Update then refreshes the drop list entries on a frame
 * cycle. Picking an entry saves its id and raises a global zone change event. Start fills the
 * login button labels and picks which login buttons show for the build target, and OnDestroy
 * detaches the handlers that Init attaches.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GSProto;

public class LMZoneList : MonoBehaviour
{
    public GameObject mDropList;
    /// <summary>
    /// Header item; its clicks toggle the drop list, and GetSelectedZone reads its data.
    /// </summary>
    public LMZoneItem mCurZone;
    /// <summary>
    /// Drop list entries, one per slot; SetDisplay hides the slots past the end of LoginManager's
    /// zone list.
    /// </summary>
    public LMZoneItem[] mZones;
    private List<LMHostTester> mHostTesters = new List<LMHostTester>();
    public UILabel mLabelAccount;
    public UILabel mLabelSocialSSO;
    public UILabel mLabelGuest;
    public GameObject[] mLoginBtns;
    /// <summary>
    /// Removes the handlers Init added, so destroyed items no longer call back into this object,
    /// then drops the references.
    /// </summary>
    void OnDestroy()
    {
        mDropList = null;
        if (mCurZone != null)
        {
            mCurZone.onClickEvent -= OnZoneClicked;
            mCurZone = null;
        }
        if (mZones != null) 
        {
            for (int i = 0; i < mZones.Length;++i) 
            {
                if (mZones[i] != null)
                {
                    mZones[i].onClickEvent -= OnZoneChanged;
                    mZones[i] = null;
                }
            }
            mZones = null;
        }
        mLabelAccount = null; mLabelSocialSSO = null;
        mLabelGuest = null;
        for (int i = 0; i < mLoginBtns.Length; i++)
        {
            mLoginBtns[i] = null;
            
        }
        mLoginBtns = null;
        mHostTesters.Clear();
        mHostTesters = null;
    }

    void Start()
    {
        mLabelGuest.text = (LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_LOGIN_GUEST));
        mLabelSocialSSO.text = (LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_LOGIN_FACEBOOK));
        if(BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_google)
            mLabelAccount.text = (LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_LOGIN_GOOGLE));
        else {
            mLabelAccount.text = (LMMonoSignleton<PreRunManager>.GetInstance().GetText(enLanguage.KEY_LOGIN_GOOGLE));
        }
        // The banshu target keeps only the first login button and moves it to x = 0, keeping its y
        // and z.
        if (BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_banshu)
        {
            mLoginBtns[0].SetActive(true);
            mLoginBtns[1].SetActive(false);
            mLoginBtns[2].SetActive(false);

            mLoginBtns[0].transform.localPosition = new Vector3(0, mLoginBtns[0].transform.localPosition.y, mLoginBtns[0].transform.localPosition.z);
        }
        else
        {
            mLoginBtns[0].SetActive(true);
            mLoginBtns[1].SetActive(true);
            mLoginBtns[2].SetActive(true);
        }

        if (BuildSystemConfig.BUILD_TARGET == BuildSystemConfig.TARGET_banshu)
        {
            mLoginBtns[0].SetActive(true);
            mLoginBtns[1].SetActive(false);
            mLoginBtns[2].SetActive(false);

            mLoginBtns[0].transform.localPosition = new Vector3(0, mLoginBtns[0].transform.localPosition.y, mLoginBtns[0].transform.localPosition.z);
        }
        else
        {
            mLoginBtns[0].SetActive(true);
            mLoginBtns[1].SetActive(true);
            mLoginBtns[2].SetActive(true);
        }
    }

    /// <summary>
    /// Opening the list refreshes its entries and starts host tests; closing it does neither.
    /// </summary>
    void OnZoneClicked(NetZone item) 
    {
        if (mDropList != null) 
        {
            mDropList.SetActive(!mDropList.activeSelf);
        }
        
        if (mDropList.activeSelf) 
        {
            SetDisplay();
            LMMonoSignleton<LoginManager>.GetInstance().TestHosts();
        }
    }

    /// <summary>
    /// Closes the list, shows the picked zone in the header, stores its id for the next Open, and
    /// broadcasts EVENT_GLOBAL_ZONE_CHANGE with that id.
    /// </summary>
    void OnZoneChanged(NetZone item) 
    {
        if(mDropList != null) 
        {
            mDropList.SetActive(false);
        }
        if(mCurZone != null) 
        {
            mCurZone.SetDisplay(item);
        }
        PlayerPrefs.SetInt(LocalConstKey.ZoneId,item.mId);

        EventArgs_ZoneChange args = new EventArgs_ZoneChange();
        args.mZoneID = item.mId;
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_ZONE_CHANGE, (object)args);
    }

    void Init() 
    {
        // Removing before adding keeps a single subscription per item, even if Init runs more than
        // once.
        if (mCurZone != null) 
        {
            mCurZone.onClickEvent -= OnZoneClicked;
            mCurZone.onClickEvent += OnZoneClicked;
        }
        if (mZones != null) {
            for (int i = 0; i < mZones.Length; ++i)
            {
                if (mZones[i] != null)
                {
                    mZones[i].onClickEvent -= OnZoneChanged;
                    mZones[i].onClickEvent += OnZoneChanged;
                }
            }
        }
    }

    public void Open()
    {
        if (!bInited) 
        {
            Init();

            // A missing saved id defaults to -1, which SelectZone treats like any other unmatched
            // id.
            SelectZone(PlayerPrefs.GetInt(LocalConstKey.ZoneId, -1));
        }
        mDropList.SetActive(false);
        this.gameObject.SetActive(true);
    }

    public void SetDisplay() 
    {
        // Nothing changes when the zone list is null or empty, so the earlier entries stay as they
        // were.
        List<NetZone> _list = LMMonoSignleton<LoginManager>.GetInstance().mZones;
        if (_list != null && _list.Count > 0) 
        {
            int iZoneid = PlayerPrefs.GetInt(LocalConstKey.ZoneId, -1);
            // This stays 0, so the fast marker always goes to slot 0, the first zone in the list.
            int fastestServerID = 0;

            for (int i = 0; i < mZones.Length; ++i)
            {
                // Example: with 5 slots and 3 zones, slots 0 to 2 are shown and slots 3 and 4 are
                // hidden; a slot is drawn as selected when its id equals the saved id.
                mZones[i].gameObject.SetActive(i < _list.Count);
                if (i >= _list.Count) continue;
                mZones[i].SetDisplay(_list[i], (_list[i].mId == iZoneid) );
                mZones[i].SetFastState(fastestServerID == i);
            }
        }
    }

    public void OnCloseDropListClick()
    {
        mDropList.SetActive(false);
    }
    
    /// <summary>
    /// Shows the zone matching id; otherwise the first zone is shown and its id is saved. For
    /// example, a saved id 7 that is absent from the list picks list[0]. An empty list leaves the
    /// header unchanged.
    /// </summary>
    public void SelectZone(int id) 
    {
        List<NetZone> _allZone = LMMonoSignleton<LoginManager>.GetInstance().mZones;
        for (int i = 0; i < _allZone.Count; ++i)
        {
            if (id == _allZone[i].mId)
            {
                mCurZone.SetDisplay(_allZone[i]);
                return;
            }
        }
        if (_allZone.Count > 0) 
        {
            NetZone zone = _allZone[0];
            if (zone != null) 
            {
                PlayerPrefs.SetInt(LocalConstKey.ZoneId, zone.mId);
                mCurZone.SetDisplay(zone);
            }
        }
    }

    public NetZone GetSelectedZone() 
    {
        if (mCurZone != null)
        {
            return mCurZone.GetData();
        }
        return null;
    }

    /// <summary>
    /// Frame counter for Update's periodic refresh, reset to 0 once it reaches mMaxFrame.
    /// </summary>
    private int mCurFrame = 0;
    private bool bInited = false;
    private int mMaxFrame = 10;
    /// <summary>
    /// SetDisplay runs when the counter is 0. The counter then counts 1 to 10, and at 10 it resets
    /// to 0 without counting, so the refresh repeats every 11 frames.
    /// </summary>
    void Update() 
    {
        if (mCurFrame == 0)
        {
            SetDisplay();
        }
        else if (mCurFrame >= mMaxFrame) 
        {
            mCurFrame = 0;
            return;
        }
        mCurFrame++;
    }
}
