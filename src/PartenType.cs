/// <summary>
/// Defence types (UnitAttribute.DefenceType) that skills single out.
/// </summary>
public enum PartenType
{
	CAVALRY = 3,
}
