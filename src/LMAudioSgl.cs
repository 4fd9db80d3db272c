/*
 * Plays music and sounds as a singleton. Music uses one AudioSource kept on this object, a single
 * voice source is replaced on each call, and a looping effect source is created once and reused.
 * Mute settings are read from PlayerPrefs on every play, where 0 means on. Clips are loaded from
 * the sound asset bundle by a name that SoundManager resolves from an enSound id.
 */
using UnityEngine;

public class LMAudioSgl : LMMonoSignleton<LMAudioSgl>
{
    /// <summary>
    /// Name from the last PlayBGM call, recorded even while music is muted.
    /// </summary>
    public string nowBgmName = string.Empty;

    public AudioSource mBgmAS;
    public AudioSource mPlayVoice;
    public AudioSource mLoopVoice;

    /// <summary>
    /// Music state at the last sync; syncStateByPrefs compares the current pref against it to
    /// decide whether to play or pause.
    /// </summary>
    public bool isBGMOpen = true;
    public bool isSoundEffectOpen = true;

    void OnDestroy()
    {
        mBgmAS = null;
        mPlayVoice = null;
    }

    void Start()
    {
        syncStateByPrefs();
    }

    public void Stop()
    {
        if (mBgmAS == null)
        {
            Debug.Log("mBgmAS  is null!!!!");
            return;
        }

        if (mBgmAS != null)
        {
            mBgmAS.Stop();
        }
    }

    public void PlayBGM(enSound id, bool loop = true)
    {
        var strid = LMMonoSignleton<SoundManager>.GetInstance().GetSoundStr(id);
        PlayBGM(strid, loop);
    }

    public void PlayBGM(string str, bool loop = true)
    {
        // When music is muted, the clip and loop flag are still set without playing, so a later
        // sync can start it.
        bool mCurBGMOpen = PlayerPrefs.GetInt(LocalConstKey.MusicMute, 0) == 0;

        nowBgmName = str;
        // Reuses the AudioSource already on this object or adds one, so every BGM call drives the
        // same source.
        mBgmAS = GetComponent<AudioSource>();
        if (mBgmAS == null)
        {
            mBgmAS = gameObject.AddComponent<AudioSource>();
        }


        mBgmAS.Stop();
        mBgmAS.clip = GetAudioClip(str);
        mBgmAS.loop = loop;
        if (mCurBGMOpen)
        {
            mBgmAS.Play();
        }
    }

    public void PlayLoopSoundEffect(enSound id)
    {
        isSoundEffectOpen = PlayerPrefs.GetInt("BattleMute", 0) == 0;

        if (isSoundEffectOpen)
        {
            if (mLoopVoice == null)
            {
                // The first call creates the source through NGUITools.PlaySound and marks it
                // looping. Later calls swap the clip on that same source.
                mLoopVoice = NGUITools.PlaySound(GetAudioClip(LMMonoSignleton<SoundManager>.GetInstance().GetSoundStr(id)));
                mLoopVoice.loop = true;
                mLoopVoice.Play();
            }
            else
            {
                mLoopVoice.clip = GetAudioClip(LMMonoSignleton<SoundManager>.GetInstance().GetSoundStr(id));
                mLoopVoice.Play();
            }
        }
    }
    public void StopPlayLoopSoundEffect()
    {
        if (mLoopVoice != null)
        {
            mLoopVoice.Stop();
        }
    }

    public void PlayUISoundEffect(AudioClip audio)
    {
        isSoundEffectOpen = PlayerPrefs.GetInt("BattleMute", 0) == 0;
        if (isSoundEffectOpen)
        {
            NGUITools.PlaySound(audio);
        }
    }

    public void syncStateByPrefs()
    {

        bool mCurBGMOpen = PlayerPrefs.GetInt(LocalConstKey.MusicMute, 0) == 0;

        if (mBgmAS != null)
        {
            // Acts only when the pref changed since the last sync. For example, with isBGMOpen
            // true and MusicMute now 1 it pauses, and when MusicMute goes back to 0 it plays
            // again.
            if (mCurBGMOpen != isBGMOpen)
            {
                if (mCurBGMOpen)
                {
                    mBgmAS.Play();
                }
                else
                {
                    mBgmAS.Pause();
                }

            }
        }

        isBGMOpen = mCurBGMOpen;
        // The effect flag is refreshed here too, though the play methods read their own key again
        // before each sound.
        isSoundEffectOpen = PlayerPrefs.GetInt(LocalConstKey.BattleMute, 0) == 0;
    }

    public void PlayVoice(enSound id)
    {
        PlayVoice(LMMonoSignleton<SoundManager>.GetInstance().GetSoundStr(id));
    }

    public void PlayVoice(string voice)
    {

        isSoundEffectOpen = PlayerPrefs.GetInt("BattleMute", 0) == 0;

        if (isSoundEffectOpen)
        {
            // Stops the previous voice so only the newest one is heard.
            if (mPlayVoice != null)
            {
                mPlayVoice.Stop();
            }
            var audioClip = GetAudioClip(voice);
            mPlayVoice = NGUITools.PlaySound(audioClip);
        }
    }

    public void StopPlayVoice()
    {
        if (mPlayVoice != null)
        {
            mPlayVoice.Stop();
        }
    }

    public void PlayUISoundEffect(enSound id, GameObject go = null)
    {
        var strid = LMMonoSignleton<SoundManager>.GetInstance().GetSoundStr(id);
        PlayUISoundEffect(strid, go);
    }

    public void PlayUISoundEffect(string str, GameObject go = null)
    {

        isSoundEffectOpen = PlayerPrefs.GetInt("BattleMute", 0) == 0;

        if (isSoundEffectOpen)
        {
            // Without a GameObject the clip plays as a flat UI sound; with one, Audio3D plays it
            // positioned on that object.
            if (go == null)
            {
                NGUITools.PlaySound(GetAudioClip(str));
            }
            else
            {
                Audio3D.Play3DSoundEffect(GetAudioClip(str), go);
            }
        }
    }

    public AudioClip GetAudioClip(enSound enType)
    {
        return GetAudioClip(LMMonoSignleton<SoundManager>.GetInstance().GetSoundStr(enType));
    }

    public AudioClip GetAudioClip(string str)
    {
        // Returns null when the asset is missing or is not an AudioClip.
        return AssetBundleMgr.GetAssetObject(enResType.enResType_Sound, str) as AudioClip;
    }
}
