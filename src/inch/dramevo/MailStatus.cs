namespace inch.dramevo
{
	public enum MailStatus
	{
		MS_NEW = 0,
		MS_OLD = 1,
		Mail_Toclear = 2,
	};
}
