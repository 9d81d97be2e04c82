/*
 * Objective kinds for quests, numbered 0 to 64 without gaps and closed by QOT_COUNT at 65, which
 * equals the number of real kinds.
 */
namespace inch.dramevo
{
	public enum QuestObjectType
	{
		/// <summary>
		/// QOT_NONE is 0, so a default or unset objective reads as this member.
		/// </summary>
		QOT_NONE			= 0,
		QOT_KILLUNIT	    = 1,
		QOT_UPGRADEBUILDING	= 2,
		QOT_INSTANCEPASS	= 3,
		QOT_UNITLVUP		= 4,
		QOT_MAXPOPULATION	= 5,
		QOT_CURPOPULATION	= 6,
		QOT_HEROENHANCE		= 7,
		/// <summary>
		/// The PVP campaign kinds are not contiguous: this one is 8 while the others are 20 to 25,
		/// so a numeric range test over 20 to 25 misses it.
		/// </summary>
		QOT_PVPCAMPAIGN_WITH_RESULT	= 8,
		QOT_PRODUCEEQUIP	= 9,
		QOT_HEROLVUP 		= 10,
		QOT_GETHERO			= 11,
		QOT_PRODUCEHERO		= 12,
		QOT_BLACKMARKETDEAL	= 13,
		QOT_PLACEDEFENDARMY	= 14,
		QOT_PVPSNATCHRES	= 15,
		QOT_GETSCORE		= 16,
		QOT_UNITNUM			= 17,
		QOT_BUILDINGNUM     = 18,
		QOT_WORKERNUM		= 19,
		QOT_PVPCAMPAIGN_TIMES	= 20,
		QOT_PVPCAMPAIGN_SCORE	= 21,
		QOT_PVPCAMPAIGN_WITH_HERO	= 22,
		QOT_PVPCAMPAIGN_WITH_ENVOLVE_HERO	= 23,
		QOT_PVPCAMPAIGN_WITH_POPULATION		= 24,
		QOT_PVPCAMPAIGN_WITH_VENDETTA		= 25,
		QOT_EQUIP_HERO				        = 26,
		QOT_RES_STORAGE			    		= 27,
		QOT_RES_CONSUME				  		= 28,
		QOT_DEFEND_SUCCESS			  		= 29,
		QOT_KILL_HERO				  		= 30,
		QOT_DESTROY_TOWER			  		= 31,
		QOT_DESTROY_TRAP			  		= 32,
		QOT_UPGRADE_TOWER			  		= 33,
		QOT_UPGRADE_TRAP			  		= 34,
		QOT_ADD_GIFT_PT		          		= 35,
		QOT_COLONIZE				  		= 36,
		QOT_OVERTHROW_COLONIZE		  		= 37,
		QOT_BLACKMARKET_REFRESH		  		= 38,
		QOT_GAMBLING				  		= 39,
		
		QOT_RESET_PASSIVESKILL		  		= 40,
		QOT_EVOLUTION_HERO			  		= 41,
		
		QOT_FINISHSTARNUM			  		= 42,
		QOT_RECEIVEACHIEVEMENT		  		= 43,
		QOT_LOGINCOUNTS 			  		= 44,
		QOT_DIAMONDCASH				  		= 45,
		
		// 难副本完成
		QOT_HARDINSTANCEPASS		  		= 46,
		
		QOT_CHARGE					  		= 47,
		// 修改昵称
		QOT_MODIFY_NICKNAME			  		= 48,

		QOT_LOGIN					  		= 49,
		QOT_SALE                            = 50,
		QOT_SIGNIN                          = 51,
		QOT_JOINCONFRATERNITY				= 52,
		QOT_CONTRIBUTEARMY					= 53,
		QOT_CONFIRMCONTRIBUTEARMY			= 54,
		QOT_FACEBOOK_SHARE					= 55,
		QOT_HERO_SKILL						= 56,
		QOT_EXCLUSIVEEQUIP_SKILL			= 57,
		QOT_UNIT_SKILL						= 58,
		QOT_WINE_EXCHANGE					= 59,		
		QOT_APPLY_CONFRATERNITY				= 60,
		QOT_UNIT_BATTLE						= 61,
		QOT_EXCLUSIVEEQUIP_LEVEL			= 62,
		QOT_BINDING_ACCOUNT					= 63,
		QOT_PLACEARENADEFENDARMY			= 64,
		/// <summary>
		/// Every member has an explicit number, so a new kind keeps existing values only if it
		/// takes an unused one. Giving it 65 and moving QOT_COUNT to 66 keeps the count equal to
		/// the number of kinds.
		/// </summary>
		QOT_COUNT			    		    = 65,
	};
}
