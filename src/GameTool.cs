/*
 * Gathers shared helpers on a class derived from LMMonoSignleton<GameTool>; the methods keep no
 * state between calls apart from the static CAMERAVIEW. Enum values map to colour markup strings,
 * to matching Color values and to resource name strings, and card quality also maps to localized
 * names through LocManager. Time helpers turn seconds or hours into localized text or H:MM:SS.
 * Text helpers weight each char, two for ideographs in one range and one otherwise, to measure
 * input and cut it to a limit. Other members pick a random background track from a '#'-separated
 * global value, hash text with MD5 and set a camera's height from its field of view.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using UnityEngine;

public class GameTool : LMMonoSignleton<GameTool>
{
    /// <summary>
    /// Numerator of the height set by SetCameraPerspective, y = CAMERAVIEW / (2 - 2·tan(45° +
    /// fov/2)); with fov 60, tan 75° ≈ 3.732, so y ≈ 16.8 / -5.464 ≈ -3.07. Being public and
    /// static, any change applies to every later call.
    /// </summary>
    public static float CAMERAVIEW = 16.8f;

    public void Initlize()
    {

    }

    /// <summary>
    /// Closes a span opened with GetColorStr, so coloured text reads as [RRGGBB]text[-].
    /// </summary>
    public string GetColorStrEnd()
    {
        return "[-]";
    }

    public string GetColorStr(enGameColor gameColor)
    {
        // White is the default for values without a case. Each hex code below matches the RGB
        // bytes that GetColor uses for the same enum value, so changing a colour means changing
        // both methods.
        string param = "[FFFFFF]";

        switch (gameColor)
        {
            case enGameColor.enGameColor_1:
                param = "[51d3fb]";
                break;
            case enGameColor.enGameColor_2:
                param = "[313131]";
                break;
            case enGameColor.enGameColor_3:
                param = "[00c3ff]";
                break;
            case enGameColor.enGameColor_4:
                param = "[ffa5a5]";
                break;
            case enGameColor.enGameColor_5:
                param = "[8db6ed]";
                break;
            case enGameColor.enGameColor_6:
                param = "[b4b4b4]";
                break;
            case enGameColor.enGameColor_7:
                param = "[9ffa6d]";
                break;
            case enGameColor.enGameColor_8:
                param = "[dadada]";
                break;
            case enGameColor.enGameColor_9:
                param = "[a0eeff]";
                break;
            case enGameColor.enGameColor_10:
                param = "[fff45c]";
                break;
            case enGameColor.enGameColor_11:
                param = "[1e3960]";
                break;
            case enGameColor.enGameColor_12:
                param = "[30f81b]";
                break;
            case enGameColor.enGameColor_13:
                param = "[ffad0e]";
                break;
            case enGameColor.enGameColor_14:
                param = "[bddff2]";
                break;
            case enGameColor.enGameColor_15:
                param = "[f11010]";
                break;
            case enGameColor.enGameColor_16:
                param = "[007205]";
                break;
            case enGameColor.enGameColor_17:
                param = "[000000]";
                break;
        }

        return param;
    }

    //随机播放战场背景音乐
    public void PlayRandomBGM()
    {
        // The global value is read as enSound ids joined by '#', e.g. "3#8#12". Random.Range with
        // int arguments excludes its upper bound, so one index from 0 to Length-1 is picked
        // uniformly.
        string strBGM = LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_RANDOM_BGM);
        string[] ids = strBGM.Split('#');

        if (ids.Length > 0)
        {
            // Every entry must parse as an integer; int.Parse throws on an empty or non-numeric
            // entry, so a value such as "3##8" or an empty value fails here.
            int id = int.Parse(ids[UnityEngine.Random.Range(0, ids.Length)]);
            // The parsed number is cast straight to enSound with no range check.
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayBGM((enSound)id, true);
        }
    }

    /// <summary>
    /// 颜色
    /// </summary>
    /// <param name="gameColor"></param>
    /// <returns></returns>
    public Color GetColor(enGameColor gameColor)
    {
        // Opaque white is the default for values without a case. Channels are byte values divided
        // by 255, e.g. 81/255 ≈ 0.318 for the red of enGameColor_1.
        Color color = new Color(1, 1, 1, 1);

        switch (gameColor)
        {
            case enGameColor.enGameColor_1:
                color = new Color(81 / 255.0f, 211 / 255.0f, 251 / 255.0f, 1);
                break;
            case enGameColor.enGameColor_2:
                color = new Color(49 / 255.0f, 49 / 255.0f, 49 / 255.0f, 1);
                break;
            case enGameColor.enGameColor_3:
                color = new Color(0, 195.0f / 255.0f, 1, 1);
                break;
            case enGameColor.enGameColor_4:
                color = new Color(1, 165 / 255.0f, 165 / 255.0f, 1);
                break;
            case enGameColor.enGameColor_5:
                color = new Color(141 / 255.0f, 182 / 255.0f, 237 / 255.0f, 1);
                break;
            case enGameColor.enGameColor_6:
                color = new Color(180 / 255.0f, 180 / 255.0f, 180 / 255.0f, 1);
                break;
            case enGameColor.enGameColor_7:
                color = new Color(159 / 255.0f, 250 / 255.0f, 109 / 255.0f, 1);
                break;
            case enGameColor.enGameColor_8:
                color = new Color(218 / 255.0f, 218 / 255.0f, 218 / 255.0f, 1);
                break;
            case enGameColor.enGameColor_9:
                color = new Color(160 / 255.0f, 238 / 255.0f, 1, 1);
                break;
            case enGameColor.enGameColor_10:
                color = new Color(1, 244 / 255.0f, 92 / 255.0f, 1);
                break;
            case enGameColor.enGameColor_11:
                color = new Color(30 / 255.0f, 57 / 255.0f, 96 / 255.0f, 1);
                break;
            case enGameColor.enGameColor_12:
                color = new Color(48 / 255.0f, 248 / 255.0f, 27 / 255.0f, 1);
                break;
            case enGameColor.enGameColor_13:
                color = new Color(1, 173 / 255.0f, 14 / 255.0f, 1);
                break;
            case enGameColor.enGameColor_14:
                color = new Color(189 / 255.0f, 223 / 255.0f, 242 / 255.0f, 1);
                break;
            case enGameColor.enGameColor_15:
                color = new Color(241 / 255.0f, 16 / 255.0f, 16 / 255.0f, 1);
                break;
            case enGameColor.enGameColor_16:
                color = new Color(0, 114 / 255.0f, 5 / 255.0f, 1);
                break;
            case enGameColor.enGameColor_17:
                color = new Color(0, 0, 0, 1);
                break;
        }

        return color;
    }

    /// <summary>
    /// 计算md5
    /// </summary>
    /// <param name="strText"></param>
    /// <returns></returns>
    public static string CalcStringMd5(string strText)
    {
        // A null strText makes GetBytes throw before any hashing.
        byte[] data = Encoding.Default.GetBytes(strText);
        MD5 md5 = MD5.Create();

        byte[] oByte = md5.ComputeHash(data);
        // The 16-byte MD5 digest becomes 32 lowercase hex characters, two per byte through the
        // "x2" format.
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < oByte.Length; i++)
        {
            sb.Append(oByte[i].ToString("x2"));
        }

        return sb.ToString();
    }

    /// <summary>
    /// 获取英雄卡牌品质图片
    /// </summary>
    /// <param name="enType"></param>
    /// <returns></returns>
    public string GetCardQualityIcon(WildRoleDetailScript.enTypeHeroCardQuality enType, CardTag_Type cardTag_Type = CardTag_Type.CardTag_Type_Tank)
    {
        // Fallback for a quality without a case and for any tag other than Tank or Skill; an
        // unmatched quality under the Skill tag still returns this hero name.
        string strResult = "btn_hero_blue";

        // The tag picks the name family (btn_hero_ or btn_skill_) and the quality picks the colour
        // suffix, e.g. Skill with Purple gives "btn_skill_purple".
        if (cardTag_Type == CardTag_Type.CardTag_Type_Tank)
        {
            switch (enType)
            {
                case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Green:
                    strResult = "btn_hero_green";
                    break;
                case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Blue:
                    strResult = "btn_hero_blue";
                    break;
                case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Orange:
                    strResult = "btn_hero_orange";
                    break;
                case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Purple:
                    strResult = "btn_hero_purple";
                    break;
                default:
                    break;
            }
        }
        else if (cardTag_Type == CardTag_Type.CardTag_Type_Skill)
        {
            switch (enType)
            {
                case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Green:
                    strResult = "btn_skill_green";
                    break;
                case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Blue:
                    strResult = "btn_skill_blue";
                    break;
                case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Purple:
                    strResult = "btn_skill_purple";
                    break;
                case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Orange:
                    strResult = "btn_skill_orange";
                    break;
                default:
                    break;
            }
        }

        return strResult;
    }

    /// <summary>
    /// 获取英雄卡牌品质名称
    /// </summary>
    /// <param name="enType"></param>
    /// <returns></returns>
    public string GetQualityName(WildRoleDetailScript.enTypeHeroCardQuality enType)
    {
        // Stays 0 for a quality without a case, and 0 is then passed to GetText like any other
        // key. The keys are not in case order: Orange maps to 2216 and Purple to 2215.
        int iKey = 0;

        switch (enType)
        {
            case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Green:
                iKey = 2213;
                break;
            case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Blue:
                iKey = 2214;
                break;
            case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Orange:
                iKey = 2216;
                break;
            case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Purple:
                iKey = 2215;
                break;
            default:
                break;
        }

        return LMMonoSignleton<LocManager>.GetInstance().GetText(iKey);
    }

    /// <summary>
    /// 获取英雄卡牌品质对应的颜色
    /// </summary>
    /// <param name="enType"></param>
    /// <returns></returns>
    public string GetCardQualityColor(WildRoleDetailScript.enTypeHeroCardQuality enType)
    {
        // Same quality-to-colour choice as GetCardQualityIcon with the hero tag, but with the
        // hero_btn_ prefix; unmatched qualities fall back to blue.
        string strResult = "hero_btn_blue";

        switch (enType)
        {
            case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Green:
                strResult = "hero_btn_green";
                break;
            case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Blue:
                strResult = "hero_btn_blue";
                break;
            case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Orange:
                strResult = "hero_btn_orange";
                break;
            case WildRoleDetailScript.enTypeHeroCardQuality.HeroCardQuality_Purple:
                strResult = "hero_btn_purple";
                break;
            default:
                break;
        }

        return strResult;
    }

    /// <summary>
    /// 获取英雄等级的背景
    /// </summary>
    /// <param name="iLevel"></param>
    /// <returns></returns>
    public string GetHeroLevelBg(int iLevel)
    {
        // Fallback for levels 0 and below or above 21. Ranges include their upper bound: 1-5,
        // 6-10, 11-15 and 16-21 select level4, level3, level2 and level1 in turn. For example,
        // level 12 gives "hero_ic_level2-2" and level 22 gives the fallback.
        string strResult = "hero_ic_level4-2";

        if (iLevel > 0 && iLevel <= 5)
        {
            strResult = "hero_ic_level4-2";
        }
        else if (iLevel > 5 && iLevel <= 10)
        {
            strResult = "hero_ic_level3-2";
        }
        else if (iLevel > 10 && iLevel <= 15)
        {
            strResult = "hero_ic_level2-2";
        }
        else if (iLevel > 15 && iLevel <= 21)
        {
            strResult = "hero_ic_level1-2";
        }

        return strResult;
    }

    /// <summary>
    /// 计算字符串
    /// </summary>
    /// <param name="strContent"></param>
    /// <returns></returns>
    public int CalculateString(string strContent)//计算字符串   
    {
        int iResult = 0;
        // Counts display width: chars from U+4E00 to U+9FA5 weigh 2 and every other char weighs 1,
        // since each later branch adds 1; e.g. "ab汉" gives 4. The loop runs per UTF-16 char, so
        // each half of a surrogate pair adds 1, and null input throws.
        foreach (char c in strContent.ToCharArray())
        {
            if ((int)c >= 0x4E00 && (int)c <= 0x9FA5) // 汉字   
                iResult += 2;
            else if ((int)c >= 0x0000 && (int)c <= 0x00FF) // 英文字符   
                iResult += 1;
            else if ((int)c >= 0x30A0 && (int)c <= 0x30FF) // 片假名   
                iResult += 1;
            else if ((int)c >= 0x3100 && (int)c <= 0x312F) // 注音符号   
                iResult += 1;
            else//其他字符   
                iResult += 1;
        }
        return iResult;
    }

    /// <summary>
    /// 截取输入的string
    /// </summary>
    /// <param name="strContent"></param>
    /// <param name="MaxplacesNum"></param>
    /// <returns></returns>
    public string SubInputString(string strContent, int MaxplacesNum)
    {
        // Keeps the longest prefix whose weight, counted as in CalculateString, stays within
        // MaxplacesNum.
        string strResult = string.Empty;
        int iReslt = 0;
        foreach (char c in strContent.ToCharArray())
        {
            if ((int)c >= 0x4E00 && (int)c <= 0x9FA5) // 汉字   
                iReslt += 2;
            else if ((int)c >= 0x0000 && (int)c <= 0x00FF) // 英文字符   
                iReslt += 1;
            else if ((int)c >= 0x30A0 && (int)c <= 0x30FF) // 片假名   
                iReslt += 1;
            else if ((int)c >= 0x3100 && (int)c <= 0x312F) // 注音符号   
                iReslt += 1;
            else//其他字符   
                iReslt += 1;
            // Stops at the first char that would exceed the limit, even if a later narrower char
            // would still fit. For example, "ab汉c" with a limit of 3 weighs 1, 2, then 4 and
            // returns "ab". A limit of 0 or less returns an empty string.
            if (iReslt <= MaxplacesNum)
            {
                strResult += c;
            }
            else
            {
                return strResult;
            }
        }
        return strResult;
    }

    /// <summary>
    /// 获取小时
    /// </summary>
    /// <param name="iSecond"></param>
    /// <returns></returns>
    public int GetHourBySecond(int iSecond)
    {
        // 秒
        int iMinute = (int)iSecond / 60;
        iSecond = (int)iSecond % 60;

        // 分钟
        int iHour = (int)iMinute / 60;

        // Returns whole hours, truncated: 7300 seconds give 121 minutes and then 2 hours. Negative
        // input truncates toward zero, so -3700 gives -1.
        return iHour;
    }

    /// <summary>
    /// 根据小时获取描述
    /// </summary>
    /// <param name="iHour"></param>
    /// <returns></returns>
    public string GetDscTimeByHour(int iHour)
    {
        // Builds the day and hour parts with no separator between them. For example, 50 hours give
        // "2" + day text + "2" + hour text, and 24 hours give only the day part.
        string strResult = string.Empty;

        if (iHour > 0)
        {
            // 天
            int iDay = (int)iHour / 24;
            iHour = (int)iHour % 24;

            if (iDay > 0)
            {
                strResult = strResult + iDay + LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_GAMEMODEL_DSC_DAY);
            }

            if (iHour > 0)
            {
                strResult = strResult + iHour + LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_GAMEMODEL_DSC_HOUR);
            }
        }

        // Zero or negative hours skip the block above and are shown as 1 hour rather than left
        // empty.
        if (strResult == string.Empty)
        {
            strResult = strResult + 1 + LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_GAMEMODEL_DSC_HOUR);
        }

        return strResult;
    }

    /// <summary>
    /// 根据秒返回免费宝箱的描述
    /// </summary>
    /// <param name="iSecond"></param>
    /// <returns></returns>
    public string GetFreeChestDscTimeBySecond(int iSecond)
    {
        string strResult = string.Empty;

        // Zero or negative seconds return an empty string. Otherwise the text is H:MM:SS, with
        // minutes and seconds padded to two digits and hours neither padded nor capped at 24.
        if (iSecond > 0)
        {
            // 秒
            int iMinute = (int)iSecond / 60;
            iSecond = (int)iSecond % 60;

            // 分
            int iHour = (int)iMinute / 60;
            iMinute = (int)iMinute % 60;

            // For example, 3725 seconds give 62 minutes and 5 seconds, then 1 hour and 2 minutes,
            // so "1:02:05"; 90000 seconds give "25:00:00".
            strResult = iHour + ":" + (iMinute > 9 ? string.Empty : "0") + iMinute + ":" + (iSecond > 9 ? string.Empty : "0") + iSecond;
        }

        return strResult;
    }

    /// <summary>
    /// 根据秒获取清理时需要的时间
    /// </summary>
    /// <param name="iSecond"></param>
    /// <returns></returns>
    public string GetDscTimeBySecond(int iSecond)
    {
        string strResult = string.Empty;

        // Leftover seconds are dropped, so the text is rounded down to whole minutes; zero or
        // negative input returns an empty string.
        if (iSecond > 0)
        {
            // 秒
            int iMinute = (int)iSecond / 60;

            // 分钟
            int iHour = (int)iMinute / 60;
            iMinute = (int)iMinute % 60;

            if (iHour > 0)
            {
                strResult = strResult + iHour + LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_GAMEMODEL_DSC_HOUR);
            }

            if (iMinute > 0)
            {
                // The space is added even when no hour part precedes it. So 120 seconds give " 2"
                // + minute text with a leading space, while 3725 seconds give "1" + hour text + "
                // 2" + minute text.
                strResult = strResult + " " + iMinute + LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_GAMEMODEL_DSC_MINTUTE);
            }

            // Reached only for 1 to 59 seconds, which are shown as 1 minute; a whole number of
            // hours always yields the hour part.
            if (strResult == string.Empty)
            {
                strResult = strResult + 1 + LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_GAMEMODEL_DSC_MINTUTE);
            }
        }

        return strResult;
    }

    /// <summary>
    /// 相机透视修正
    /// </summary>
    /// <param name="camera"></param>
    public static void SetCameraPerspective(Camera camera)
    {
        // Mathf.Tan takes radians, so the angle in degrees is converted before the call.
        // Only the Y position changes; x and z are kept.
        if (camera != null)
            camera.transform.localPosition = new Vector3(camera.transform.localPosition.x, GameTool.CAMERAVIEW / (2 - 2 * Mathf.Tan((45 + camera.fieldOfView / 2) * Mathf.Deg2Rad)), camera.transform.localPosition.z);

    }


}
