/*
 * Editor helper: ExecuteInEditMode makes Update run in the editor too, and two inspector
 * checkboxes act as one-shot triggers that reset themselves. One collects this object's inactive
 * descendants into GameObjectList. The other activates each listed object and deactivates it again
 * within the same call. TickCounter logs the ticks elapsed between Begin and End.
 */
using UnityEngine;

[ExecuteInEditMode]
public class MyScript : MonoBehaviour
{
	public bool GetActiveObjectNow = false;
	public bool SetActiveObjectNow = false;
	public System.Collections.Generic.List<GameObject> GameObjectList = new System.Collections.Generic.List<GameObject>();

	public class TickCounter
	{
		private int counts = 0;
		public void Begin()
		{
			counts = System.Environment.TickCount;
			Debug.Log("Begin Tick Counting");
		}

		public void End()
		{
			counts = System.Environment.TickCount - counts;
			// TickCount is a signed millisecond counter that wraps, so a negative difference is
			// reported as 0.
			counts = counts < 0 ? 0 : counts;
			Debug.Log("End ==> Count is " + counts);
		}
	}

	void Test()
	{
		TickCounter tc = new TickCounter();
		System.Collections.Generic.Dictionary<int, int> testDict = new System.Collections.Generic.Dictionary<int, int>();
		for (int iLoop = 0; iLoop < 1000; iLoop++)
		{
			testDict.Add(iLoop, iLoop);
		}
		int testValue = 6;
		tc.Begin();
		for (int iLoop = 0; iLoop < 10000000; iLoop++)
		{

		}
		tc.End();
	}

	void Update()
	{
		if (GetActiveObjectNow)
		{
			GetActiveObjectNow = false;
			GameObjectList.Clear();
			// The true argument includes inactive children, and the result also contains this
			// object itself, which the filter below excludes.
			Transform[] allObjects = this.gameObject.GetComponentsInChildren<Transform>(true);
			foreach (Transform obj in allObjects)
			{
				if (obj != null)
					if (!GameObjectList.Contains(obj.gameObject) && !obj.gameObject.activeSelf && obj.gameObject != this.gameObject)
					{
						GameObjectList.Add(obj.gameObject);
					}
			}
		}

		if (SetActiveObjectNow)
		{
			SetActiveObjectNow = false;
			System.Collections.Generic.List<GameObject> tempListTwo = new System.Collections.Generic.List<GameObject>();

			tempListTwo.Clear();
			foreach (GameObject obj in GameObjectList)
			{
				if (obj != null)
				{
					if (!tempListTwo.Contains(obj))
					{
						tempListTwo.Add(obj);
						// Turning each object on and back off lets its enable and disable
						// callbacks run; the second list keeps duplicates from being toggled
						// twice.
						obj.SetActive(true);
					}
				}
			}
			foreach (GameObject obj in tempListTwo)
			{
				if (obj != null)
				{
					obj.SetActive(false);
				}
			}
		}
	}
}
