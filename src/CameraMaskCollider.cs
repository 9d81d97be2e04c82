/*
 * Each frame it checks for a new left click (on Windows or macOS, in the editor or a standalone
 * player) or a single new touch (on Android or iOS). It casts a ray from MainCamera and measures
 * how far the hit point is from the circle set by the material's _CenterX, _CenterY and _Radius.
 * When the point is inside the circle, it turns itself off and passes the input to the first
 * UICamera. If that camera reports no hit collider, it raises InputManager's touch event instead.
 */
using UnityEngine;

public class CameraMaskCollider : MonoBehaviour {

	private const float textInterval = 1f;
	public Camera MainCamera;
	BoxCollider mCollider;
	Material mat;
	bool inited;

	float lastShowText;
	float textEndTime;

	string showText = string.Empty;

	void Awake()
	{
		Init();
	}

	void Init()
	{
		// Awake and SetEnable both call Init, so this flag limits the component lookups and the
		// multi-touch change to one pass.
		if(inited)
		{
			return;
		}

		mCollider = GetComponent<BoxCollider>();
		mat = GetComponent<MeshRenderer>().material;
		
		inited = true;

		var uiCamera = MainCamera.GetComponent<UICamera>();
		if(uiCamera != null)
		{
			uiCamera.allowMultiTouch = false;
		}
	}

	public void SetEnable(bool enabled)
	{
		Init();
		this.enabled = enabled;
		mCollider.enabled = enabled;
	}

	void TestHit()
	{
		Vector3 pos;
		if(GetTestPos(out pos))
		{
			Ray ray = MainCamera.ScreenPointToRay(pos);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit))
			{
				Vector3 point = hit.point;
				point = MainCamera.WorldToViewportPoint(point);
				// Viewport coordinates run from 0 to 1 and are remapped to -1 to 1, the space the
				// center values use. For example, 0.75 becomes 0.5.
				point.x = point.x * 2 - 1;
				point.y = point.y * 2 - 1;

				float x = mat.GetFloat("_CenterX");
				float y = mat.GetFloat("_CenterY");
				x = point.x - x;
				y = point.y - y;

				float len = Mathf.Sqrt(x*x + y*y);

				// The distance is scaled by 1.4 before the comparison. With a radius of 0.7, only
				// distances below 0.5 count as a hit.
				if(len + len * 0.4f < mat.GetFloat("_Radius"))
				{						
					ShowText("Hit!!!");

					// 命中要按的物件

					SetEnable(false);

					// Turning off the component stops later tests, and turning off the collider
					// removes it from physics raycasts.
					Collider hitCollider = null;

					if(UICamera.list.size > 0)
					{
						if(TestMouse())
						{
							UICamera.list[0].ProcessMouse();
						}
						else if(TestTouch())
						{
							UICamera.list[0].ProcessTouches();
						}

						// A null collider here means the forwarded input hit nothing, which
						// triggers the fallback below.
						hitCollider = UICamera.lastHit.collider;
					}

					if(hitCollider == null)
					{
						InputManager.FireTouchEvent();
					}
				}
				else
				{
					ShowText("Not Hit!!");
				}
			}
		}		
	}

	void ShowText(string content)
	{
		// Stores the text together with an end time textInterval seconds later, measured in
		// unscaled real time.
		lastShowText = Time.realtimeSinceStartup;
		textEndTime = lastShowText + textInterval;

		showText = content;
	}
	
	void Update()
	{		
		TestHit();
	}

	/// <summary>
	/// Returns true only on the frame a press begins. Two or more touches, and platforms outside
	/// both lists, give false with a zero position.
	/// </summary>
	bool GetTestPos(out Vector3 pos)
	{
		if(TestMouse())
		{
			if(Input.GetMouseButtonDown(0))
			{
				pos = Input.mousePosition;
				return true;
			}
		}
		else if(TestTouch())
		{
			if(Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Began)
			{
				pos = Input.GetTouch(0).position;
				return true;
			}
		}

		pos = Vector3.zero;
		return false;
	}

	bool TestTouch()
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			return true;
		}

		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			return true;
		}

		return false;
	}

	bool TestMouse()
	{
		if(Application.platform == RuntimePlatform.WindowsEditor)
		{
			return true;
		}

		if(Application.platform == RuntimePlatform.OSXEditor)
		{
			return true;
		}

		if(Application.platform == RuntimePlatform.WindowsPlayer)
		{
			return true;
		}

		if(Application.platform == RuntimePlatform.OSXPlayer)
		{
			return true;
		}

		return false;
	}

}
