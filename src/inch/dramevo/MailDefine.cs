/*
 * Groups mail limits as classes that each expose one const int value, read as
 * MAX_ATTACK_MAIL_NUM.value and so on, set to 1000, 10 or 50.
 */
namespace inch.dramevo
{
	public class MAILTITLE_LEGNTH
	{
		public const int value = 1000;
	}

	public class MAILCONTENT_LEGNTH
	{
		public const int value = 1000;
	}

	public class MAX_SYSTEM_MAIL_NUM
	{
		public const int value = 10;
	}

	public class MAX_NORMAL_MAIL_NUM
	{
		public const int value = 10;
	}

	public class MAX_ATTACK_MAIL_NUM
	{
		public const int value = 50;
	}

	public class MAX_DEFEND_MAIL_NUM
	{
		public const int value = 50;
	}
}
