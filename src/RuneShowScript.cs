/*
 * Shows one rune's picture, localized name and property lines. RefreshUI loads the rune's config
 * and parses its property string into a list. It hides every property row, then fills as many rows
 * as both the list and the row count allow. The last id given is kept, so a later call with no
 * argument draws the same rune again.
 */
using System;
using System.Collections.Generic;
using GSProto;
using FenbeNex;
using UnityEngine;

public class RuneShowScript : MonoBehaviour
{
    public UITextureInfo mT;
    public UILabel mName;
    public RuneZonePropTextScript[] mPropTexts;
    private int mRuneId;

    private void OnDestroy()
    {
        mT = null;
        mName = null;
        for (var i = 0; i < mPropTexts.Length; i++)
        {
            mPropTexts[i] = null;
        }
        mPropTexts = null;
    }

    /// <summary>
    /// A runeId of 0 or less keeps the stored id. It only logs and returns when no id has ever been
    /// set, or when the config lookup fails.
    /// </summary>
    public void RefreshUI(int runeId = 0)
    {
        if (runeId > 0)
        {
            mRuneId = runeId;
        }

        if (mRuneId <= 0)
        {
            Debug.LogError("未知 runeId");
            return;
        }

        FenbeNex.RuneItem data = LMMonoSignleton<RuneFactory>.GetInstance().GetRuneItemByID(mRuneId);
        if (data == null)
        {
            Debug.LogError("Null loData");
            return;
        }

        mT.SetDisplay(data.mArtID, true, null);
        mName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(data.mName);
        List<PropData> prop = LMMonoSignleton<RuneFactory>.GetInstance().CSVStringToPropDataList(data.mProperty);
        // Every row is hidden first, so rows from a rune with more properties don't stay on
        // screen.
        for (int i = 0; i < mPropTexts.Length; i++)
        {
            mPropTexts[i].gameObject.SetActive(false);
        }
        // For example, 4 rows and 2 properties show rows 0 and 1; 4 rows and 6 properties show the
        // first 4 properties.
        for (int i = 0, iMax = Mathf.Min(mPropTexts.Length, prop.Count); i < iMax; i++)
        {
            mPropTexts[i].gameObject.SetActive(true);
            mPropTexts[i].SetDisplay(prop[i]);
        }
    }
}
