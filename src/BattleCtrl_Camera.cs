/*
 * A value that moves from a start (z) toward a target (w) is kept here, along with a record for
 * camera commands. While the TimeMachine's Rate is in (0,1], UpdateMe places the value on a
 * Hermite or Linear curve. Outside that range, Linear moves it at most interPara per call, and
 * Rate closes an interPara fraction of the remaining gap. Callers set a new target with ToValue,
 * OffsetValue or SetMe, call UpdateMe repeatedly, and read Value.
 */
using UnityEngine;

public struct TimeMachineMk2
{
	TimeMachine		tm1 ;
	InterpolationMethod interMethod ;
	public float	interPara ;

	float			z, w ;
	float			nowValue ;
	bool			flagAreaLimit ;
	Vector2			valueArea ;

	public TimeMachineMk2(float timeValue, float fromValue, float toValue, InterpolationMethod intMethod)
	{
		tm1 = new TimeMachine(0, timeValue) ;
		z = fromValue ;
		w = toValue ;
		nowValue = z ;
		interMethod = intMethod ;
		interPara = 0.99f ;
		flagAreaLimit = false ;
		valueArea = Vector2.zero ;
	}
	public TimeMachineMk2(float _x, float _y, float _z, float _w, InterpolationMethod intMethod)
	{
		tm1 = new TimeMachine(_x, _y) ;
		z = _z ;
		w = _w ;
		nowValue = _z ;
		interMethod = intMethod ;
		interPara = 0.99f ;
		flagAreaLimit = false ;
		valueArea = Vector2.zero ;
	}


	public bool InTime { get { return tm1.InTime ; } }
	public InterpolationMethod InterMethod
	{
		get { return interMethod ; }
		set { interMethod = value ; }
	}
	public float FromValue { get { return z ; } }
	public float TargetValue { get { return w ; } }
	public bool FlagAreaLimit
	{
		get { return flagAreaLimit ; }
		set { flagAreaLimit = value ; }
	}
	public Vector2 ValueArea { get { return valueArea ; } }
	/// <summary>
	/// Turns clamping on and pulls the current value into [min, max] at once; targets are clamped
	/// later by AreaLimitFix.
	/// </summary>
	public void SetValueArea(float min, float max)
	{
		flagAreaLimit = true ;
		valueArea.x = min ;
		valueArea.y = max ;
		if (nowValue < min) { nowValue = min ; }
		if (nowValue > max) { nowValue = max ; }
	}

	public float x { get { return tm1.X ; } }
	public float y { get { return tm1.Y ; } }

	/// <summary>
	/// Clamps only when the flag is set, and only targets given to ToValue and OffsetValue pass
	/// through here.
	/// </summary>
	void AreaLimitFix(ref float v)
	{
		if (flagAreaLimit)
		{
			if (v < valueArea.x) { v = valueArea.x ; }
			if (v > valueArea.y) { v = valueArea.y ; }
		}
	}
	public void ToValue(float toValue, float rate)
	{
		tm1.ResetTime() ;

		z = nowValue ;
		w = toValue ;
		AreaLimitFix(ref w) ;
		interMethod = InterpolationMethod.Rate ;
		interPara = rate ;
	}
	/// <summary>
	/// Calls tm1.UpdateMe, which advances the timer, and sets a new target only when that returns
	/// false. For example, nowValue 2 with offset 3 gives a target of 5.
	/// </summary>
	public void OffsetValue(float offsetValue, float rate)
	{
		if (!tm1.UpdateMe())
		{
			tm1.ResetTime() ;

			z = nowValue ;
			w = z + offsetValue ;
			AreaLimitFix(ref w) ;
			interMethod = InterpolationMethod.Rate ;
			interPara = rate ;
		}
	}
	public void SetMe(float timeValue, float toValue)
	{
		tm1 = new TimeMachine(0, timeValue) ;
		z = nowValue ;
		w = toValue ;
	}
	public float Rate { get { return tm1.Rate ; } }
	public float SmoothRate { get { return tm1.SmoothRate ; } }
	public float ParabolaRate { get { return tm1.ParabolaRate ; } }
	public bool UpdateMe()
	{
		bool f = tm1.UpdateMe() ;
		// Once nowValue equals w, nothing moves and the timer's own result is returned.
		if (nowValue != w)
		{
			if (tm1.Rate > 0 && tm1.Rate <= 1)
			{
				if (interMethod == InterpolationMethod.Hermite) { nowValue = z + (w - z) * tm1.SmoothRate ; }
				else if (interMethod == InterpolationMethod.Linear) { nowValue = z + (w - z) * tm1.Rate ; }
				
				f = true ;
			}
			else
			{
				if (interMethod == InterpolationMethod.Linear)
				{
					float v = w - nowValue ;
					// With a gap of 5 and interPara 0.99, the step is 0.99, so the value reaches
					// the target in about six calls.
					if (v > interPara) { v = interPara ; }
					if (v < -interPara) { v = -interPara ; }
					nowValue += v ;
					f = true ;
				}
				else if (interMethod == InterpolationMethod.Rate)
				{
					float v = w - nowValue ;
					// With a gap of 10 and interPara 0.2, the value moves by 2, then 1.6, and so
					// on, and snaps to w once the gap falls below 0.2.
					if (Mathf.Abs(v) >= interPara) { nowValue += v * interPara ; }
					else { nowValue = w ; }
					f = true ;
				}
			}
		}
		return f ;
	}
	public void ResetTime() { tm1.ResetTime() ; }
	public float Value
	{
		get { return nowValue ; }
		set
		{
			// Start and target are set to the same value, so UpdateMe leaves nowValue where it is.
			nowValue = value ;
			z = value ;
			w = value ;
			tm1.ResetTime() ;
		}
	}
	public void Still()
	{
		z = nowValue ;
		w = nowValue ;
		tm1.ResetTime() ;
	}
}
public struct CameraAction
{
	public CameraActCode	actCode ;
	public float			delay ;
	public float			actTime ;
	public CameraActionFlag	actFlag ;
	public int				intPara ;
	public float []			para ;
	public CameraAction(float timeLeap, CameraActCode code, float inTime, CameraActionFlag actionFlag, int iPara, params float [] p)
	{
		delay = timeLeap ;
		actCode = code ;
		actTime = inTime ;
		actFlag = actionFlag ;
		intPara = iPara ;
		para = p ;
	}
	/// <summary>
	/// Sets delay and duration to zero and the flag to AbsluteValue.
	/// </summary>
	public CameraAction(CameraActCode code, int iPara, float [] p)
	{
		delay = 0 ;
		actTime = 0 ; 
		actCode = code ;
		actFlag = CameraActionFlag.AbsluteValue ;
		intPara = iPara ;
		para = p ;
	}
}
