namespace inch.dramevo
{
	/// <summary>
	/// Rights of alliance ranks, the power ids of ConfraternityAuthorityInfo.authority.
	/// </summary>
	public enum ConfraternityAccess
	{
		CA_VIEWMEMBER = 1,
		CA_ADDMEMBER = 2,
		CA_REMOVEMEMBER = 3,
		CA_NOTIFY = 4,
		CA_CHANGEICON = 5,
		CA_DISBAND = 6,
	};
}
