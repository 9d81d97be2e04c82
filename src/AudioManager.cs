/*
 * Holds two static AudioController channels, one for sound effects (SE) and one for background
 * music (BGM), and exposes their volume and mute settings. TryInitConfig loads these settings from
 * PlayerPrefs and writes defaults for missing keys: volume 0.5 and not muted. SaveConfig writes
 * the current values back and flushes them to disk. Tick must be called regularly so each channel
 * advances its players and drops destroyed ones.
 */
using UnityEngine;

/// <summary>
/// 音效处理器
/// </summary>
public class AudioManager {
	private const string SEVolPref = "SEVolume";
	private const string BGMVolPref = "BGMVolume";
	private const string SEMuted = "SEMuted";
	private const string BGMMuted = "BGMMuted";
	private static AudioController SESoundCtrl = new AudioController ();
	private static AudioController BGMSoundCtrl = new AudioController ();
	
	//设置SE音效音量值
	public static void SetSEVolume (float v)
	{
		SESoundCtrl.SetVolume (v);
	}

	public static float GetSEVolume ()
	{
		return SESoundCtrl.GetVolume ();
	}
	//设置BGM背景音乐音量值
	public static void SetBGMVolume (float v)
	{
		BGMSoundCtrl.SetVolume (v);
	}
	
	public static float GetBGMVolume ()
	{
		return BGMSoundCtrl.GetVolume ();
	}
	
	//设置音效静音
	public static void SetSEMuted (bool muted)
	{
		SESoundCtrl.SetMute (muted);
	}
	
	public static bool GetSEMuted ()
	{
		return SESoundCtrl.GetMute ();
	}
	
	//设置背景音乐静音
	public static void SetBGMMuted (bool muted)
	{
		BGMSoundCtrl.SetMute (muted);
	}
	
	public static bool GetBGMMuted ()
	{
		return BGMSoundCtrl.GetMute ();
	}
	
	public static AudioPlayer GetSEPlayer (GameObject o)
	{
		AudioPlayer player = SESoundCtrl.GetPlayer (o);
		float vol = GetSEVolume ();
		// A new player missed the earlier events, so the channel's current mute and volume are
		// copied onto it. Volume sets the source volume directly, and a later Play call recomputes
		// it.
		player.Mute (GetSEMuted ());
		player.SetEnvironmentVol (vol);
		player.Volume = (vol);
		return player;
	}
	
	public static AudioPlayer GetBGMPlayer (GameObject o)
	{
		AudioPlayer player = BGMSoundCtrl.GetPlayer (o);
		float vol = GetBGMVolume ();
		player.Mute (GetBGMMuted ());
		player.SetEnvironmentVol (vol);
		player.Volume = (vol);
		return player;
	}
	
	public static void TryInitConfig ()
	{
		if (!PlayerPrefs.HasKey (SEMuted)) {
			PlayerPrefs.SetInt (SEMuted, 0);
		}
		// Mute is stored as an int: 0 means not muted and any other value means muted.
		bool isSEMute = PlayerPrefs.GetInt (SEMuted) == 0 ? false : true;
		SESoundCtrl.SetMute (isSEMute);
		
		if (!PlayerPrefs.HasKey (BGMMuted)) {
			PlayerPrefs.SetInt (BGMMuted, 0);
		}
		bool isBGMMute = PlayerPrefs.GetInt (BGMMuted) == 0 ? false : true;
		BGMSoundCtrl.SetMute (isBGMMute);
		
		if (!PlayerPrefs.HasKey (BGMVolPref)) {
			PlayerPrefs.SetFloat (BGMVolPref, 0.5f);
		}
		float bgmVol = PlayerPrefs.GetFloat (BGMVolPref);
		BGMSoundCtrl.SetVolume (bgmVol);
		
		if (!PlayerPrefs.HasKey (SEVolPref)) {
			PlayerPrefs.SetFloat (SEVolPref, 0.5f);
		}
		float seVol = PlayerPrefs.GetFloat (SEVolPref);
		SESoundCtrl.SetVolume (seVol);
	}
	
	public static void SaveConfig ()
	{
		float sevol = SESoundCtrl.GetVolume ();
		PlayerPrefs.SetFloat (SEVolPref, sevol);
		float bgmvol = BGMSoundCtrl.GetVolume ();
		PlayerPrefs.SetFloat (BGMVolPref, bgmvol);
		int isSEMute = !SESoundCtrl.GetMute () ? 0 : 1;
		PlayerPrefs.SetInt (SEMuted, isSEMute);	
		int isBGMMute = !BGMSoundCtrl.GetMute () ? 0 : 1;
		PlayerPrefs.SetInt (BGMMuted, isBGMMute);			
		PlayerPrefs.Save ();
	}
	
	
	public static void Tick (float t)
	{
		SESoundCtrl.Tick (t);
		BGMSoundCtrl.Tick (t);
	}
}
