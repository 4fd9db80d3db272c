/*
 * Singleton owner of the welfare panel. Open instantiates the prefab from Resources under
 * UIRootCache and pushes a stack entry once, then calls UIWelfare.Open on every call. The panel
 * instance follows the singleton's enabled state and is destroyed along with it. PopHidden and
 * Hidden close the panel by destroying the singleton's object.
 */
using UnityEngine;


/// <summary>
/// 福利面板
/// </summary>
public class UIWelfareSgl : LMMonoSignleton<UIWelfareSgl>
{
    #region 变量
    /// <summary>
    /// 预设
    /// </summary>
    private GameObject mPrefaObj = null;

    /// <summary>
    /// 预设路径
    /// </summary>
    private string mPrefabPath = "UI/Welfare";
    #endregion

    #region 事件
    #endregion

    #region 操作
    /// <summary>
    /// 打开界面
    /// </summary>
    public void Open()
    {
        GameObject rootObj = GameObject.Find("UIRootCache");

        if (rootObj != null)
        {
            // The prefab is instantiated and pushed onto the stack only once per singleton; later
            // opens only refresh the display.
            if (mPrefaObj == null)
            {//界面对象
                GameObject prefa = Resources.Load(mPrefabPath) as GameObject;
                mPrefaObj = NGUITools.AddChild(rootObj, prefa);
                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_Welfare, gameObject, UIPriority.Default), true, UIPriority.Default);
            }
            // 操作逻辑
            UIWelfare scripts = mPrefaObj.GetComponent<UIWelfare>();
            if (scripts != null)
            {
                scripts.Open();
            }
        }
        else
        {
            Debug.LogError("rootObj is null!!!");
        }
    }

    void OnDestroy()
    {
        if (mPrefaObj != null)
        { 
            Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }
    
    /// <summary>
    /// popstack
    /// </summary>
    public static void PopHidden()
    {
        if (UIRootCacheManager.DoPop(enFuncName.enFuncName_Welfare) == true)
            Hidden();
    }
    /// <summary>
    /// 关闭界面
    /// </summary>
    public static void Hidden()
    {
        UIWelfareSgl instance = LMMonoSignleton<UIWelfareSgl>.GetInstanceWithoutCreate();
        if (instance != null)
        {
            // Destroying the singleton's object runs its OnDestroy, which destroys the panel
            // instance as well.
            Destroy(instance.gameObject);
        }
    }
    #endregion
    /// <summary>
    /// Panel visibility mirrors the singleton's enabled state: enabling shows the panel, and
    /// disabling hides it.
    /// </summary>
    void OnEnable()
    {
        if (mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(true);
        }
    }

    // 在脚本禁用时，设置预制件为non-active
    void OnDisable()
    {
        if (mPrefaObj != null)
        {
            mPrefaObj.gameObject.SetActive(false);
        }
    }
}
