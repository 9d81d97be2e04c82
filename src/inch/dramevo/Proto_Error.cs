/*
 * Defines general result codes as ushort constants running from 0 to 113 in steps of one, with no
 * gaps and no repeated values. All members are const, so they are used through the class name and
 * no instance is needed. Because const values are compiled into every assembly that reads them,
 * changing a number takes effect elsewhere only after those assemblies are rebuilt.
 */
namespace inch.dramevo
{
    public class Proto_Error
    {
        /// <summary>
        /// The constructor builds an object with no fields; nothing in this class reads instance
        /// state.
        /// </summary>
        public Proto_Error() {}

        /// <summary>
        /// Each value is written out explicitly. A new code should take the next unused number,
        /// 114. Reusing or shifting an existing number changes what that number means to every
        /// reader of this table.
        /// </summary>
        public const ushort ERROR_OK = 0;
        public const ushort ERROR_FAIL = 1;
        public const ushort ERROR_TIME_DIFF = 2;
        public const ushort ERROR_SERVERINIT = 3;
        public const ushort ERROR_NOHISTORY = 4;
        public const ushort ERROR_QUEUE = 5;
        public const ushort ERROR_SENDMESSAGE = 6;
        public const ushort ERROR_VALIDATE = 7;
        public const ushort ERROR_PENDING = 8;
        public const ushort ERROR_CHANNELID = 9;
        public const ushort ERROR_ZONEDISCONNECT = 10;
        public const ushort ERROR_DATABASE = 11;
        public const ushort ERROR_USERORPASS = 12;
        /// <summary>
        /// ERROR_ALREADYLOGIN (14) and ERROR_REPEATLOGIN (20) are separate values, so a test
        /// against one will not match the other.
        /// </summary>
        public const ushort ERROR_KICKOFFBYSERVER = 13;
        public const ushort ERROR_ALREADYLOGIN = 14;
        public const ushort ERROR_QUEUEFULL = 15;
        public const ushort ERROR_CHANNELFULL = 16;
        public const ushort ERROR_PARSEPACKET = 17;
        public const ushort ERROR_PHASE = 18;
        public const ushort ERROR_OVERFLOW = 19;
        public const ushort ERROR_REPEATLOGIN = 20;
        public const ushort ERROR_ID = 21;
        public const ushort ERROR_OVERTIME = 22;
        public const ushort ERROR_BATTLECLOSE = 23;
        public const ushort ERROR_SERIALNO = 24;
        public const ushort ERROR_NODEFENDARMY = 25;
        public const ushort ERROR_COMBATMAXPOPULATION = 26;
        public const ushort ERROR_NOARMY = 27;
        public const ushort ERROR_QUESTEXIST = 28;
        public const ushort ERROR_QUESTNOEXIST = 29;
        public const ushort ERROR_ROLELEVELLOW = 30;
        public const ushort ERROR_ROLELEVELHIGH = 31;
        public const ushort ERROR_RECONNECTING = 32;
        /// <summary>
        /// ERROR_HEROEXIST (33) and ERROR_HERO_EXIST (108) are distinct numbers despite
        /// near-identical names; compare against the constant actually sent.
        /// </summary>
        public const ushort ERROR_HEROEXIST = 33;
        /// <summary>
        /// ERROR_NOTENOUGHRESOURCE (34) and ERROR_NORESOURCE (87) are likewise different values.
        /// </summary>
        public const ushort ERROR_NOTENOUGHRESOURCE = 34;
        public const ushort ERROR_EVOLVELEVEL_NOTREACH = 35;
        public const ushort ERROR_LOWVERSION = 36;
        public const ushort ERROR_INSTANCE_EXCEED_MAX_JOIN_NUM = 37;
        public const ushort ERROR_HERO_NOT_EXIST = 38;
        public const ushort ERROR_HERO_IN_EVOLUTION_ST = 39;
        public const ushort ERROR_HERO_IN_DEFENCE_ST = 40;
        public const ushort ERROR_HERO_IN_RESTORE_ST = 41;
        public const ushort ERROR_NOENOUGHPOPULATION = 42;
        public const ushort ERROR_NOUNITINDEX = 43;
        public const ushort ERROR_SELLOUT = 44;
        public const ushort ERROR_LESS_ITEM_MIN_LEVEL = 45;
        /// <summary>
        /// ERROR_ITEM_NOT_EXIST (46) and ERROR_ITEM_NOT_FOUND (86) are also distinct codes.
        /// </summary>
        public const ushort ERROR_ITEM_NOT_EXIST = 46;
        public const ushort ERROR_ITEM_HAS_USE = 47;
        public const ushort ERROR_BUILDING_PRE_LEVEL = 48;
        public const ushort ERROR_BUILDING_STATUS = 49;
        public const ushort ERROR_PREINSTANCE_CLOSE = 50;
        public const ushort ERROR_EXCEED_MAX_QUEST_NUM = 51;
        public const ushort ERROR_SLOT_OCCUPANCY = 52;
        public const ushort ERROR_SLOT_NO_OPEN = 53;
        public const ushort ERROR_SLOT_ALREADY_OPEN = 54;
        public const ushort ERROR_ALREADY_IN_MATCH = 55;
        public const ushort ERROR_QUEST_NOT_FINISH = 56;
        public const ushort ERROR_MAIL_NOT_EXIST = 57;
        public const ushort ERROR_MAIL_TYPE_ERROR = 58;
        public const ushort ERROR_PLAYER_BE_ATTACKED = 59;
        public const ushort ERROR_CAMPAIGN_STATUS = 60;
        public const ushort ERROR_CAMPAIGN_IN_ALREADY = 61;
        public const ushort ERROR_TASK_ID = 62;
        public const ushort ERROR_TASK_TIME = 63;
        public const ushort ERROR_INST_ID = 64;
        public const ushort ERROR_USERNOEXIST = 65;
        public const ushort ERROR_ALREADY = 66;
        public const ushort ERROR_LOGINSERVER = 67;
        public const ushort ERROR_NO_IDLE_WORKER = 68;
        public const ushort ERROR_BUILDING_NOT_FIND = 69;
        public const ushort ERROR_ACHIEVEMENTNOTFINISH = 70;
        public const ushort ERROR_HAVETAKEREWARD = 71;
        public const ushort ERROR_VENDETTA_ALREADY_BEGIN = 72;
        public const ushort ERROR_EXCEED_MAX_BUILDING_NUM = 73;
        public const ushort ERROR_INVAILD_BUILDING_TYPE = 74;
        public const ushort ERROR_BUILDING_ALREADY_UPGRADE_STATUS = 75;
        /// <summary>
        /// ERROR_VENETTA_ALREADY (76) and ERROR_VENDETTA_ALREADY_BEGIN (72) are two separate
        /// numbers, not aliases.
        /// </summary>
        public const ushort ERROR_VENETTA_ALREADY = 76;
        public const ushort ERROR_NAMEFORBIDDEN = 77;
        public const ushort ERROR_COMMODITY_CD_NOT_COOL = 78;
        public const ushort ERROR_CHAR_ONLINE = 79;
        public const ushort ERROR_COMMODITY_NOT_SELL = 80;
        public const ushort ERROR_MEMBERLOCKED = 81;
        public const ushort ERROR_COST_RESOUCE = 82;
        public const ushort ERROR_ITEMPACKETID = 83;
        public const ushort ERROR_ITEMPACKETFULL = 84;
        public const ushort ERROR_CONFIG = 85;
        public const ushort ERROR_ITEM_NOT_FOUND = 86;
        public const ushort ERROR_NORESOURCE = 87;
        public const ushort ERROR_ITEMCOUNT = 88;
        public const ushort ERROR_ITEMPACKETPOS = 89;
        public const ushort ERROR_REQUIEREQUIPLEVEL = 90;
        public const ushort ERROR_GIFTLEVELMAX = 91;
        public const ushort ERROR_CUSTOMDATA_NOT_EXIST = 92;
        public const ushort ERROR_HEROSTATES_WRONG = 93;
        /// <summary>
        /// ERROR_NOT_ENOUGH_CHARGE_MONEY (94) and ERROR_NOTENOUGHMONEY (95) differ by one and must
        /// not be treated as the same condition.
        /// </summary>
        public const ushort ERROR_NOT_ENOUGH_CHARGE_MONEY = 94;
        public const ushort ERROR_NOTENOUGHMONEY = 95;
        public const ushort ERROR_ACTIVITY_UNAVAILABLE = 96;
        public const ushort ERROR_ADMINTOOL_AUTHORITY = 97;
        public const ushort ERROR_SMITHYBUILDING_LEVEL = 98;
        public const ushort ERROR_NICKNAME_EXISTS = 99;
        public const ushort ERROR_CONFRATERNITY_EXIST = 100;
        public const ushort ERROR_INCONFRATERNITY = 101;
        public const ushort ERROR_CONFRATERNITYLEADER = 102;
        public const ushort ERROR_CONFRATERNITY = 103;
        public const ushort ERROR_CONFRATERNITYACCESS = 104;
        public const ushort ERROR_GRADATIONFULL = 105;
        public const ushort ERROR_CONFRATERNITY_FULL = 106;
        public const ushort ERROR_CONFRATERNITY_SECRETRUINS_NOT_EXISTS = 107;
        public const ushort ERROR_HERO_EXIST = 108;
        public const ushort ERROR_VIP_ACCESS = 109;
        public const ushort ERROR_ARENA_IN_FIGHTING = 110;
        public const ushort ERROR_ARENA_OPPONNET_RANK_CHANGED = 111;
        public const ushort ERROR_ME_IN_FIGHTING = 112;
        /// <summary>
        /// This is the highest value at 113. The ushort type leaves room up to 65535.
        /// </summary>
        public const ushort ERROR_IDENTICAL_REWARD_CODEING = 113;
    }
}
