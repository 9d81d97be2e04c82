public enum BubbleIconType
{
	BIT_NEW = 3,
}
