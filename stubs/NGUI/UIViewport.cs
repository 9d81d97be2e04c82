// Stands in for UIViewport of the NGUI UI plug-in: fits the camera on its object to the screen
// rectangle between topLeft and bottomRight as seen by sourceCamera, with an orthographic size of
// fullSize times the rectangle's height.
using UnityEngine;

public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start()
	{
		mCam = GetComponent<Camera>();
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate()
	{
		if (mCam != null && sourceCamera != null && topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);
			Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height,
				(br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);
			mCam.rect = rect;
			mCam.orthographicSize = fullSize * rect.height;
		}
	}
}
