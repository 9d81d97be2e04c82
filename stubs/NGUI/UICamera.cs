// Stands in for UICamera of the NGUI UI plug-in: each frame the first enabled UI camera reads the
// mouse and touches, raycasts into the UI colliders (lastHit) and sends OnHover, OnPress, OnDrag,
// OnClick and OnSelect to the objects hit. It also calls onScreenResizeManager and then
// onScreenResize when the screen size changes.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	/// <summary>
	/// The state of the mouse or of one finger.
	/// </summary>
	public class MouseOrTouch
	{
		public Vector2 pos;
		public Vector2 delta;
		public Vector2 totalDelta;
		public GameObject current;
		public GameObject pressed;
		public bool dragStarted;
	}

	public delegate void OnScreenResize();
	public delegate void OnScreenResizeManager();

	/// <summary>
	/// The enabled UI cameras, the deepest first; the first one handles the input for all.
	/// </summary>
	static public BetterList<UICamera> list = new BetterList<UICamera>();
	static public OnScreenResize onScreenResize;
	static public OnScreenResizeManager onScreenResizeManager;
	static public MouseOrTouch currentTouch;
	static public RaycastHit lastHit;

	public bool allowMultiTouch = true;
	public float mouseClickThreshold = 10f;
	public float touchClickThreshold = 40f;

	static GameObject mSel;
	static GameObject mHover;
	static MouseOrTouch mMouse = new MouseOrTouch();
	static Dictionary<int, MouseOrTouch> mTouches = new Dictionary<int, MouseOrTouch>();
	static int mWidth = 0;
	static int mHeight = 0;

	/// <summary>
	/// The object that has the focus (an input field, for example). Changing it sends
	/// OnSelect(false) to the old object and OnSelect(true) to the new one.
	/// </summary>
	static public GameObject selectedObject
	{
		get { return mSel; }
		set
		{
			if (mSel != value)
			{
				if (mSel != null) Notify(mSel, "OnSelect", false);
				mSel = value;
				if (mSel != null) Notify(mSel, "OnSelect", true);
			}
		}
	}

	static int CompareFunc(UICamera a, UICamera b)
	{
		Camera ca = a.GetComponent<Camera>();
		Camera cb = b.GetComponent<Camera>();
		float da = (ca != null) ? ca.depth : 0f;
		float db = (cb != null) ? cb.depth : 0f;
		if (da < db) return 1;
		if (da > db) return -1;
		return 0;
	}

	void OnEnable()
	{
		list.Add(this);
		list.Sort(CompareFunc);
	}

	void OnDisable()
	{
		list.Remove(this);
		// With no UI camera left, no UI collider is under a touch.
		if (list.size == 0) lastHit = new RaycastHit();
	}

	void Update()
	{
		if (list.size == 0 || list[0] != this) return;

		if (mWidth != Screen.width || mHeight != Screen.height)
		{
			bool first = (mWidth == 0 && mHeight == 0);
			mWidth = Screen.width;
			mHeight = Screen.height;
			if (!first)
			{
				if (onScreenResizeManager != null) onScreenResizeManager();
				if (onScreenResize != null) onScreenResize();
			}
		}

		if (Input.touchCount > 0)
		{
			ProcessTouches();
		}
		else
		{
			ProcessMouse();
		}
	}

	static void Notify(GameObject go, string funcName, object obj)
	{
		if (go != null)
		{
			go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// Casts a ray from each UI camera, deepest first, and keeps the first hit in lastHit.
	/// </summary>
	static GameObject Raycast(Vector2 inPos)
	{
		for (int i = 0; i < list.size; ++i)
		{
			Camera cam = list[i].GetComponent<Camera>();
			if (cam == null) continue;
			Ray ray = cam.ScreenPointToRay(new Vector3(inPos.x, inPos.y, 0f));
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit))
			{
				lastHit = hit;
				return (hit.collider != null) ? hit.collider.gameObject : null;
			}
		}
		lastHit = new RaycastHit();
		return null;
	}

	public void ProcessMouse()
	{
		Vector3 mp = Input.mousePosition;
		Vector2 pos = new Vector2(mp.x, mp.y);
		mMouse.delta = pos - mMouse.pos;
		mMouse.pos = pos;
		mMouse.current = Raycast(pos);
		currentTouch = mMouse;

		bool pressed = Input.GetMouseButtonDown(0);
		bool unpressed = Input.GetMouseButtonUp(0);

		if (mMouse.pressed == null && mHover != mMouse.current)
		{
			if (mHover != null) Notify(mHover, "OnHover", false);
			mHover = mMouse.current;
			if (mHover != null) Notify(mHover, "OnHover", true);
		}
		ProcessTouch(pressed, unpressed, mouseClickThreshold);
	}

	public void ProcessTouches()
	{
		for (int i = 0; i < Input.touchCount; ++i)
		{
			Touch touch = Input.GetTouch(i);
			int id = allowMultiTouch ? touch.fingerId : 1;
			MouseOrTouch t;
			if (!mTouches.TryGetValue(id, out t))
			{
				t = new MouseOrTouch();
				t.pos = touch.position;
				mTouches.Add(id, t);
			}
			bool pressed = (touch.phase == TouchPhase.Began);
			bool unpressed = (touch.phase == TouchPhase.Ended);

			t.delta = pressed ? Vector2.zero : touch.position - t.pos;
			t.pos = touch.position;
			t.current = Raycast(t.pos);
			currentTouch = t;

			ProcessTouch(pressed, unpressed, touchClickThreshold);
			if (unpressed) mTouches.Remove(id);
			if (!allowMultiTouch) break;
		}
	}

	/// <summary>
	/// Press sends OnPress(true) and selects the object; moving past the threshold starts a drag
	/// (OnDrag with each move); release sends OnPress(false), and OnClick when it ends on the
	/// pressed object without a drag.
	/// </summary>
	static void ProcessTouch(bool pressed, bool unpressed, float threshold)
	{
		MouseOrTouch t = currentTouch;
		if (pressed)
		{
			t.pressed = t.current;
			t.totalDelta = Vector2.zero;
			t.dragStarted = false;
			Notify(t.pressed, "OnPress", true);
			selectedObject = t.pressed;
		}
		else if (t.pressed != null && t.delta.sqrMagnitude != 0f)
		{
			t.totalDelta += t.delta;
			if (!t.dragStarted && t.totalDelta.magnitude > threshold)
			{
				t.dragStarted = true;
			}
			if (t.dragStarted)
			{
				Notify(t.pressed, "OnDrag", t.delta);
			}
		}

		if (unpressed)
		{
			if (t.pressed != null)
			{
				Notify(t.pressed, "OnPress", false);
				if (t.pressed == t.current && !t.dragStarted)
				{
					Notify(t.pressed, "OnClick", null);
				}
			}
			t.pressed = null;
			t.dragStarted = false;
		}
	}
}
