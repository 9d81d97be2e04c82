namespace inch.dramevo
{
	public enum AllianceGradation
	{
		AG_SECONDARY = 3,
		AG_PRESIDENT = 4,
	};
}
