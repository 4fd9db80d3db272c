/*
 * Keeps open UI screens as a stack of Func entries, each pairing a function id, its GameObject and
 * a priority. Push hides the current top and refuses an id already present. A new entry whose
 * priority matches the top goes straight on; otherwise the stack is rebuilt in priority order.
 * Pops reactivate the new top. Direct pushes and every pop raise EVENT_UI_STACK_CHANGE on
 * GlobalEventManager; Clear and priority-ordered inserts raise none. Static Do* wrappers route to
 * the singleton instance.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Stack entry. SetActive skips a missing or destroyed object.
/// </summary>
public class Func
{
    public enFuncName mFunc;
    public GameObject mObj;
    public UIPriority mPriority = UIPriority.Default;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="func"></param>
    /// <param name="obj"></param>
    public Func(enFuncName func, GameObject obj,UIPriority priority = UIPriority.Default )
    {
        mFunc = func;
        mObj = obj;
        mPriority = priority;
    }
    /// <summary>
    /// 设置可见性
    /// </summary>
    /// <param name="bActive"></param>
    public void SetActive(bool bActive)
    {
        if (mObj != null)
        {
            mObj.SetActive(bActive);
        }
    }
}

public class UIRootCacheManager : LMMonoSignleton<UIRootCacheManager>
{
    /// <summary>
    /// UI界面的栈
    /// </summary>
    Stack<Func> mFuncStack = new Stack<Func>();

    /// <summary>
    /// 当前UI栈中最高深度值
    /// </summary>
    private int mCurMaxDepth = 0;

    /// <summary>
    /// 清理栈
    /// </summary>
    public static void DoClear()
    {
        LMMonoSignleton<UIRootCacheManager>.GetInstance().Clear();
    }
    /// <summary>
    /// 入栈操作
    /// </summary>
    /// <param name="func"></param>
    public static void DoPush(Func func,bool IsHideTop = true, UIPriority priority = UIPriority.Default)
    {
        LMMonoSignleton<UIRootCacheManager>.GetInstance().Push(func, IsHideTop, priority);
    }
    /// <summary>
    /// 出栈操作
    /// </summary>
    public static void DoPop()
    {
        LMMonoSignleton<UIRootCacheManager>.GetInstance().Pop();
    }
    /// <summary>
    /// 出栈操作（仅当指定功能UI是栈顶时）
    /// </summary>
    public static bool DoPop(enFuncName fn)
    {
        return LMMonoSignleton<UIRootCacheManager>.GetInstance().Pop(fn);
    }
    /// <summary>
    /// pop 直到指定功能界面出现在栈顶又不能删除功能摧毁界面
    /// </summary>
    /// <param name="fn"></param>
    public static void DoPopUntilUnLess(enFuncName fn)
    {
        LMMonoSignleton<UIRootCacheManager>.GetInstance().PopDestroyUntilUnLess(fn);
    }
    /// <summary>
    /// Unlike DoPopUntilUnLess, this also removes and destroys the fn screen itself.
    /// </summary>
    public static void DoPopUntil(enFuncName fn)
    {
        LMMonoSignleton<UIRootCacheManager>.GetInstance().PopDestroyUntil(fn);
    }
    #region 接口函数
    /// <summary>
    /// 初始化
    /// </summary>
    public void Initlize()
    {
        Clear();
    }
    /// <summary>
    /// 清理缓存
    /// </summary>
    public void Clear()
    {
        mCurMaxDepth = 0;
        while (mFuncStack.Count > 0)
        {
            Func func = mFuncStack.Pop();
            // DestroyImmediate removes the objects before the caller continues. No stack-change
            // event is raised.
            DestroyImmediate(func.mObj);
        }

    }
    bool mIsCheakName = false;
    public bool IsCheakName
    {
        get
        {
            return mIsCheakName;
        }
        set
        {
            mIsCheakName = value;
        }
    }

    /// <summary>
    /// 入栈操作
    /// </summary>
    /// <param name="func"></param>
    public void Push(Func func, bool IsHideTop = true, UIPriority priority =UIPriority.Default)
    {
        // Duplicate ids are rejected: the object is not tracked and the current top is left
        // untouched.
        if (isUIExist(func.mFunc))
        {
            Debug.LogError("已经存在UI，无法重复打开：" + func.mFunc);
            return;
        }
        
        // The top is hidden before the priority check, even if the new screen ends up below it.
        // The rebuild branch then reactivates whatever is on top.
        if (IsHideTop && mFuncStack.Count > 0)
        {
            Func topFunc = mFuncStack.Peek();
            if (topFunc != null)
            {
                topFunc.SetActive(false);
            }
        }
        
        if (mFuncStack.Count > 0)
        {
            // Same priority as the top: plain push, and the event reports the old and new top.
            if (func.mPriority == mFuncStack.Peek().mPriority)
            {
                Func topFunc = mFuncStack.Peek();
                mFuncStack.Push(func);
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_STACK_CHANGE, new EventArgs_UI_STACK_Change()
                {
                    mOldTopFunc = topFunc,
                    NowTopFunc = mFuncStack.Peek(),
                    bIsPush = true,
                });
            }
            else
            {
                // A list built from a Stack enumerates top first, so index 0 is the top and larger
                // indices lie deeper.
                List<Func> list = new List<Func>(mFuncStack);
                bool bInserted = false;
                for (int i = 0; i < list.Count; i++)
                {
                    //高优先级插入
                    if (func.mPriority <= list[i].mPriority)
                    {
                        // The new entry is inserted before the first entry, from the top, whose
                        // priority value is not lower than its own. Example: values 1,2,5 from the
                        // top and a new 2 goes in at index 1. Anywhere but index 0, it is hidden.
                        list.Insert(i, func);
                        bInserted = true;
                        if (i > 0)
                        {
                            func.mObj.SetActive(false);
                        }
                        break;
                    }
                }
                // No entry has an equal or higher value, so the screen goes to the bottom, hidden.
                if (!bInserted)
                {
                    list.Add(func);
                    func.SetActive(false);
                }
                // Pushing from the last index up makes list[0] the top again, and that top is then
                // shown.
                mFuncStack = new Stack<Func>();
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    mFuncStack.Push(list[i]);
                }
                mFuncStack.Peek().SetActive(true);
            }
        }
        else
        {
            mFuncStack.Push(func);
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_STACK_CHANGE, new EventArgs_UI_STACK_Change()
            {
                mOldTopFunc = null,
                NowTopFunc = mFuncStack.Peek(),
                bIsPush = true,
            });
        }
    }

    /// <summary>
    /// 出栈操作
    /// </summary>
    public void Pop()
    {
        // The removed screen's object is neither hidden nor destroyed; only the next one is
        // revealed. On an empty stack nothing happens and no event is raised.
        Func popFunc = null;
        if (mFuncStack.Count > 0)
        {
            popFunc = mFuncStack.Pop();
            Func peekFunc = null;
            if (mFuncStack.Count > 0)
            {
                peekFunc = mFuncStack.Peek();
                peekFunc.SetActive(true);
            }
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_STACK_CHANGE, new EventArgs_UI_STACK_Change()
            {
                mOldTopFunc = popFunc,
                NowTopFunc = peekFunc,
                bIsPush = false,
            });
        }
    }
    /// <summary>
    /// 出栈操作（仅当fn是栈顶时出栈） 返回true为删除，false则未删除
    /// </summary>
    public bool Pop(enFuncName fn)
    {
        // Acts only when fn is the top. A matching screen deeper down is left alone and false is
        // returned.
        if (mFuncStack.Count > 0 && mFuncStack.Peek().mFunc == fn )
        {
            Func popFunc = mFuncStack.Pop();
            Func peekFunc = null;
            if (mFuncStack.Count > 0)
            {
                peekFunc = mFuncStack.Peek();
                peekFunc.SetActive(true);
            }

            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_STACK_CHANGE, new EventArgs_UI_STACK_Change()
            {
                mOldTopFunc = popFunc,
                NowTopFunc = peekFunc,
                bIsPush = false,
            });

            return true;
        }
        return false;
    }
    /// <summary>
    /// 获取栈顶UI
    /// </summary>
    /// <returns></returns>
    public Func Peek()
    {
        Func func = null;
        if (mFuncStack.Count > 0)
        {
            func = mFuncStack.Peek();
        }
        return func;
    }

    /// <summary>
    /// 设置最大深度值
    /// </summary>
    /// <param name="iDepth"></param>
    public void SetCurMaxDepth(int iDepth )
    {
        mCurMaxDepth = iDepth;
    }

    /// <summary>
    /// 获取最大深度值
    /// </summary>
    public int GetCurMaxDepth()
    {
        return mCurMaxDepth;
    }

    /// <summary>
    /// 深度层级的排序值计算方式是，子组件最靠前的深度值。
    /// 一层一层算下去，找到子组件中深度值排最前的那个，
    /// 就以这个深度值作为 obj 的深度层级
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public int CalcDepth(GameObject obj)
    {
        // Returns the smallest depth among active UIPanels on obj and its children. Example:
        // depths 30, 12 and 45 give 12. With no panels the result is 0.
        UIPanel[] panels = obj.GetComponentsInChildren<UIPanel>();
        List<int> depths = new List<int>();

        for (int i = 0; i < panels.Length; i++)
        {
            int iDepth = panels[i].depth;
            depths.Add(iDepth);
        }

        depths.Sort();

        if (depths.Count <= 0)
            return 0;

        return depths[0];
    }

    /// <summary>
    /// 是否在主界面
    /// </summary>
    /// <returns></returns>
    public bool isHome()
    {

        // An empty stack counts as home. Any entry, even a hidden one, means not home.
        if (mFuncStack.Count > 0)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// 指定UI是否已经存在
    /// </summary>  
    public bool isUIExist(enFuncName f)
    {
        // Scans the whole stack, not just the top.
        foreach (Func fun in mFuncStack)
        {
            if (fun.mFunc == f) { return true; }
        }
        return false;
    }

    /// <summary>
    /// Destroys every screen above fn and leaves fn on top, reactivated. If fn is absent only a
    /// warning is logged; on an empty stack nothing happens.
    /// </summary>
    void PopDestroyUntilUnLess(enFuncName fn)
    {
        if (mFuncStack.Count > 0)
        {
            if (isUIExist(fn))
            {
                // isUIExist ensures fn is met before the stack empties. Destroy is deferred to the
                // end of the frame, unlike Clear's DestroyImmediate.
                while (mFuncStack.Peek().mFunc != fn)
                {
                    Destroy(mFuncStack.Pop().mObj);
                    if (mFuncStack.Count == 0)
                        break;
                }
                Func peekFunc = null;
                if (mFuncStack.Count > 0)
                {
                    peekFunc = mFuncStack.Peek();
                    peekFunc.mObj.SetActive(true);
                }
                // Reported as bIsPush true with no old top, the same as in PopDestroyUntil.
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_STACK_CHANGE, new EventArgs_UI_STACK_Change()
                {
                    mOldTopFunc = null,
                    NowTopFunc = peekFunc,
                    bIsPush = true,
                });
            }
            else
            {
                Debug.LogWarning("UI栈中不存在此UI");
            }
        }
    }

    /// <summary>
    /// Same walk as PopDestroyUntilUnLess, then fn itself is popped and destroyed. Example: stack
    /// C,B,A from the top with fn B destroys C and B and leaves A shown.
    /// </summary>
    void PopDestroyUntil(enFuncName fn)
    {
        if (mFuncStack.Count > 0)
        {
            if (isUIExist(fn))
            {
                while (mFuncStack.Peek().mFunc != fn)
                {
                    Destroy(mFuncStack.Pop().mObj);
                    if (mFuncStack.Count == 0)
                        break;
                }
                Destroy(mFuncStack.Pop().mObj);
                Func peekFunc = null;
                if (mFuncStack.Count > 0)
                {
                    peekFunc = mFuncStack.Peek();
                    peekFunc.mObj.SetActive(true);
                }
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_STACK_CHANGE, new EventArgs_UI_STACK_Change()
                {
                    mOldTopFunc = null,
                    NowTopFunc = peekFunc,
                    bIsPush = true,
                });
            }
            else
            {
                Debug.LogWarning("UI栈中不存在此UI");
            }
        }
    }

    #endregion
}
