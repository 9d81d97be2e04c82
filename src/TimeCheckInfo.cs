/*
 * Reports whether more than CheckOffsetTime real seconds have passed since the last RestartCheck.
 * Until RestartCheck is first called, isOutOffsetTime returns false.
 */
using UnityEngine;

public class TimeCheckInfo
{
	private bool isStartCheck;
	private float startCheckTime;
	private float CheckOffsetTime;
	public TimeCheckInfo(float checkOffTime)
	{
		CheckOffsetTime = checkOffTime;	
	}
	
	public void RestartCheck()
	{
		isStartCheck = true;
	    // realtimeSinceStartup ignores Time.timeScale, so slowing or pausing the game through
	    // timeScale does not stop this measurement.
	    startCheckTime = Time.realtimeSinceStartup;
	}
	
	public bool isOutOffsetTime()
	{
		if(isStartCheck && Time.realtimeSinceStartup - startCheckTime > CheckOffsetTime)
		{
			return true;
		}
		return false;
	}
}
