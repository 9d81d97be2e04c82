/*
 * Handles the server's answer to starting a revenge battle. When the result code is zero, it sets
 * the revenge flag and the PvP battle type, then loads the attack scene behind a black loading
 * screen. A nonzero code does nothing.
 */
using inch.dramevo;
using UnityEngine;

namespace ObraDor
{
    public class Process_P_ZC_StartVendettaBattle_Ack : Process_Base
    {
        public Process_P_ZC_StartVendettaBattle_Ack()
            : base(251, false)
        {
            P_ZC_StartVendettaBattle_Ack proto = new P_ZC_StartVendettaBattle_Ack();
        }

        public override void OnProcessSerMsg(inch.dramevo.ProtocolBase NetMsg)
        {
            P_ZC_StartVendettaBattle_Ack proto = (P_ZC_StartVendettaBattle_Ack)NetMsg;

            if (proto.code.GetValue() == 0)
            {
                GameManager.UserInfoMgr.isRevengeBattle = true;
                GameAttack.battleType = BattleType.PvP;
                GameManager.ChangeScene(GameStateEnum.GameState_GameAttack, LoadingUITypeEnum.Black, true);
            }
        }
    }
}
