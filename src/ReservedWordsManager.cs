using System.Collections.Generic;
using FenbeNex;

/// <summary>
/// 屏蔽字
/// The words of the ReservedWords table that names, team texts and chat may not contain.
/// </summary>
public class ReservedWordsManager : LMMonoSignleton<ReservedWordsManager>
{
    private List<string> mWordList = new List<string>();

    public void Initlize()
    {
        mWordList.Clear();
        LMMonoSignleton<GameRes>.GetInstance().LoadData<ReservedWords, ReservedWordsItem>("ReservedWords", false, true);
        List<ReservedWordsItem> lst = LMMonoSignleton<GameRes>.GetInstance().GetData<ReservedWordsItem>();
        if (lst != null)
        {
            for (int i = 0; i < lst.Count; ++i)
            {
                if (!string.IsNullOrEmpty(lst[i].mWord))
                {
                    mWordList.Add(lst[i].mWord);
                }
            }
        }
    }

    /// <summary>
    /// True when the text contains a reserved word (ignoring case).
    /// </summary>
    public bool HasKey(string strText)
    {
        return GetKey(strText) != null;
    }

    /// <summary>
    /// The first reserved word the text contains, as written in the text, or null.
    /// </summary>
    public string GetKey(string strText)
    {
        if (string.IsNullOrEmpty(strText))
        {
            return null;
        }
        for (int i = 0; i < mWordList.Count; ++i)
        {
            int index = strText.IndexOf(mWordList[i], System.StringComparison.OrdinalIgnoreCase);
            if (index >= 0)
            {
                return strText.Substring(index, mWordList[i].Length);
            }
        }
        return null;
    }
}
