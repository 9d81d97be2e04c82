/*
 * Quest categories 0 to 2, with QT_NUM at 3 counting them.
 */
namespace inch.dramevo
{
	public enum QuestType
	{
		QT_MAIN		= 0,
		QT_EXTEND	= 1,
		QT_DAILY	= 2,
		QT_NUM      = 3,		
	};
}
