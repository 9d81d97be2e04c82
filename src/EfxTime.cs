/*
 * Exposes a single inspector-editable float, TotalTime, that defaults to 1.5.
 */
using UnityEngine;

public class EfxTime : MonoBehaviour {

	public float TotalTime = 1.5f;
}
