/*
 * An empty MonoBehaviour with only an explicit no-argument constructor and no state.
 */
using UnityEngine;

public class UI_Alliance_Store_Manager : MonoBehaviour {
	public UI_Alliance_Store_Manager()
	{
	}
}
