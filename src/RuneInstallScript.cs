/*
 * Top-level controller of the rune install screen, switching between the rune pages view and the
 * rune exchange view. RefreshUI stores the server's page data in the actor's RuneSystem before
 * refreshing the pages view and top bar, which read from it. GoToExchange opens the exchange view
 * for the rune in the highlighted slot.
 */
using UnityEngine;
using GSProto;

/// <summary>
/// 符玉系统脚本
/// </summary>
public class RuneInstallScript : MonoBehaviour
{
    public RunePagesScript mRunePagesScript;
    public ExchangeRuneScript mExchangeRuneScript;
    public RunePageTopScript mRunePageTopScript;

    /// <summary>
    /// 当前页面
    /// </summary>
    public int pageId = 1;

    void OnDestroy()
    {
        mRunePagesScript = null;
        mExchangeRuneScript = null;
        mRunePageTopScript = null;
    }

    public void RefreshUI(CMD_REQ_RUNEPAGE_INFO_SC data)
    {
        LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>().SetRunePageData(data);

        mRunePagesScript.gameObject.SetActive(true);
        mExchangeRuneScript.gameObject.SetActive(false);
        mRunePagesScript.RefreshUI(null);
        mRunePageTopScript.RefreshUI();
    }

    public void GoToPage()
    {
        mRunePagesScript.gameObject.SetActive(true);
        mExchangeRuneScript.gameObject.SetActive(false);
    }

    public void GoToPageAndReset()
    {
        GoToPage();
        // Zero means no slot is highlighted (RunePageRightSideScript checks highLightSlotId > 0),
        // so the page redraws with nothing selected.
        mRunePagesScript.highLightSlotId = 0;
        mRunePagesScript.RefreshUI(null);
    }

    public void GoToExchange()
    {
        mRunePagesScript.gameObject.SetActive(false);
        mExchangeRuneScript.gameObject.SetActive(true);
        mExchangeRuneScript.RefreshUI(mRunePagesScript.GetHighLightRuneId());
    }
}
