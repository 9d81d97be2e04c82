/*
 * Holds numeric message identifiers as ushort constants. Each name has a two-letter prefix and
 * ends in _REQ, _ACK or _NTF. The class has no behavior, so other code only ever reads one of
 * these constants by name.
 */
namespace inch.dramevo
{
    /// <summary>
    /// These are C# const fields, so their values are copied into any assembly that references them
    /// when that assembly is compiled. After changing a number, rebuild every assembly that uses
    /// it, or it keeps the old value. No two constants in this class share a number.
    /// </summary>
    public class Proto_Command_NL  
    {
        public const ushort LM_REWARDCODING_ACK = 129;
        public const ushort ML_REWARDCODING_REQ = 2;
        public const ushort ML_MANAGERSTART_NTF = 3;
        public const ushort ML_GATEINFO_NTF = 4;
        public const ushort ML_GATESTART_NTF = 5;
        public const ushort ML_GATESTOP_NTF = 6;
        public const ushort ML_APPOINTCHARID_REQ = 135;
        public const ushort LM_ADMINLOGINVALIDATE_ACK = 9;
        public const ushort LM_RECHARGEINFO_REQ = 11;
        public const ushort ML_ADMINLOGINVALIDATE_REQ = 12;
        public const ushort LA_CLOSECLIENT_NTF = 13;
        public const ushort AL_AGENTSTART_NTF = 14;
        public const ushort ML_ALLOWLOGIN_ACK = 16;
        /// <summary>
        /// A request and its reply are not always numbered next to each other. CL_SELECTZONE_REQ is
        /// 2456 while LC_SELECTZONE_ACK is 2465, so pair messages by name, not by arithmetic on the
        /// value.
        /// </summary>
        public const ushort CL_SELECTZONE_REQ = 2456;
        public const ushort AL_CLOSECLIENT_NTF = 19;
        public const ushort CL_LOGIN_REQ = 2453;
        public const ushort LC_LOGIN_ACK = 2454;
        public const ushort AL_RECHARGEMONEY_REQ = 23;
        public const ushort LA_RECHARGEMONEY_ACK = 24;
        public const ushort AL_PLATFORMLOGINED_NTF = 22;
        public const ushort LM_EXCHANGEREWARDCODING_ACK = 90;
        public const ushort LC_LASTLOGININFO_NTF = 2464;
        public const ushort LC_SELECTZONE_ACK = 2465;
        public const ushort LM_APPOINTCHARID_ACK = 38;
        public const ushort CL_ACTIVEACCOUNT_REQ = 2862;
        public const ushort LC_ACTIVEACCOUNT_ACK = 2863;
        public const ushort LM_CHECKREWARDCODING_ACK = 48;
        public const ushort ML_CHARLINK_NTF = 50;
        public const ushort ML_CLEARREWARDCODING_NTF = 54;
        public const ushort LC_PLATFORMLOGIN_ACK = 2615;
        public const ushort LC_PLATFORMLOGIN_NTF = 3000;
        public const ushort LC_LOGINBULLETIN_NTF = 3001;
        /// <summary>
        /// Here the ACK number (2623) is one below its REQ (2624), the reverse of CL_LOGIN_REQ 2453
        /// and LC_LOGIN_ACK 2454.
        /// </summary>
        public const ushort LC_PLATFORMRECHARGEQUERY_ACK = 2623;
        public const ushort CL_PLATFORMRECHARGEQUERY_REQ = 2624;
        public const ushort ML_EXCHANGEREWARDCODING_REQ = 65;
        public const ushort CL_PLATFORMLOGIN_REQ = 2614;
        public const ushort CL_REGISTMEMBER_REQ = 2393;
        public const ushort LC_REGISTMEMBER_ACK = 2394;
        public const ushort ML_CHECKREWARDCODING_REQ = 97;
        public const ushort ML_RETURNCHARID_NTF = 108;
        public const ushort ML_RECHARGEINFO_ACK = 111;
        public const ushort LM_ALLOWLOGIN_REQ = 121;
        public const ushort LM_EXCHANGEREWARDCODING_NTF = 125;
        public const ushort AL_OPENCLIENT_NTF = 21;
    }
}
