/*
 * Groups AudioPlayer instances into one channel and broadcasts the channel's volume, mute and
 * pause settings to every player through private events. GetPlayer creates a player and subscribes
 * it to those events. Tick advances each live player, and for each player marked pending kill it
 * unsubscribes the player, destroys its source and drops it from the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class AudioController
{
	private delegate void HandleMuted(bool muted);
	private delegate void HandlePause();
	private delegate void VolumeChange(float vol);

	private LinkedList<AudioPlayer> playerList;
	
	private event AudioController.HandleMuted OnMuted;
	private event AudioController.VolumeChange OnVolumeChange;
	private event AudioController.HandlePause OnPause;
	
	private float volume;
	//is mute
	private bool muted;
	
	//AudioController包含AudioPlayer
	public AudioController ()
	{
		//音效列表
		playerList = new LinkedList<AudioPlayer> ();
	}
	
	public AudioPlayer GetPlayer (GameObject o)
	{
		AudioPlayer player = new AudioPlayer (o);
		playerList.AddLast (player);

		// A new player receives only later changes, so callers must copy the channel's current
		// values onto it themselves, as AudioManager does.
		OnVolumeChange += player.SetEnvironmentVol;
		OnPause += player.Pause;
		OnMuted += player.Mute;

		return player;
	}
	
	public void SetVolume (float v)
	{
		volume = v;
		
		if (OnVolumeChange != null)
			OnVolumeChange.Invoke (v);
	}
	
	public float GetVolume ()
	{		
		return volume;
	}	
	
	public void Pause ()
	{
		if (OnPause != null)
			OnPause.Invoke ();
	}
	
	public void SetMute (bool muted)
	{
		this.muted = muted;
		if (OnMuted != null)
			OnMuted.Invoke (muted);
	}
	
	public bool GetMute ()
	{
		return this.muted;
	}
	
	public void Tick (float t)
	{
		LinkedListNode<AudioPlayer> node = playerList.First;
		while (node != null) {
			AudioPlayer player = node.Value;					
			if (player.IsPendingKill ()) {
				ClearPlayer(player);
				LinkedListNode<AudioPlayer> delNode = node;
				// Next is read before the removal so that iteration continues past the removed
				// node.
				node = node.Next;
				playerList.Remove (delNode);
			} else {
				player.Tick (t);
				node = node.Next;
			}
		}
	}

	// 释放音频
	private void ClearPlayer(AudioPlayer player)
	{
		OnVolumeChange -= player.SetEnvironmentVol;
		OnPause -= player.Pause;
		OnMuted -= player.Mute;
		player.Destroy();
	}
}
