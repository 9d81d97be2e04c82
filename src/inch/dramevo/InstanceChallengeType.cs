namespace inch.dramevo
{
	/// <summary>
	/// Challenge type of an instance; 1 lets only heroes attack.
	/// </summary>
	public enum InstanceChallengeType
	{
		ICT_HERO = 1,
	};
}
