using System.Collections.Generic;
using UnityEngine;
using FenbeNex;

/// <summary>
/// 多语言文本
/// Texts come from the Language table (one column per enLocalization), the choosable languages
/// from the Localization table; the chosen language is kept in PlayerPrefs.
/// </summary>
public class LocManager : LMMonoSignleton<LocManager>
{
    private const string LanguagePrefsKey = "Language";

    private Dictionary<int, LanguageItem> mLanguageItemDic = new Dictionary<int, LanguageItem>();
    private List<LocalizationItem> mLocalizationList = new List<LocalizationItem>();
    private enLocalization mLanguage = enLocalization.KEY_EN;

    // NGUI colour codes for enColorIndex, [RRGGBB]
    private static readonly string[] s_ColorStr = new string[] {
        "[FFFFFF]", "[FF0000]", "[00FF00]", "[0000FF]", "[FFFF00]", "[FF8000]",
        "[FF00FF]", "[00FFFF]", "[FFD700]", "[C0C0C0]", "[808080]", "[7FFF00]" };

    public void Initlize()
    {
        mLanguage = (enLocalization)PlayerPrefs.GetInt(LanguagePrefsKey, (int)enLocalization.KEY_EN);

        mLanguageItemDic.Clear();
        LMMonoSignleton<GameRes>.GetInstance().LoadData<Language, LanguageItem>("Language", false, true);
        List<LanguageItem> lst = LMMonoSignleton<GameRes>.GetInstance().GetData<LanguageItem>();
        if (lst != null)
        {
            for (int i = 0; i < lst.Count; ++i)
            {
                mLanguageItemDic[lst[i].mID] = lst[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<Localization, LocalizationItem>("Localization", false, true);
        List<LocalizationItem> locList = LMMonoSignleton<GameRes>.GetInstance().GetData<LocalizationItem>();
        mLocalizationList = locList != null ? locList : new List<LocalizationItem>();
    }

    public string GetText(enLanguage key)
    {
        return GetText((int)key);
    }

    /// <summary>
    /// The text of key in the current language; falls back to English, then to the key number.
    /// </summary>
    public string GetText(int iKey)
    {
        LanguageItem item = null;
        if (!mLanguageItemDic.TryGetValue(iKey, out item))
        {
            return iKey.ToString();
        }
        string str = GetColumn(item, mLanguage);
        if (string.IsNullOrEmpty(str))
        {
            str = item.mEN;
        }
        return str;
    }

    /// <summary>
    /// A key written as text: its number, or its enLanguage name.
    /// </summary>
    public string GetText(string strKey)
    {
        int iKey = 0;
        if (int.TryParse(strKey, out iKey))
        {
            return GetText(iKey);
        }
        enLanguage key;
        if (System.Enum.TryParse<enLanguage>(strKey, out key))
        {
            return GetText(key);
        }
        return strKey;
    }

    private string GetColumn(LanguageItem item, enLocalization language)
    {
        switch (language)
        {
            case enLocalization.KEY_CN: return item.mCN;
            case enLocalization.KEY_ZH_TW: return item.mZH_TW;
            case enLocalization.KEY_PT: return item.mPT;
            default: return item.mEN;
        }
    }

    public enLocalization GetLanguage()
    {
        return mLanguage;
    }

    public void SetLanguage(enLocalization language)
    {
        mLanguage = language;
        PlayerPrefs.SetInt(LanguagePrefsKey, (int)language);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Tells the open screens to redraw their texts when the language really changed.
    /// </summary>
    public void LanguageConfigChange(int iOldLanguage, int iNewLanguage)
    {
        if (iOldLanguage != iNewLanguage)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_LANGUAGE_CONFIG_CHANGE, iNewLanguage);
        }
    }

    public List<LocalizationItem> GetAllLanguageList()
    {
        return mLocalizationList;
    }

    /// <summary>
    /// The language code sent to the web services ("en", "cn", "zh_tw", "pt").
    /// </summary>
    public string GetCurLangStr()
    {
        return mLanguage.ToString().Substring("KEY_".Length).ToLower();
    }

    public static string GetColorStr(enColorIndex colorIndex)
    {
        int index = (int)colorIndex;
        if (index < 0 || index >= s_ColorStr.Length)
        {
            index = 0;
        }
        return s_ColorStr[index];
    }
}
