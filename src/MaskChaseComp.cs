/*
 * Each frame, it passes the chased object's world position to the callback given to Set.
 */
using UnityEngine;

public class MaskChaseComp : MonoBehaviour {

	public delegate void OnChasingObject(Vector3 vec);
	GameObject chaseObj;
	OnChasingObject mFunc;

	public void Set(GameObject obj, OnChasingObject func)
	{
		chaseObj = obj;
		mFunc = func;
	}

	void Update()
	{
		mFunc(chaseObj.transform.position);
	}
}
