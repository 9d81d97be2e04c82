/*
 * Caches its own transform on Awake and keeps a camera and its transform for placing 3D UI.
 */
using UnityEngine;

public class UIFlower : MonoBehaviour {
	
	public Transform	thisT;		// 指向自己
	public Transform	camT;		// 指向Camera，3DUI用于计算显示位置
	public Camera		camS;
	
	void Awake() {
		thisT = gameObject.transform;
    }
	
	public void SetCamera(Camera cam)
    {
        // A null camera keeps the previous one.
        if (cam != null)
        {
            camS = cam;
            camT = cam.transform;
        }
    }
	
	public void Play() {
		
	}
}
