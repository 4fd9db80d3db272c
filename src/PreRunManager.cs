/*
 * Keeps a built-in English text for a fixed set of enLanguage keys. GetText asks LocManager first
 * and uses the built-in text only when LocManager returns the key's own number, which it does for
 * a key with no row in its loaded table. Init fills the dictionary, and GetText runs it on first
 * use if it has not run yet.
 */
using System.Collections.Generic;

/// <summary>
/// 启动文本
/// The few texts shown before the tables are downloaded (logo, download, login and exit
/// dialogs). They are built in, in English, for the time before the tables are loaded.
/// </summary>
public class PreRunManager : LMMonoSignleton<PreRunManager>
{
    private Dictionary<enLanguage, string> mTextDic = new Dictionary<enLanguage, string>();

    /// <summary>
    /// Clearing and then writing through the indexer lets a repeat call rebuild the same set
    /// instead of throwing on duplicate keys.
    /// </summary>
    public void Init()
    {
        mTextDic.Clear();
        mTextDic[enLanguage.KEY_LOGO_CONFIRM] = "Please play in moderation.";
        mTextDic[enLanguage.KEY_DOWNLOAD_NOTICE_DES] = "The first start downloads game data; a Wi-Fi connection is recommended.";
        mTextDic[enLanguage.KEY_DOWNLOAD_RES_TIPS] = "Downloading resources ";
        mTextDic[enLanguage.KEY_DOWNLOAD_UNZIP_TIPS] = "Unpacking resources ";
        mTextDic[enLanguage.KEY_DOWNLOAD_NONETWORK_TIPS] = "No network connection. Please check your network and try again.";
        mTextDic[enLanguage.KEY_DOWNLOAD_SERVERBUSY_TIPS] = "The server is under maintenance. Please try again later.";
        mTextDic[enLanguage.KEY_DOWNLOAD_LOWVERSION_TIPS] = "A new version is available. Update now?";
        mTextDic[enLanguage.KEY_DOWNLOAD_NOTICE_TITLE] = "Notice";
        mTextDic[enLanguage.KEY_DOWNLOAD_NOTICE_YES] = "Yes";
        mTextDic[enLanguage.KEY_DOWNLOAD_NOTICE_NO] = "No";
        mTextDic[enLanguage.KEY_DOWNLOAD_NOTICE_OK] = "OK";
        mTextDic[enLanguage.KEY_NO_NET_TIPS] = "The network is unavailable. Please check your connection.";
        mTextDic[enLanguage.KEY_NO_NET_TIPS_OK] = "OK";
        mTextDic[enLanguage.KEY_MESSAGEBOX_NOTICE] = "Notice";
        mTextDic[enLanguage.KEY_MESSAGEBOX_EXITCONTEXTDES] = "Do you want to quit the game?";
        mTextDic[enLanguage.KEY_MESSAGEBOX_CANCEL] = "Cancel";
        mTextDic[enLanguage.KEY_MESSAGEBOX_EXITDES] = "Quit";
        mTextDic[enLanguage.KEY_LOGIN_GUEST] = "Guest";
        mTextDic[enLanguage.KEY_LOGIN_FACEBOOK] = "Facebook";
        mTextDic[enLanguage.KEY_LOGIN_GOOGLE] = "Google";
        mTextDic[enLanguage.KEY_SSO_TIPS_0] = "Tip: destroy the enemy base to win the battle.";
        mTextDic[enLanguage.KEY_SSO_TIPS_1] = "Tip: upgrade your tanks to make them stronger.";
        mTextDic[enLanguage.KEY_SSO_TIPS_2] = "Tip: runes add to your tank's properties.";
        mTextDic[enLanguage.KEY_SSO_TIPS_3] = "Tip: join a team to fight together with friends.";
        mTextDic[enLanguage.KEY_SSO_TIPS_4] = "Tip: choose the tank that suits the battle mode.";
        mTextDic[enLanguage.KEY_SSO_TIPS_5] = "Tip: log in every day to collect your rewards.";
        mTextDic[enLanguage.KEY_SSO_TIPS_6] = "Tip: each tank has its own skill.";
        mTextDic[enLanguage.KEY_SSO_TIPS_7] = "Tip: win battles to raise your segment.";
        mTextDic[enLanguage.KEY_SSO_TIPS_8] = "Tip: open chests to get new tanks and items.";
        // KEY_SSO_TIPS_MAX has a text of its own, so every tip key from _0 through _MAX is
        // covered.
        mTextDic[enLanguage.KEY_SSO_TIPS_MAX] = "Tip: build your own maps in the map editor.";
    }

    /// <summary>
    /// LocManager answers once the tables are down; before that, the built-in text does.
    /// </summary>
    public string GetText(enLanguage key)
    {
        // An empty dictionary means Init has not run, since Init always adds entries.
        if (mTextDic.Count == 0)
        {
            Init();
        }
        // LocManager falls back to the English column for a row with no text in the current
        // language, so once the row exists the built-in text is not used.
        string str = LMMonoSignleton<LocManager>.GetInstance().GetText(key);
        // For example, for a key numbered n with no table row, LocManager gives "n" and the
        // built-in text replaces it; a key that is also missing here keeps "n".
        if (str == ((int)key).ToString() && mTextDic.ContainsKey(key))
        {
            str = mTextDic[key];
        }
        return str;
    }
}
