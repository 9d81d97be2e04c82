/// <summary>
/// The pages of the colony building's screen: the colonies, and resisting one's colonizer.
/// </summary>
public enum UI_Type_Colony
{
	PageList,
	PageResist,
}
