/*
 * Animates a "finding" label: once per second it resets the localized text and appends mSec % 6
 * dots, so the dot count cycles 0, 1, 2, 3, 4, 5, 0.
 */
using UnityEngine;
using GSProto;
using FenbeNex;

public class UIChampionshipOnBattleSearchScript : MonoBehaviour
{
    public UILabel mText;
    int mSec = 0;
    void OnDestroy()
    {
        mText = null;
    }

    void Start()
    {
        InvokeRepeating("invokePerSec", 0, 1f);
    }

    void invokePerSec()
    {
        mText.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KET_CHAM_ONBATTLE_FINDINGDES);
        for (int i = 0; i < mSec % 6; ++i)
        {
            mText.text += ".";
        }
        mSec++;
    }
}
