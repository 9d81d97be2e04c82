using System.Collections.Generic;

/// <summary>
/// Holds every TickableObj, which joins it when constructed.
/// </summary>
public class Ticker
{
	private static Ticker instance;

	private List<TickableObj> mObjs = new List<TickableObj>();

	public static Ticker getInstance()
	{
		if (instance == null)
		{
			instance = new Ticker();
		}
		return instance;
	}

	public void AddObj(TickableObj obj)
	{
		mObjs.Add(obj);
	}
}
