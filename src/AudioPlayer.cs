/*
 * Wraps one AudioSource added to a given GameObject and controls its volume, fades, pause and
 * teardown. The volume heard is the per-play volume (PreSetVolume) times the channel volume
 * (EnvirnmentVol), which AudioController pushes in. Tick is called by the owning controller. It
 * applies a fade-in at the clip start, a fade-out near the clip end, or a forced fade-out that
 * ends in Stop. Destroy marks the player, and the controller's next Tick removes it.
 */
using UnityEngine;
using ObraDor;

public class AudioPlayer
{
	private GameObject gobj;
	private AudioSource source;

	private float EnvirnmentVol;
	private float TargetVolume;
	private float PreSetVolume;

	//淡入
	private float FadeInPeriod;
	private bool needFadeIn;
	private float FadeInMark;

	//淡出
	private float FadeOutPeriod;
	private bool needFadeOut;
	private float FadeOutMark;

	//循环播放.
	private bool isLoop;

	//播放时间
	private float ClipLength;

	//暂停.
	private bool isPause;

	//待销毁
	private bool isPendingKill;
	
	//强制淡出
	private bool isForceFadeOut;
	
	private float ForceFadeoutPeriod;
	
	private float ForceFadeoutPassed;

	private bool isFading = false;

	/// <summary>
	/// Initializes a new instance of the <see cref="AudioPlayer"/> class.
	/// </summary>
	/// <param name="o">O.</param>
	public AudioPlayer (GameObject o)
	{
		//音效gObj
		gobj = o;
		//添加生成的音效gObj Audio Source组件
		source = o.AddComponent<AudioSource> ();

		//环境声音初始值
		EnvirnmentVol = 0.00f;

		//重置参数
		Reset ();
	}
	
	/// <summary>
	/// Disables the source and clears the clip, the volume and all fade state. It leaves
	/// EnvirnmentVol, the forced-fade fields and the pending-kill flag unchanged.
	/// </summary>
	public void Reset ()
	{
		//停用Audio
		source.enabled = false;
		//设置属性
		source.clip = null;
		source.volume = 0;
		FadeInPeriod = 0;
		FadeOutPeriod = 0;
		ClipLength = 0;
		isPause = false;
		FadeInMark = 0;
		FadeOutMark = 0;
		needFadeIn = false;
		needFadeOut = false;
		PreSetVolume = 0;
		TargetVolume = 0;
		isLoop = false;
	}
	
	public void SetAudioClip (AudioClip clip)
	{
		source.clip = clip;
		// A null clip leaves ClipLength at its previous value.
		if (clip != null) {
			ClipLength = clip.length;
		}
	}
	
	public void SetAudioClip (string AudioName, ResourceLoader.ResType resType)
	{
		if (AudioName == null)
			return;
		Object resObject = ResourceLoader.getInstance ().Load(AudioName,resType);

		AudioClip ac = resObject as AudioClip;
		SetAudioClip (ac);
	}
	
	public void Play (float delay = 0f, float volume = 1f,  bool loop = false)
	{
		if (source.clip == null)
			return;
		//循环
		source.loop = loop;
		
		PreSetVolume = volume;
		
		// This overload does no fading; the volume is per-play volume times channel volume, for
		// example 0.8 × 0.5 = 0.4.
		source.volume = PreSetVolume * EnvirnmentVol;
		
		source.enabled = true;
		
		source.PlayDelayed(delay);
	}
	
	public void Play (float delay, float volume, float fadeIn, float fadeOut, bool loop = false)
	{
		
		if (source.clip == null) {
			MyDebug.log("required source clip is null");
			return;
		}
		//循环
		source.loop = loop;
		
		//淡入.
		FadeInPeriod = fadeIn;
		
		//淡出
		FadeOutPeriod = fadeOut;
		
		
		// Fade-in runs while source.time is below fadeIn. Fade-out starts at the clip length minus
		// fadeOut, so a 10 s clip with fadeOut 2 starts fading at 8 s.
		FadeInMark = FadeInPeriod;
		
		FadeOutMark = source.clip.length - FadeOutPeriod;

		PreSetVolume = volume;
		
		TargetVolume = volume * EnvirnmentVol;
		
		needFadeIn = true;
		needFadeOut = true;
		
		source.enabled = true;
		
		source.PlayDelayed(delay);
	}
	
