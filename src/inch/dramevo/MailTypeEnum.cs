namespace inch.dramevo
{
	/// <summary>
	/// Kind of a mail (MailInfo.type).
	/// </summary>
	public enum MailTypeEnum
	{
		MTE_NORMAL = 0,
		MTE_ATTACK_CAMPAIGN = 1,
		MTE_DEFEND_CAMPAIGN = 2,
		MTE_SYSTEM = 3,
	};
}
