/// <summary>
/// The draggable list camera of the game's scrolling lists; it moves as UIDraggableCamera.
/// </summary>
public class UIDraggableCamera_plus : UIDraggableCamera
{
}
