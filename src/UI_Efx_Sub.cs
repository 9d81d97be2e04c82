using System.Collections;
using UnityEngine;

/// <summary>
/// A UI effect that flies from one point to another. UI_Efx_Update sets the flight on PT and hands
/// over the effect waiting at the end point; when the flight finishes, the flying effect goes,
/// the end effect shows for EndEfxTime seconds, and then both are destroyed.
/// </summary>
public class UI_Efx_Sub : MonoBehaviour
{
	public GameObject MoveEfx;
	public UITween_Position PT;

	public GameObject EndEfx;
	public float EndEfxTime;

	void Awake()
	{
		PT.eventReceiver = this.gameObject;
		PT.callWhenFinished = "MoveEnd";
	}

	void MoveEnd()
	{
		MoveEfx.SetActive(false);
		if (EndEfx != null)
		{
			EndEfx.SetActive(true);
		}
		StartCoroutine(DestroyAfter(EndEfxTime));
	}

	IEnumerator DestroyAfter(float time)
	{
		yield return new WaitForSeconds(time);
		if (EndEfx != null)
		{
			Destroy(EndEfx);
		}
		Destroy(this.gameObject);
	}
}
