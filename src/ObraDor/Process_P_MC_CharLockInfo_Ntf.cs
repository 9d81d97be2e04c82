/*
 * Stores the unlock time from the lock-info notice, then compares it with the current server-based
 * time. If the unlock time is no more than two past now, the handler clears the being-attacked
 * flag and marks the attack as over. A later unlock time leaves both flags unchanged.
 */
using inch.dramevo;


namespace ObraDor
{
    public class Process_P_MC_CharLockInfo_Ntf : Process_Base
    {

        public Process_P_MC_CharLockInfo_Ntf()
            : base(P_MC_CharLockInfo_Ntf.PROTO_ID, false)
        {
            new P_MC_CharLockInfo_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_CharLockInfo_Ntf recMsg = NetMsg as P_MC_CharLockInfo_Ntf;

            GameManager.UserInfoMgr.BeingAtkOverTime = recMsg.unLockTime.GetValue();

            int nowTime = GameManager.TimeMgr.GetNowTimeBaseOnServer();
            // For example, with now equal to 1000, an unlock time of 1002 clears the flags and
            // 1003 does not.
            if(GameManager.UserInfoMgr.BeingAtkOverTime <= nowTime+2)
            {
                GameManager.UserInfoMgr.isBeingAttack = false;
                GameManager.UserInfoMgr.BegingAtkOver = true;
            }
            
            MyDebug.FmLogW("Process_Login.P_MC_CharLockInfo_Ntf====>srv({0})-lock({1})={2}", nowTime, GameManager.UserInfoMgr.BeingAtkOverTime, nowTime - GameManager.UserInfoMgr.BeingAtkOverTime);

        }


    }
}
