// Stands in for UIWidgetContainer of the NGUI UI plug-in, the base of UIGrid and UITable: it lays
// its active children out, in the order of their names, when Reposition is called or
// repositionNow is set.
using System.Collections.Generic;
using UnityEngine;

public abstract class UIWidgetContainer : MonoBehaviour
{
	public bool repositionNow = false;

	protected bool mStarted = false;

	protected virtual void Start()
	{
		mStarted = true;
		Reposition();
	}

	protected virtual void Update()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}

	/// <summary>
	/// Inactive children are skipped. Before Start the layout waits for Start.
	/// </summary>
	public virtual void Reposition()
	{
		if (!mStarted)
		{
			repositionNow = true;
			return;
		}

		Transform myTrans = transform;
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < myTrans.childCount; ++i)
		{
			Transform t = myTrans.GetChild(i);
			if (t != null && t.gameObject.activeSelf)
			{
				list.Add(t);
			}
		}
		list.Sort(delegate(Transform a, Transform b) { return string.Compare(a.name, b.name); });

		Layout(list);
	}

	/// <summary>
	/// Places the active children, given in the order of their names.
	/// </summary>
	protected abstract void Layout(List<Transform> list);
}
