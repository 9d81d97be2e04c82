/*
 * Creates an instance of the camera mask prefab and wraps it. The root object holds a camera with
 * a UICamera, and its first child carries the mask material and a CameraMaskCollider. The setters
 * write the shader values _CenterX, _CenterY, _Radius and _Aspect. The collider reads those same
 * values for its hit test. The UICamera, the collider and the chase component all start disabled
 * until SetEnable, SetEnableCollider or ChaseGameObject turns them on.
 */
using UnityEngine;

public class CameraMaskQuad {

	Material mMaterial;	
	Camera mCamera;
	GameObject mMaskRoot;
	CameraMaskCollider mMaskCollider;

	UICamera uiCam;
	MaskChaseComp chaseComp;

	public CameraMaskQuad(Vector3 CameraPos, float depth)
	{
		GameObject prefab = ResourceLoader.getInstance().Load("Camera/CameraMask", ResourceLoader.ResType.prefab) as GameObject;
		mMaskRoot = Object.Instantiate(prefab) as GameObject;
		chaseComp = mMaskRoot.AddComponent<MaskChaseComp>();

		chaseComp.enabled = false;

		Transform cameraTrans = mMaskRoot.transform;
		cameraTrans.position = CameraPos;

		mCamera = mMaskRoot.camera;
		mCamera.depth = depth;
		
		uiCam = mMaskRoot.GetComponent<UICamera>();
		uiCam.enabled = false;
		
		// Mask
		Transform maskTransform = cameraTrans.GetChild(0);

		// This code and the collider both use this renderer's material, so the values set here
		// decide the collider's hits.
		mMaterial = maskTransform.renderer.material;
		mMaskCollider = maskTransform.GetComponent<CameraMaskCollider>();

		// default disable
		mMaskCollider.SetEnable(false);
	}

	// 遮罩跟著物件走
	public void ChaseGameObject(GameObject obj, MaskChaseComp.OnChasingObject chaseFunc)
	{
		// While enabled, the component calls chaseFunc every frame with obj's position.
		chaseComp.Set(obj, chaseFunc);
		chaseComp.enabled = true;
	}

	// 停止追蹤
	public void StopChase()
	{
		chaseComp.enabled = false;
	}

	public float GetAspect()
	{
		if(mMaterial != null)
		{
			return mMaterial.GetFloat("_Aspect");
		}

		// Without a material, the result is 0.
		return 0;
	}

	public bool isExpired()
	{
		// Unity compares destroyed objects as equal to null, so this turns true once the root has
		// been destroyed.
		return (mCamera == null);
	}

	public void SetEnableCollider(bool enabled)
	{
		mMaskCollider.SetEnable(enabled);
	}

	public void SetCenter(float x, float y)
	{		
		mMaterial.SetFloat("_CenterX", x);
		mMaterial.SetFloat("_CenterY", y);
	}

	public void SetAspect(float aspect)
	{
		mMaterial.SetFloat("_Aspect", aspect);
	}

	public void SetRadius(float radius)
	{		
		mMaterial.SetFloat("_Radius", radius);
	}

	public void SetEnable(bool enabled){
		mCamera.enabled = enabled;
		uiCam.enabled = enabled;
	}

	public void SetDepth(float depth)
	{
		mCamera.depth = depth;
	}

	public void Destroy(){

		if(mMaskRoot != null)
		{
			GameObject.Destroy(mMaskRoot);
		}

	}

}
