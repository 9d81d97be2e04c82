namespace inch.dramevo
{
	/// <summary>
	/// Ranks of alliance members (ConfraternityMember.gradation); a higher value outranks a lower.
	/// </summary>
	public enum AllianceGradation
	{
		AG_SECONDARY = 3,
		AG_PRESIDENT = 4,
	};
}
