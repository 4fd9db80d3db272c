/*
 * Runs a numeric keypad panel that gathers digits into a hidden entry, shows one asterisk per
 * digit, and on unlock hands the entry to the callback given to Open. Open stores the callback and
 * resets the entry. Each digit button appends through ProccssKeyPadEvent, delete trims the last
 * digit, and every change redraws the label. Back and a successful unlock both close the panel
 * through UIPassworldInputSgl.PopHidden.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
public class UIPassworldInput : MonoBehaviour
{
    public delegate void Confirm(string str);

    public UILabel mValue;
    /// <summary>
    /// Set only by Open; while it is null, unlock just logs a warning and leaves the panel open.
    /// </summary>
    private Confirm confirm = null;

    private string passwd = string.Empty;
    static private Dictionary<string, int> yj;


    void OnDestroy()
    {
        mValue = null;

    }

    public void Open(Confirm c)
    {
        confirm = c;
        passwd = string.Empty;
        RefreshUI();
    }

    void ProccssKeyPadEvent(string iValue)
    {

        // Only the ten digit strings extend the entry; any other value is ignored, but the label
        // is still redrawn.
        switch (iValue)
        {
            case "0":
            case "1":
            case "2":
            case "3":
            case "4":
            case "5":
            case "6":
            case "7":
            case "8":
            case "9":
                passwd += iValue;
                break;

            default:
                break;
        }
        RefreshUI();
    }


    public void OnKeyPadBackEvent()
    {
        UIPassworldInputSgl.PopHidden();
    }
    public void OnKeyPad0Event()
    {
        ProccssKeyPadEvent("0");
    }
    public void OnKeyPad1Event()
    {
        ProccssKeyPadEvent("1");
    }
    public void OnKeyPad2Event()
    {
        ProccssKeyPadEvent("2");
    }
    public void OnKeyPad3Event()
    {
        ProccssKeyPadEvent("3");
    }
    public void OnKeyPad4Event()
    {
        ProccssKeyPadEvent("4");
    }
    public void OnKeyPad5Event()
    {
        ProccssKeyPadEvent("5");
    }
    public void OnKeyPad6Event()
    {
        ProccssKeyPadEvent("6");
    }
    public void OnKeyPad7Event()
    {
        ProccssKeyPadEvent("7");
    }
    public void OnKeyPad8Event()
    {
        ProccssKeyPadEvent("8");
    }
    public void OnKeyPad9Event()
    {
        ProccssKeyPadEvent("9");
    }
    public void OnKeyPadDelEvent()
    {
        // The length check keeps Substring from getting a negative length when the entry is empty.
        if (passwd.Length > 0)
        {
            passwd = passwd.Substring(0, passwd.Length - 1);
        }
        RefreshUI();
    }
    public void OnKeyPadUnLockEvent()
    {
        // An empty entry shows a three-second warning tip and keeps the panel open.
        if (passwd.Equals(string.Empty))
        {
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PASSWD_NULLNOTICE), null, 3f, TipsType.Warn);
            return;
        }

        if (confirm == null)
        {
            Debug.LogWarning("没有回调");
            return;
        }
        // The callback receives the entry before the panel is popped and hidden.
        confirm(passwd);
        UIPassworldInputSgl.PopHidden();
    }


    void RefreshUI()
    {
        // For example, an entry of "1234" shows "****"; the digits themselves are never drawn.
        mValue.text = new string('*', passwd.Length);
    }
}
