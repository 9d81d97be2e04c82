/*
 * Defines a separate set of ushort result codes running from 0 to 13. These numbers overlap those
 * in Proto_Error, so the value 5 means ERROR_LOGIN_USERORPASS here but ERROR_QUEUE there. The
 * table a code belongs to has to come from context, not from the number alone.
 */
namespace inch.dramevo
{
    public class Proto_Error_NL
    {
        public Proto_Error_NL() {}

        public const ushort ERROR_LOGIN_OK = 0;
        public const ushort ERROR_LOGIN_FAIL = 1;
        public const ushort ERROR_LOGIN_DATABASE = 2;
        public const ushort ERROR_LOGIN_ALREADY_INNERCODE = 3;
        public const ushort ERROR_LOGIN_INNER_INVITE_CODE_NOT_MATCH = 4;
        /// <summary>
        /// ERROR_USERORPASS in Proto_Error is 12, not 5, so the two tables cannot share a
        /// comparison.
        /// </summary>
        public const ushort ERROR_LOGIN_USERORPASS = 5;
        public const ushort ERROR_LOGIN_OCCASION = 6;
        public const ushort ERROR_LOGIN_REWARD_EXCHANGE_DAILY_FAILED = 7;
        public const ushort ERROR_LOGIN_REWARD_EXCHANGE_SELF = 8;
        public const ushort ERROR_LOGIN_NOT_ACTIVE_ACCOUNT = 9;
        public const ushort ERROR_LOGIN_PLATFORM_UNAVAILABLE = 10;
        public const ushort ERROR_LOGIN_EMPTY_USERNAME = 11;
        public const ushort ERROR_LOGIN_DIGIT_FIRSTLETTER = 12;
        public const ushort ERROR_LOGIN_USERNAME_EXISTS = 13;
    }
}
