/*
 * A tab bar that shows one button per data entry and hides the rest. On a button click it marks
 * that button selected and reports its index to a listener.
 */
using UnityEngine;
using System.Collections.Generic;

public class WildSocialTapScript : MonoBehaviour
{
    public WildSocialTapItemScript[] mWildSocialTapItemScript;

    public delegate void OnTapEvent(int iIndex);

    public OnTapEvent onTapEvent;

    public void SetDisplay(List<TapItemData> tapItemDataList)
    {
        for (int i = 0; i < mWildSocialTapItemScript.Length; i++)
        {
            // Buttons past the data count are hidden. With three buttons and two entries, the
            // third is hidden.
            if (i < tapItemDataList.Count)
            {
                mWildSocialTapItemScript[i].gameObject.SetActive(true);
                mWildSocialTapItemScript[i].SetContent(tapItemDataList[i]);
            }
            else
            {
                mWildSocialTapItemScript[i].gameObject.SetActive(false);
            }
        }
    }

    void OnDestroy()
    {
        onTapEvent = null;

        for (int i = 0; i < mWildSocialTapItemScript.Length; i++)
        {
            mWildSocialTapItemScript[i] = null;
        }
        mWildSocialTapItemScript = null;
    }

    public void OnTabEvent(GameObject obj)
    {
        for(int i=0; i<mWildSocialTapItemScript.Length; i++)
        {
            mWildSocialTapItemScript[i].SetSelected(false);
        }

        WildSocialTapItemScript wildSocialTap = obj.GetComponent<WildSocialTapItemScript>();
        if (wildSocialTap != null)
        {
            wildSocialTap.SetSelected(true);
        }

        if (onTapEvent != null)
        {
            // The index comes from the clicked object's name, so each button must be named with a
            // number such as 1, 2 or 3.
            onTapEvent(int.Parse(obj.name));
        }
    }
}
