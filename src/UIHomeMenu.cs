/*
 * Runs the home screen's collapsible menu: Start shows it expanded, and OnHomeMenuClick toggles
 * between expanded and collapsed by checking whether the open button is visible. The share guide
 * shows with the menu unless the login data's disable_share is a positive number. The other
 * handlers open panels or send query commands to the server.
 */
using UnityEngine;
using GSProto;

public class UIHomeMenu : MonoBehaviour
{
    public GameObject mOpenBtn;
    public GameObject mCloseBtn;
    public GameObject[] mMenuItemArray;
    public GameObject mGuideShare;

    void OnDestroy()
    {
        mOpenBtn = null;
        mCloseBtn = null;
        for (int i = 0; i < mMenuItemArray.Length; i++)
        {
            mMenuItemArray[i] = null;
        }
        mMenuItemArray = null;
        mGuideShare = null;
    }

    // Use this for initialization
    void Start()
    {
        // share becomes true only when disable_share parses above zero. Null or empty keeps it
        // false and the guide visible, while a non-numeric string makes int.Parse throw.
        bool share = false;

        string jsonStr = LMMonoSignleton<LoginManager>.GetInstance().mLoginJosnData.disable_share;
        if (jsonStr != null && jsonStr.Length > 0)
        {
            share = int.Parse(jsonStr) > 0;
        }

        for (int i = 0; i < mMenuItemArray.Length; i++)
        {
            mMenuItemArray[i].SetActive(true);
        }
        if (share)
        {
            mGuideShare.SetActive(false);
        }
        else {
            mGuideShare.SetActive(true);
        }
        mOpenBtn.SetActive(false);
        mCloseBtn.SetActive(true);
    }

    // Click Menu-button for home page
    public void OnHomeMenuClick()
    {

        // A visible open button means the menu is collapsed, so this branch expands it with the
        // same steps as Start.
        if (mOpenBtn.activeSelf)
        {
            bool share = false;

            string jsonStr = LMMonoSignleton<LoginManager>.GetInstance().mLoginJosnData.disable_share;
            if (jsonStr != null && jsonStr.Length > 0)
            {
                share = int.Parse(jsonStr) > 0;
            }

            for (int i = 0; i < mMenuItemArray.Length; i++)
            {
                mMenuItemArray[i].SetActive(true);
            }
            if (share)
            {
                mGuideShare.SetActive(false);
            }
            else {
                mGuideShare.SetActive(true);
            }
            mOpenBtn.SetActive(false);
            mCloseBtn.SetActive(true);
        }
        else {

            // Collapsing hides every item and the share guide, whatever disable_share holds.
            for (int i = 0; i < mMenuItemArray.Length; i++)
            {
                mMenuItemArray[i].SetActive(false);
            }
            mOpenBtn.SetActive(true);
            mCloseBtn.SetActive(false);
            mGuideShare.SetActive(false);
        }
    }

    public void OnCompetitionClick()
    {
        // Competition-Menu-Button
    }

    public void OnTVClick()
    {
        // Data-Menu-Button
        LMMonoSignleton<UIMatchSgl>.GetInstance().Open();
    }

    public void OnWelfareClick()
    {
        // Sends a bare CMD_QUERY_ACTIVITY request; nothing here waits for a reply.
        CSMessage msg_cs = new CSMessage();
        msg_cs.iCmd = (int)GAMECMD.CMD_QUERY_ACTIVITY;
        PBNetworkWrapper.SendData(msg_cs);
    }

    public void OnSettingClick()
    {
        // Setting-Menu-Button
    }

    public void OnPlayerShareClick()
    {
        // Share-Menu-Button
        LMMonoSignleton<UIPlayerShareSgl>.GetInstance().Open();
    }

    public void OnSignIn()
    {
        // The sign-in query travels in csQuerySignin inside the CSMessage, with iFrom set to 1.
        CSMessage msg_cs = new CSMessage();
        msg_cs.iCmd = (int)GAMECMD.CMD_QUERY_SIGNIN;

        CMD_QUERY_SIGNIN_CS signCS = new CMD_QUERY_SIGNIN_CS();
        signCS.iFrom = 1;
        msg_cs.csQuerySignin = signCS;

        PBNetworkWrapper.SendData(msg_cs);
    }
}
