/*
 * Drives the welfare panel. SetDisplay sets the background, title and property widget and the two
 * tabs, then fills one of two UIWelfareList instances from WelfareSystem data. Tab clicks arrive
 * through HandleTabEvent from UITabList, which switches the active list and refills it. The host
 * actor and WelfareSystem are fetched again on each call. If either is missing, setup stops early
 * and the panel stays inactive, because activation is the last step. Closing goes through
 * UIWelfareSgl.PopHidden.
 */
using UnityEngine;

public class UIWelfare : MonoBehaviour
{

    /// <summary>
    /// 界面背景
    /// </summary>
    public UITextureInfo mBkg;

    /// <summary>
    /// 标题
    /// </summary>
    public UILabel mTitle;

    /// <summary>
    /// 选项卡
    /// </summary>
    public UITabList mTabList;

    /// <summary>
    /// 礼包列表1
    /// </summary>
    public UIWelfareList mWelfareList;

    /// <summary>
    /// 广告礼包列表
    /// </summary>
    public UIWelfareList mWelfareAdsList;

    /// <summary>
    /// 属性组件
    /// </summary>
    public UIProperty mUIProperty;

    /// <summary>
    /// 礼物类型
    /// </summary>
    private enWelfareTab mWelfareTab = enWelfareTab.enWelfareTab_0;

    #region 事件
    void Start()
    {
        
    }

    void OnDestroy()
    {
        mBkg = null;
        mTitle = null;
        mWelfareList = null;
        mWelfareAdsList = null;
        // The handler is removed before the reference is dropped, so the tab list cannot call back
        // into a destroyed panel.
        mTabList.onTabDelegate -= HandleTabEvent;
        mTabList = null;
        mUIProperty = null;
    }
    #endregion

    #region 操作
    /// <summary>
    /// 打开界面
    /// </summary>
    public void Open()
    {
        SetDisplay();
    }

	/// <summary>
	/// 设置显示
	/// </summary>
	public void SetDisplay() {

        // 设置背景
        mBkg.SetDisplay("bj_1", false);

        // The background is set before this check, so it is applied even when setup stops here.
        Actor host = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (null == host) return;
        // 系统调用
        WelfareSystem sys = host.GetSubSystem<WelfareSystem>();
        if (null == sys) return;

        // 标题
        mTitle.text = LocManager.GetInstance().GetText(enLanguage.KEY_WELFARE_TITLE);

        //默认为第一个tab page
        mWelfareTab = enWelfareTab.enWelfareTab_0;

        mUIProperty.SetDisplay();

        // 监听选项选择事件
        mTabList.onTabDelegate -= HandleTabEvent;
        // Removing the handler before adding it keeps a single subscription across repeated opens,
        // so each tab click is handled once.
        mTabList.onTabDelegate += HandleTabEvent;

        //tablist
        int[] tabTexts = { 186, 187 };

        mTabList.SetTabList(tabTexts);
        // mWelfareTab was just reset to the first tab, so every open starts on tab 0.
        mTabList.SetDisplay((int)mWelfareTab);

        //设置列表         
        switch (mWelfareTab)
        {
            // Only one list is active at a time: tab 0 shows the login list in mWelfareList, and
            // tab 1 shows the welfare list in mWelfareAdsList.
            case enWelfareTab.enWelfareTab_0:
                mWelfareList.gameObject.SetActive(true);
                mWelfareAdsList.gameObject.SetActive(false);
                mWelfareList.SetDisplay(sys.GetLoginList());
                break;
            case enWelfareTab.enWelfareTab_1:
                mWelfareList.gameObject.SetActive(false);
                mWelfareAdsList.gameObject.SetActive(true);
                mWelfareAdsList.SetDisplay(sys.GetWelfareList());
                break;
            default:
                break;
        }
        // Activation comes last, so any early return above leaves the panel hidden.
        gameObject.SetActive(true);
	}

    /// <summary>
    /// tab事件
    /// </summary>
    /// <param name="index"></param>
    void HandleTabEvent(int index)
    {

        // The index is cast directly; a value that matches neither tab is still stored, but it
        // falls to the default case and nothing changes on screen.
        mWelfareTab = (enWelfareTab)index;

        Actor host = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (null == host) return;
        WelfareSystem sys = host.GetSubSystem<WelfareSystem>();
        if (null == sys) return;
        // This switch mirrors the one in SetDisplay, so changes to one must be made in the other.
        switch (mWelfareTab)
        {
            case enWelfareTab.enWelfareTab_0:
            {
                mWelfareList.gameObject.SetActive(true);
                mWelfareAdsList.gameObject.SetActive(false);
                mWelfareList.SetDisplay(sys.GetLoginList());
                break;
            }
            case enWelfareTab.enWelfareTab_1:
            {
                mWelfareList.gameObject.SetActive(false);
                mWelfareAdsList.gameObject.SetActive(true);
                mWelfareAdsList.SetDisplay(sys.GetWelfareList());
                break;
            }
            default:
                break;
        }
    }

    /// <summary>
    /// 关闭事件
    /// </summary>
    public void OnBackEvent()
    {
        // The panel is destroyed only when the welfare entry is popped from the UI stack.
        UIWelfareSgl.PopHidden();
    }
    #endregion
}
