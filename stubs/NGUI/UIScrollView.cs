// Stands in for UIScrollView of the NGUI UI plug-in: the scrolled content of a clipped panel.
// It moves by MoveAbsolute and goes back to where it started by ResetPosition.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	protected Vector3 mStartPos;
	protected bool mPressed = false;

	protected virtual void Awake()
	{
		mStartPos = transform.localPosition;
	}

	/// <summary>
	/// Moves the view by a world-space offset.
	/// </summary>
	public virtual void MoveAbsolute(Vector3 absolute)
	{
		transform.position = transform.position + absolute;
	}

	/// <summary>
	/// A press stops any spring that was moving the view.
	/// </summary>
	public virtual void Press(bool pressed)
	{
		mPressed = pressed;
		if (pressed)
		{
			SpringPanel sp = GetComponent<SpringPanel>();
			if (sp != null) sp.enabled = false;
		}
	}

	/// <summary>
	/// Scrolls back to the start (top left) of the content.
	/// </summary>
	public virtual void ResetPosition()
	{
		transform.localPosition = mStartPos;
	}
}
