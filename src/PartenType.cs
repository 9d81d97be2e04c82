public enum PartenType
{
	CAVALRY = 3,
}
