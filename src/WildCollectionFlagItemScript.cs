/*
 * Grid cell that shows one flag, either in colour or dark. A null or empty country hides both
 * textures. The dark texture takes the string as given. The colour texture takes it with a flag_
 * prefix, built in a reused StringBuilder.
 */
using UnityEngine;
using FenbeNex;
using System.Text;
 

/// <summary>
/// 国旗cell脚本
/// </summary>
public class WildCollectionFlagItemScript : LMBaseCellScript
{
    public UITextureInfo mTextureIcon;
    //浅黑色
    public UITextureInfo mTextureIconDark;

    private StringBuilder fpsStringBuilder=new StringBuilder();

    /// <summary>
    /// 设置是否显示黑
    /// </summary>
    /// <param name="isDark"></param>
    /// <param name="strCountry"></param>
    public void SetDisPlay(bool isDark, string strCountry)
    {
        if (strCountry == null || strCountry == string.Empty)
        {
            mTextureIcon.gameObject.SetActive(false);
            mTextureIconDark.gameObject.SetActive(false);
            return;
        }
        if (isDark)
        {
            // The dark list in the collection panel holds full flag names, so no prefix is added
            // on this path.
            mTextureIconDark.SetDisplay(strCountry, false);
            mTextureIconDark.gameObject.SetActive(true);
            mTextureIcon.gameObject.SetActive(false);
        }
        else
        {
            

            if (fpsStringBuilder == null)
            {
                fpsStringBuilder = new StringBuilder();
            }
            // Clearing the builder first keeps the previous name out of the new one; for example,
            // country ABC becomes flag_ABC.
            fpsStringBuilder.Remove(0, fpsStringBuilder.Length);
            fpsStringBuilder.Append("flag_");

            fpsStringBuilder.Append(strCountry);
            mTextureIcon.SetDisplay(fpsStringBuilder.ToString(), false);
            mTextureIcon.gameObject.SetActive(true);
            mTextureIconDark.gameObject.SetActive(false);
        }


    }

    void OnDestroy()
    {
        fpsStringBuilder = null;
        base.OnDestroy();
    }
}
