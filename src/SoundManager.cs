using System.Collections.Generic;
using UnityEngine;

public partial class SoundManager : MonoBehaviour
{

	/// <summary>
	/// Holds the last SoundManager that ran Awake; a second instance replaces the reference, and
	/// the first is not destroyed.
	/// </summary>
	public static SoundManager self;


	/// <summary>
	/// 主音频
	/// </summary>
	public AudioSource bgAS;
	/// <summary>
	/// 特效音频
	/// </summary>
	public AudioSource effectAS;
	/// <summary>
	/// 临时对话音频
	/// </summary>
	public AudioSource speakAS;
	/// <summary>
	/// 临时声明循环音频
	/// </summary>
	public AudioSource loopAS;
	/// <summary>
	/// 新手教学语音
	/// </summary>
	public AudioSource teachAs;
	/// <summary>
	/// 人长说话声音
	/// </summary>
	public AudioSource manSpeakAs;
	public AudioClip exit, level, upgrade, revive,N_Start,S_Start,start, shop,buy, recieve;
	/// <summary>
	/// 战斗场景音乐
	/// </summary>
	public AudioClip bg_fight, bg_boss, bg_miracal;
	/// <summary>
	/// 宠物界面音乐
	/// </summary>
	public AudioClip bg_PetRole, bg_Qte;
	/// <summary>
	/// 奥特慢切换音效
	/// </summary>
	public AudioClip[] ef_Aoteman;
	/// <summary>
	/// 奥特曼待机音效
	/// </summary>
	public AudioClip[] ef_AtmIdle;
	/// <summary>
	/// 奥特曼攻击音效
	/// </summary>
	public AudioClip[] ef_AtmAttack;
	/// <summary>
	/// 奥特曼大招音效
	/// </summary>
	public AudioClip[] ef_AtmShowTime;
	/// <summary>
	/// 奥特曼显示飞行音效
	/// </summary>
	public AudioClip ef_AtmshowWing;
	/// <summary>
	/// 飞行音效
	/// </summary>
	public AudioClip[] ef_Fly;
	/// <summary>
	/// 宠物音效
	/// </summary>
	public AudioClip[] ef_Pet;
	/// <summary>
	/// 必杀技音效
	/// </summary>
	public AudioClip[] ef_Holy;
	/// <summary>
	/// 主角死亡音效
	/// </summary>
	public AudioClip ef_dead;
	/// <summary>
	/// 复活
	/// </summary>
	public AudioClip ef_revive;
	/// <summary>
	/// 游戏结束胜利
	/// </summary>
	public AudioClip ef_win;
	/// <summary>
	/// 游戏结束失败
	/// </summary>
	public AudioClip ef_fail;
	/// <summary>
	/// 爆分
	/// </summary>
	public AudioClip ef_star;
	/// <summary>
	/// 切换奥特曼
	/// </summary>
	public AudioClip[] ef_switch;
	/// <summary>
	/// 天降宠物音效
	/// </summary>
	public AudioClip[] petComeAudioClip;
	#region 变量参数
	/// <summary>
	/// 所有声音是否播放
	/// </summary>
	public bool beAllSoundPlay = false;
	/// <summary>
	/// Keyed by clip name, so two different clips with the same name share one entry.
	/// </summary>
	Dictionary<string, float> EffectAudioDic = new Dictionary<string, float>();
	//变量
	AudioClip tempBgAudio;
	#endregion
	#region 内置方法

	void Awake()
	{
		self = this;
		// Keeps the manager and its audio sources alive across scene loads.
		GameObject.DontDestroyOnLoad(gameObject);
	}

	#endregion
	#region 外置方法


	#region 声 音 控 制
	/// <summary>
	/// 设置所有音频播放
	/// </summary>
	public void SetAllSoundPlay()
	{
		// Sets the volumes only: playback is not resumed, and loopAS follows the speak and
		// man-speak volumes.
		beAllSoundPlay = true;
		SetBgAudioVolume(1.0f);
		SetEffectAudioVolume(1.0f);
		SetSpeakAudioVolume(1.0f);
		SetTeachAudioVolume(1.0f);
		SetManSpeakAudioVolume(1.0f);
	}

	/// <summary>
	/// 设置所有音频停止
	/// </summary>
	public void SetAllSoundStop()
	{
		beAllSoundPlay = false;
		SetBgAudioVolume(0.0f);
		SetEffectAudioVolume(0.0f);
		SetSpeakAudioVolume(0.0f);
		SetTeachAudioVolume(0.0f);
		SetManSpeakAudioVolume(0.0f);
	}

