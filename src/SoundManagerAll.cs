/*
 * Adds a per-clip effect gate, a save and restore of the background track, chapter-based battle
 * music and teach audio controls. The gate keeps its state in EffectAudioDic, and
 * TemporaryBgAc(true) must precede TemporaryBgAc(false).
 */
using UnityEngine;

public partial class SoundManager : MonoBehaviour
{
    bool isBeforeBgPlaying;
    AudioClip acBefore;
    /// <summary>
    /// 达成特效音的准备
    /// </summary>
    /// <param name="CurAudioClip">当前特效音结构体</param>
    /// <returns></returns>
    bool isCanPlayEffect(AudioClip CurAudioClip)
    {
        // The gate is keyed by clip name. The first time a clip is seen, its length is recorded
        // and play is allowed. After that, play is allowed only once the stored value is 0 or
        // less.
        if (EffectAudioDic.ContainsKey(CurAudioClip.name))
        {
            if (EffectAudioDic[CurAudioClip.name] <= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            EffectAudioDic.Add(CurAudioClip.name, CurAudioClip.length);
            return true;
        }
    }

    /// <summary>
    /// 声音缓存功能
    /// </summary>
    /// <param name="isStart"></param>
    public void TemporaryBgAc(bool isStart)
    {
        if (isStart) // 准备暂时播放声音
        {
            isBeforeBgPlaying = bgAS.isPlaying;
            acBefore = bgAS.clip;
        }
        else
        {
            // Setting the clip always starts playback, so the second call stops it again if the
            // music wasn't playing when it was saved.
            SetPlayBgAC(acBefore);
            SetPlayBgAC(isBeforeBgPlaying);
        }
    }

    /// <summary>
    /// 随机播放战斗音乐
    /// </summary>
    public void PlayBgAudioClip()
    {
        // A negative chapter index, or a chapter with no level_bgfight, falls back to bg_fight;
        // the || keeps the array from being indexed at -1.
        if (DataManager.Instance.selectChapterI < 0 || LevelManger.Instance.levelInfors[DataManager.Instance.selectChapterI].level_bgfight == null)
        {
            SetPlayBgAC(bg_fight);
        }
        else
        {
            SetPlayBgAC(LevelManger.Instance.levelInfors[DataManager.Instance.selectChapterI].level_bgfight);
        }
    }
    /// <summary>
    /// 设置新手音频导航
    /// </summary>
    /// <param name="audioClip"></param>
    public void SetTeachAudioPlay(AudioClip audioClip)
    {
        teachAs.clip = audioClip;
        teachAs.Play();
    }

    /// <summary>
    /// 设置新手音频停止
    /// </summary>
    public void SetStopTeachAudio()
    {
        teachAs.Stop();
    }

    /// <summary>
    /// 设置新手音频音量
    /// </summary>
    /// <param name="volume"></param>
    public void SetTeachAudioVolume(float volume)
    {
        teachAs.volume = volume;
    }
}
