/*
 * Result codes for login-related operations, numbered 0 to 13 without gaps and with no count
 * member.
 */
namespace inch.dramevo
{
	public enum Proto_Error_NL_Enum
	{
		/// <summary>
		/// Zero is the enum's default, so an unset result reads as ERROR_LOGIN_OK rather than as a
		/// failure.
		/// </summary>
		ERROR_LOGIN_OK                          = 0,
		ERROR_LOGIN_FAIL                        = 1,
		ERROR_LOGIN_DATABASE                    = 2,
		ERROR_LOGIN_ALREADY_INNERCODE           = 3,
		ERROR_LOGIN_INNER_INVITE_CODE_NOT_MATCH = 4,
		ERROR_LOGIN_USERORPASS                  = 5,
		ERROR_LOGIN_OCCASION					= 6,
		ERROR_LOGIN_REWARD_EXCHANGE_DAILY_FAILED= 7,
		ERROR_LOGIN_REWARD_EXCHANGE_SELF		= 8,
		ERROR_LOGIN_NOT_ACTIVE_ACCOUNT			= 9,
		ERROR_LOGIN_PLATFORM_UNAVAILABLE		= 10,
		ERROR_LOGIN_EMPTY_USERNAME				= 11,
		ERROR_LOGIN_DIGIT_FIRSTLETTER			= 12,
		ERROR_LOGIN_USERNAME_EXISTS				= 13,
	}
}
