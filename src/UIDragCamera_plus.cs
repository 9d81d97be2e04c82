/// <summary>
/// Put on a list item, it hands the item's presses and drags to the list camera as UIDragCamera.
/// </summary>
public class UIDragCamera_plus : UIDragCamera
{
}