	/// <summary>
	/// 设置特效声音
	/// </summary>
	/// <param name="audioClip"></param>
	public void SetEffectAC(AudioClip audioClip)
	{
		// PlayOneShot layers clips and does not replace effectAS.clip, so overlapping effects all
		// play.
		effectAS.PlayOneShot(audioClip);

	}



	/// <summary>
	/// 设置人物说话声音
	/// </summary>
	/// <param name="audioClip"></param>
	public void SetManSpeakAC(AudioClip audioClip)
	{
		// A null clip is ignored, so the current speech keeps playing.
		if (audioClip == null)
		{
			return;
		}
		manSpeakAs.Stop();
		manSpeakAs.clip = audioClip;
		manSpeakAs.Play();
	}

	/// <summary>
	/// 停止人物说话声音
	/// </summary>
	public void SetStopManSpeakAC()
	{
		manSpeakAs.Stop();
	}

	/// <summary>
	/// 设置说话语音播放
	/// </summary>
	public void SetPlaySpeakAC(AudioClip audioClip)
	{
		if (audioClip == null)
		{
			return;
		}
		speakAS.Stop();
		speakAS.clip = audioClip;
		speakAS.Play();
	}

	/// <summary>
	/// 设置说话播放才停止
	/// </summary>
	public void SetStopSpeakAC()
	{
		speakAS.Stop();
	}

	/// <summary>
	/// 设置循环临时音频
	/// </summary>
	/// <param name="audioClip"></param>
	public void SetPlayloopAC(AudioClip audioClip)
	{
		// No null check, unlike the speak methods: null leaves loopAS with no clip before Play.
		loopAS.clip = audioClip;
		loopAS.Play();
	}
	/// <summary>
	///  设置循环临时音频
	/// </summary>
	/// <param name="isPlay"></param>
	public void SetPlayloopAC(bool isPlay)
	{
		if (isPlay)
		{
			loopAS.Play();
		}
		else
		{
			loopAS.Stop();
		}
	}

	/// <summary>
	/// 设置背景音乐
	/// </summary>
	/// <param name="audioClip"></param>
	public void SetPlayBgAC(AudioClip audioClip)
	{
		bgAS.clip = audioClip;
		bgAS.Play();
	}
	/// <summary>
	/// 控制背景音乐暂停或播放
	/// </summary>
	/// <param name="isPlay"></param>
	public void SetPlayBgAC(bool isPlay)
	{
		if (isPlay)
		{
			bgAS.Play();
		}
		else
		{
			bgAS.Stop();
		}
	}

	/// <summary>
	/// 设置背景音量
	/// </summary>
	/// <param name="volume"></param>
	public void SetBgAudioVolume(float volume)
	{
		bgAS.volume = volume;
	}

	/// <summary>
	/// 设置说话声音
	/// </summary>
	/// <param name="volume"></param>
	public void SetSpeakAudioVolume(float volume)
	{
		// loopAS shares the speak volume; SetManSpeakAudioVolume also writes it, and whichever
		// runs last wins.
		loopAS.volume = volume;
		speakAS.volume = volume;
	}
	/// <summary>
	/// 设置人物说话声音
	/// </summary>
	/// <param name="volume"></param>
	public void SetManSpeakAudioVolume(float volume)
	{
		loopAS.volume = volume;
		manSpeakAs.volume = volume;
	}
	/// <summary>
	/// 设置特效音量
	/// </summary>
	/// <param name="volume"></param>
	public void SetEffectAudioVolume(float volume)
	{
		effectAS.volume = volume;
	}

	/// <summary>
	/// 循环音频停止
	/// </summary>
	public void SetLoopAudioStop()
	{
		loopAS.Stop();
	}
	#endregion

	/// <summary>
	/// 设置宠物界面音乐播放
	/// </summary>
	/// <param name="isStart"></param>
	public void SetPlayPetRoleAudio(bool isStart)
	{
		//播放
		if (isStart)
		{
			// Stores the current clip once; calling twice with true overwrites it with bg_PetRole,
			// so the original track is lost.
			tempBgAudio = bgAS.clip;
			SetPlayBgAC(bg_PetRole);
		}
		else//停止
		{
			// With no earlier start, tempBgAudio is null and the background goes silent.
			SetPlayBgAC(tempBgAudio);
			tempBgAudio = null;
		}

	}

	#endregion
}
