/// <summary>
/// Kind of the bubble icon over a building slot (SetSlotIcon).
/// </summary>
public enum BubbleIconType
{
	BIT_NEW = 3,
}
