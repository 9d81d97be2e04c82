namespace inch.dramevo
{
	/// <summary>
	/// State of a mail (MailInfo.status): 0 is unread; Mail_Toclear marks a deleted one.
	/// </summary>
	public enum MailStatus
	{
		MS_NEW = 0,
		MS_OLD = 1,
		Mail_Toclear = 2,
	};
}
