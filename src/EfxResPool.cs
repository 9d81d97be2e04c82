using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pool of the effect objects the performers spawn: an effect handed back is kept, hidden, and
/// given out again for the next request of the same resource instead of being loaded anew.
/// </summary>
public class EfxResPool
{
	private static EfxResPool smThis;

	private Dictionary<string, Stack<GameObject>> mFreeObjects = new Dictionary<string, Stack<GameObject>>();
	private Dictionary<GameObject, string> mUsedObjects = new Dictionary<GameObject, string>();

	private EfxResPool()
	{
	}

	public static EfxResPool getInstance()
	{
		if (smThis == null)
		{
			smThis = new EfxResPool();
		}
		return smThis;
	}

	/// <summary>
	/// An object of the effect prefab at path: a pooled one, or a new copy.
	/// </summary>
	public GameObject GetAObject(string path)
	{
		GameObject obj = null;
		Stack<GameObject> free;
		if (mFreeObjects.TryGetValue(path, out free))
		{
			while (free.Count > 0 && obj == null)
			{
				obj = free.Pop();
			}
		}
		if (obj == null)
		{
			GameObject prefab = ResourceLoader.getInstance().Load(path, ResourceLoader.ResType.prefab) as GameObject;
			obj = Object.Instantiate(prefab) as GameObject;
		}
		mUsedObjects[obj] = path;
		return obj;
	}

	/// <summary>
	/// Hands an object back: hidden and kept for its resource, or destroyed when the pool did not
	/// give it out.
	/// </summary>
	public void DestroyAObject(GameObject obj)
	{
		string path;
		if (!mUsedObjects.TryGetValue(obj, out path))
		{
			Object.Destroy(obj);
			return;
		}
		mUsedObjects.Remove(obj);
		obj.SetActive(false);
		Stack<GameObject> free;
		if (!mFreeObjects.TryGetValue(path, out free))
		{
			free = new Stack<GameObject>();
			mFreeObjects[path] = free;
		}
		free.Push(obj);
	}

	/// <summary>
	/// Hides every effect still out, as when a battle stops.
	/// </summary>
	public void HideRuntimeObjects()
	{
		foreach (GameObject obj in mUsedObjects.Keys)
		{
			if (obj != null)
			{
				obj.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Destroys every object of the pool, given out or kept.
	/// </summary>
	public void Clear()
	{
		foreach (GameObject obj in mUsedObjects.Keys)
		{
			if (obj != null)
			{
				Object.Destroy(obj);
			}
		}
		foreach (Stack<GameObject> free in mFreeObjects.Values)
		{
			foreach (GameObject obj in free)
			{
				if (obj != null)
				{
					Object.Destroy(obj);
				}
			}
		}
		mUsedObjects.Clear();
		mFreeObjects.Clear();
	}
}
