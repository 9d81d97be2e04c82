namespace inch.dramevo
{
	public enum InstanceChallengeType
	{
		ICT_HERO = 1,
	};
}
