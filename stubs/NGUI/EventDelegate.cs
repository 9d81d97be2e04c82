// Stands in for EventDelegate of the NGUI UI plug-in: a callback kept in the onChange/onSubmit/
// onFinished lists of widgets and tweens, run by Execute.
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback();

	Callback mCallback;

	public EventDelegate(Callback call)
	{
		mCallback = call;
	}

	public bool Execute()
	{
		if (mCallback != null)
		{
			mCallback();
			return true;
		}
		return false;
	}

	static public void Execute(List<EventDelegate> list)
	{
		if (list != null)
		{
			// A callback may remove itself or others from the list while it runs.
			for (int i = 0; i < list.Count; )
			{
				EventDelegate del = list[i];
				if (del != null)
				{
					del.Execute();
					if (i >= list.Count) break;
					if (list[i] != del) continue;
				}
				++i;
			}
		}
	}

	/// <summary>
	/// Adds the callback unless the list already holds it.
	/// </summary>
	static public EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		if (list != null)
		{
			for (int i = 0; i < list.Count; ++i)
			{
				EventDelegate del = list[i];
				if (del != null && del.mCallback == callback)
				{
					return del;
				}
			}
			EventDelegate ed = new EventDelegate(callback);
			list.Add(ed);
			return ed;
		}
		return null;
	}
}
