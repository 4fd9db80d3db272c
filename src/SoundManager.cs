using System.Collections.Generic;
using FenbeNex;

/// <summary>
/// 声音配置
/// The Sound table (enSound id to the clip name LMAudioSgl plays) and the GuideSound table
/// (the guide's voice lines).
/// </summary>
public class SoundManager : LMMonoSignleton<SoundManager>
{
    private Dictionary<int, SoundItem> mSoundItemDic = new Dictionary<int, SoundItem>();
    private Dictionary<int, GuideSoundItem> mGuideSoundItemDic = new Dictionary<int, GuideSoundItem>();

    public void Initlize()
    {
        LMMonoSignleton<GameRes>.GetInstance().LoadData<Sound, SoundItem>("Sound", false, true);
        List<SoundItem> soundList = LMMonoSignleton<GameRes>.GetInstance().GetData<SoundItem>();
        if (soundList != null)
        {
            for (int i = 0; i < soundList.Count; ++i)
            {
                mSoundItemDic[soundList[i].mID] = soundList[i];
            }
        }

        LMMonoSignleton<GameRes>.GetInstance().LoadData<GuideSound, GuideSoundItem>("GuideSound", false, true);
        List<GuideSoundItem> guideList = LMMonoSignleton<GameRes>.GetInstance().GetData<GuideSoundItem>();
        if (guideList != null)
        {
            for (int i = 0; i < guideList.Count; ++i)
            {
                mGuideSoundItemDic[guideList[i].mID] = guideList[i];
            }
        }
    }

    /// <summary>
    /// The clip name of the sound, or an empty string when the table has none.
    /// </summary>
    public string GetSoundStr(enSound id)
    {
        SoundItem item = null;
        if (mSoundItemDic.TryGetValue((int)id, out item))
        {
            return item.mValue;
        }
        return string.Empty;
    }

    public GuideSoundItem GetGuideSoundItem(int iID)
    {
        GuideSoundItem item = null;
        mGuideSoundItemDic.TryGetValue(iID, out item);
        return item;
    }
}
