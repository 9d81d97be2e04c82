// Stands in for UIDraggableCamera of the NGUI UI plug-in: a camera over a list that moves against
// the drag (times scale), so the list seems to follow the finger. rootForBounds is the list shown.
using UnityEngine;

public class UIDraggableCamera : MonoBehaviour
{
	public Transform rootForBounds;
	public Vector2 scale = Vector2.one;

	protected Transform mTrans;
	protected UIRoot mRoot;
	protected bool mPressed = false;

	protected virtual void Awake()
	{
		mTrans = transform;
	}

	protected virtual void Start()
	{
		mRoot = NGUITools.FindInParents<UIRoot>(gameObject);
	}

	/// <summary>
	/// A press stops any spring that was moving the camera.
	/// </summary>
	public virtual void Press(bool isPressed)
	{
		mPressed = isPressed;
		if (isPressed)
		{
			SpringPosition sp = GetComponent<SpringPosition>();
			if (sp != null) sp.enabled = false;
		}
	}

	/// <summary>
	/// Moves the camera by the drag in screen pixels, turned into UI pixels by the root.
	/// </summary>
	public virtual void Drag(Vector2 delta)
	{
		if (mTrans == null) mTrans = transform;
		if (mRoot != null) delta *= mRoot.pixelSizeAdjustment;
		mTrans.localPosition = mTrans.localPosition + new Vector3(-delta.x * scale.x, -delta.y * scale.y, 0f);
	}
}
