/*
 * Two battle sides; 0, the default, is EN_ATTACKER.
 */
namespace inch.dramevo
{
	public enum RoleBattleTypeEnum
	{
		EN_ATTACKER		= 0,
		EN_DEFENDER		= 1,
	};
}
