// Stands in for UIDragCamera of the NGUI UI plug-in: put on a list item, it passes the presses
// and drags the item gets on to draggableCamera.
using UnityEngine;

public class UIDragCamera : MonoBehaviour
{
	public UIDraggableCamera draggableCamera;

	protected virtual void OnPress(bool isPressed)
	{
		if (enabled && draggableCamera != null)
		{
			draggableCamera.Press(isPressed);
		}
	}

	protected virtual void OnDrag(Vector2 delta)
	{
		if (enabled && draggableCamera != null)
		{
			draggableCamera.Drag(delta);
		}
	}
}
