using System.Collections;
using UnityEngine;

/// <summary>
/// A UI effect that plays on one spot: Self holds the effect, and PlayEnd destroys the whole
/// object EndEfxTime seconds later.
/// </summary>
public class UI_Efx_Sub2 : MonoBehaviour
{
	public GameObject Self;
	public float EndEfxTime;

	public void PlayEnd()
	{
		StartCoroutine(DestroyAfter(EndEfxTime));
	}

	IEnumerator DestroyAfter(float time)
	{
		yield return new WaitForSeconds(time);
		Destroy(this.gameObject);
	}
}
