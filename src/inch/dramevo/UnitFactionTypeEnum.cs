/*
 * Three factions; 0, the default, is FACTION_ATTACKER, and FACTION_NEUTRAL is 2.
 */
namespace inch.dramevo
{
	public enum UnitFactionTypeEnum
	{
		FACTION_ATTACKER		= 0,
		FACTION_DEFENDER		= 1,
		FACTION_NEUTRAL			= 2,
	};
}
