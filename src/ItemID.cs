/// <summary>
/// Item type ids the client names in code.
/// </summary>
public enum ItemID
{
	/// <summary>
	/// The ticket the lottery wheel of the mall spends.
	/// </summary>
	Ticket = 7003,
}
