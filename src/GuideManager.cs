using System.Collections.Generic;
using UnityEngine;
using GSProto;

/// <summary>
/// 新手引导
/// mGuideList holds the guide steps showing now, the first one is the current step. A step that
/// is finished is kept in PlayerPrefs and is not offered again.
/// </summary>
public class GuideManager : LMMonoSignleton<GuideManager>
{
    public List<enGuide> mGuideList = new List<enGuide>();

    public void AddGuide(enGuide guide)
    {
        if (!mGuideList.Contains(guide))
        {
            mGuideList.Add(guide);
        }
    }

    public bool IsGuide(enGuide guide)
    {
        return mGuideList.Contains(guide);
    }

    /// <summary>
    /// True while the step still waits to be finished (callers add or finish it only then).
    /// </summary>
    public bool IsGuideFinish(enGuide guide)
    {
        return PlayerPrefs.GetInt("GuideFinish_" + (int)guide, 0) == 0;
    }

    /// <summary>
    /// Takes the step off the list; with bFinish it is also marked finished.
    /// </summary>
    public void ReMoveGuide(enGuide guide, bool bFinish = false)
    {
        mGuideList.Remove(guide);
        if (bFinish)
        {
            PlayerPrefs.SetInt("GuideFinish_" + (int)guide, 1);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Hides the step for now; it is not finished.
    /// </summary>
    public void TempReMove(enGuide guide)
    {
        mGuideList.Remove(guide);
    }

    /// <summary>
    /// Ends the guide: every step is finished.
    /// </summary>
    public void ReMoveAllGuide()
    {
        for (int i = 0; i < (int)enGuide.GuideBattleMax; ++i)
        {
            ReMoveGuide((enGuide)i, true);
        }
    }

    /// <summary>
    /// Tells the server the newbie guide step the player reached.
    /// </summary>
    public void SendUpdateGuide(int iGuideStep)
    {
        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_UPDATE_GUIDESTEP;
        msg.csUpdateGuideStep = new CMD_UPDATE_GUIDESTEP_CS();
        msg.csUpdateGuideStep.iGuideStep = iGuideStep;
        PBNetworkWrapper.SendData(msg);
    }
}
