/*
 * Numeric command identifiers for request, acknowledgement and notification messages. Each value
 * is set explicitly, so declaration order has no effect on any number. Values are unique but
 * scattered from 2 up to 3000, so the enum cannot index an array. Casting an int that matches no
 * member gives an unnamed value, not an error.
 */
namespace inch.dramevo
{
	/// <summary>
	/// A request and its acknowledgement are not always one apart. CL_LOGIN_REQ 2453 pairs with
	/// LC_LOGIN_ACK 2454, but CL_SELECTZONE_REQ 2456 pairs with 2465, and
	/// CL_PLATFORMRECHARGEQUERY_REQ 2624 pairs with the lower 2623. An ack ID therefore cannot be
	/// derived by adding one to its request ID.
	/// </summary>
	public enum Proto_Command_NL_Enum
	{
		LM_REWARDCODING_ACK             = 129,
		ML_REWARDCODING_REQ             = 2,
		ML_MANAGERSTART_NTF             = 3,
		ML_GATEINFO_NTF                 = 4,
		ML_GATESTART_NTF                = 5,                        
		ML_GATESTOP_NTF                 = 6,                        
		/// <summary>
		/// ML_APPOINTCHARID_REQ is 135 while LM_APPOINTCHARID_ACK is 38, and ML_REWARDCODING_REQ is
		/// 2 against 129 for its ack, so paired values need not even be close.
		/// </summary>
		ML_APPOINTCHARID_REQ            = 135,
		LM_ADMINLOGINVALIDATE_ACK       = 9,                        
		LM_RECHARGEINFO_REQ             = 11,                        
		ML_ADMINLOGINVALIDATE_REQ       = 12,                        
		LA_CLOSECLIENT_NTF              = 13,                        
		AL_AGENTSTART_NTF               = 14,
		ML_ALLOWLOGIN_ACK               = 16,                        
		CL_SELECTZONE_REQ               = 2456,                      
		AL_CLOSECLIENT_NTF              = 19,                        
		CL_LOGIN_REQ                    = 2453,                      
		LC_LOGIN_ACK                    = 2454,                      
		AL_RECHARGEMONEY_REQ            = 23,                      
		LA_RECHARGEMONEY_ACK            = 24,                      
		AL_PLATFORMLOGINED_NTF          = 22,                      
		LM_EXCHANGEREWARDCODING_ACK     = 90,                        
		LC_LASTLOGININFO_NTF            = 2464,                      
		LC_SELECTZONE_ACK               = 2465,                      
		LM_APPOINTCHARID_ACK            = 38,                        
		CL_ACTIVEACCOUNT_REQ            = 2862,                      
		LC_ACTIVEACCOUNT_ACK            = 2863,                      
		LM_CHECKREWARDCODING_ACK        = 48,                        
		ML_CHARLINK_NTF                 = 50,                        
		ML_CLEARREWARDCODING_NTF        = 54,                       
		LC_PLATFORMLOGIN_ACK            = 2615,                      
		LC_PLATFORMLOGIN_NTF            = 3000,                      
		LC_LOGINBULLETIN_NTF            = 3001,                      
		LC_PLATFORMRECHARGEQUERY_ACK    = 2623,                      
		CL_PLATFORMRECHARGEQUERY_REQ    = 2624,                      
		ML_EXCHANGEREWARDCODING_REQ     = 65,                        
		CL_PLATFORMLOGIN_REQ            = 2614,                      
		CL_REGISTMEMBER_REQ             = 2393,                      
		LC_REGISTMEMBER_ACK             = 2394,                      
		ML_CHECKREWARDCODING_REQ        = 97,                        
		ML_RETURNCHARID_NTF             = 108,                        
		ML_RECHARGEINFO_ACK             = 111,                        
		LM_ALLOWLOGIN_REQ               = 121,                        
		LM_EXCHANGEREWARDCODING_NTF     = 125,                        
		AL_OPENCLIENT_NTF               = 21,                      
	}
}
