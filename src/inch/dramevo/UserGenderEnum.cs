namespace inch.dramevo
{	
	/// <summary>
	/// Zero is female, so an unset field means female, not unchosen; EN_UG_NONE is 2.
	/// </summary>
	public enum UserGenderEnum
	{ 
		EN_UG_FEMALE 		= 0,	//女性
		EN_UG_MALE			= 1,	//男性
		EN_UG_NONE			= 2,	//未选择
	};	
}
