/*
 * Shows a short-lived tip when a rune goes into or out of a slot. RefreshUI puts the rune's
 * localized name into a formatted heading, lists each property with a plus sign for Up or a minus
 * sign for Down, and sizes the background to the wider of the two labels. It then schedules
 * OnClose two seconds later, and OnClose hides the tip by destroying the RuneChangeTipSgl
 * singleton object rather than just this panel.
 */
using UnityEngine;
using System.Collections.Generic;
using FenbeNex;

/// <summary>
/// 上下符玉提示界面脚本
/// </summary>
public class RuneChangeTipScript : MonoBehaviour
{
    public UISprite mSpt;
    public UILabel mName;
    public UILabel mDes;

    void OnDestroy()
    {
        mSpt = null;
        mName = null;
        mDes = null;
    }

    public void RefreshUI(int runeId, SlotChangeType t)
    {
        // Clears any pending close from an earlier tip, so a tip reopened within two seconds still
        // gets its full two seconds.
        CancelInvoke();
        RuneItem item = LMMonoSignleton<RuneFactory>.GetInstance().GetRuneItemByID(runeId);
        List<PropData> datas = LMMonoSignleton<RuneFactory>.GetInstance().CSVStringToPropDataList(runeId);
        // The description is cleared before the null check, so a missing rune leaves an empty
        // description and logs an error.
        mDes.text = string.Empty;
        if (item == null)
        {
            Debug.LogError("RuneChangeTipScript loData null");
            return;
        }
        switch (t)
        {
            case SlotChangeType.Up:
                mName.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNEZONE_TIPUP), LMMonoSignleton<LocManager>.GetInstance().GetText(item.mName));
                for (int i = 0; i < datas.Count; ++i)
                {
                    mDes.text += LMMonoSignleton<LocManager>.GetInstance().GetText(LMMonoSignleton<RuneFactory>.GetInstance().GetPropertyItemByID(datas[i].id).mName);
                    mDes.text += "+";
                    mDes.text += PropToString(datas[i]);
                    mDes.text += "   ";
                }
                // Removes the three-space separator added after the last property, so "A+5   B+10%
                // " becomes "A+5   B+10%".
                mDes.text = mDes.text.Substring(0, mDes.text.Length - 3);
                break;
            case SlotChangeType.Down:
                mName.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNEZONE_TIPDOWN), LMMonoSignleton<LocManager>.GetInstance().GetText(item.mName));
                for (int i = 0; i < datas.Count; ++i)
                {
                    mDes.text += LMMonoSignleton<LocManager>.GetInstance().GetText(LMMonoSignleton<RuneFactory>.GetInstance().GetPropertyItemByID(datas[i].id).mName);
                    mDes.text += "-";
                    mDes.text += PropToString(datas[i]);
                    mDes.text += "   ";
                }
                mDes.text = mDes.text.Substring(0, mDes.text.Length - 3);
                break;
            default:
                Debug.LogError("未知类型");
                break;
        }
        // Adds 40 pixels of padding to the wider of the name and description labels.
        mSpt.width = (int)Mathf.Max(mName.width, mDes.width) + 40;
        // Invoke finds the method by its name string, so renaming OnClose would stop the timer
        // without a compile error.
        Invoke("OnClose", 2f);
    }

    private void OnClose()
    {
        RuneChangeTipSgl.Hidden();
    }

    /// <summary>
    /// FIXED values are rounded to two decimals; PERCENT values are multiplied by 100 first, so
    /// 0.1234 becomes "12.34%". An unknown type logs an error and returns an empty string.
    /// </summary>
    private string PropToString(PropData d)
    {
        string res = string.Empty;
        PropertyItem prop = LMMonoSignleton<RuneFactory>.GetInstance().GetPropertyItemByID(d.id);
        switch ((PropNumType)prop.mNumType)
        {
            case PropNumType.FIXED:
                res += System.Math.Round(d.value, 2);
                break;
            case PropNumType.PERCENT:
                res += System.Math.Round(d.value * 100, 2) + "%";
                break;
            default:
                Debug.LogError("未知类型");
                break;
        }
        return res;
    }
}