	public bool IsPlaying ()
	{
		if (source == null)
			return false;
		
		return source.isPlaying;
	}
	
	public void Pause ()
	{
		// Each call toggles the player: the first pauses it and the next resumes it. A disabled
		// source is left alone.
		if (!source.enabled)
			return;
		
		if (!isPause) {
			source.Pause ();
			isPause = true;
		} else {
			source.Play ();
			isPause = false;
		}
	}
	
	public void Mute(bool muted)
	{
		if(source != null)
			source.mute = muted;
	}
	
	
	public void Stop ()
	{
		//AudioClip
		if (source.clip != null) {
			source.Stop ();
		}		
	}
	
	public void ForceFadeOut (float t)
	{
		isForceFadeOut = true;
		ForceFadeoutPassed = 0;
		ForceFadeoutPeriod = t;
		
		// A forced fade always lasts at least 0.3 s.
		if(ForceFadeoutPeriod <= 0.3f)
			ForceFadeoutPeriod = 0.3f;
	}

	public void Tick (float t)
	{		
		if (isPause)
			return;

		if (source == null) {
			Destroy();
			return;
		}
		
		float p = source.time;
		
		
		if (!isForceFadeOut) {
			if (IsPlaying()) {
				if (needFadeIn && p < FadeInMark) {
					// The volume ramps up linearly with playback position. With fadeIn 2 and
					// TargetVolume 0.4, time 1 gives 0.2. A fadeIn of 0 skips this step because
					// FadeInMark is then 0.
					Fade (0, TargetVolume, p / FadeInPeriod);
				} else {
					if (needFadeOut && p > FadeOutMark) {
						// Each tick moves the current volume toward 0 by t / FadeOutPeriod of what
						// remains. A tick of 0.1 with fadeOut 2 removes 5% per tick.
						Fade (source.volume, 0, t / FadeOutPeriod);
					} else {
						// Outside fades the volume follows the channel volume, so
						// SetEnvironmentVol takes effect on the next tick.
						source.volume = PreSetVolume * EnvirnmentVol;
					}
				}
			}
		} else {
			// Blends from the current volume toward 0 by elapsed time over the period, then stops
			// the source once the elapsed time reaches the period.
			Fade (source.volume, 0, ForceFadeoutPassed / ForceFadeoutPeriod);
			ForceFadeoutPassed += t;
			if (ForceFadeoutPassed >= ForceFadeoutPeriod) {
				isForceFadeOut = false;
				source.Stop();
			}			
		}
	}

	protected void Fade (float from, float to, float factor)
	{
		Volume = Mathf.Lerp (from, to, factor);
	}
	
	public float Volume {
		get {
			return source.volume;
		}
		
		set {
			source.volume = value;
		}
	}
	
	//设置环境音量.
	public void SetEnvironmentVol (float EVol)
	{
		EnvirnmentVol = EVol;
		TargetVolume = PreSetVolume * EnvirnmentVol;
	}
	
	//声音停止播放
	public void Destroy ()
	{
		// The owning controller unsubscribes and removes this player on its next Tick.
		isPendingKill = true;
		
		if (source != null) {
			source.enabled = false;
			Object.DestroyImmediate (source);
		}
	}
	
	public bool IsPendingKill ()
	{
		// Unity's null comparison is also true once the GameObject is destroyed, so players on
		// destroyed objects are removed as well.
		if (gobj == null)
			return true;
		else
			return isPendingKill;
	}
}
