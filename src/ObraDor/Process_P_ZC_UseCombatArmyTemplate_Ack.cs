/*
 * Handles the reply to applying a combat army template. A zero code sets
 * ArmyTemplateGUICtrl.isTry2Battle unless a loading scene is active. Any other code clears the
 * send flag, closes the connect dialogs, shows the battle template error message and logs the
 * code.
 */
namespace ObraDor
{
    public class Process_P_ZC_UseCombatArmyTemplate_Ack : Process_Base
    {
        public Process_P_ZC_UseCombatArmyTemplate_Ack() : base(197, false)
        {
            var netMsg = new inch.dramevo.P_ZC_UseCombatArmyTemplate_Ack();
        }
        public override void OnProcessSerMsg(inch.dramevo.ProtocolBase NetMsg)
        {
            inch.dramevo.P_ZC_UseCombatArmyTemplate_Ack m = (inch.dramevo.P_ZC_UseCombatArmyTemplate_Ack)NetMsg;
            if (m.code == 0)
            {
				// While a loading scene is active, a success leaves the flag untouched and this
				// handler does nothing.
				if(!GameManager.isInLoadingScene)
				{
                	ArmyTemplateGUICtrl.isTry2Battle = true;
				}
            }
            else
            {
                // isSendUseCAT is cleared only on this failure path; a success leaves it set.
                ArmyTemplateGUICtrl.isSendUseCAT = false;
                GameManager._GMgr.ClsMsgConnectDlg();
                GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_BattleTemplateError, GameStateEnum.GameState_None);
                GameHelper.FormattedLog("Process_Combat.P_ZC_UseCombatArmyTemplate_Ack====>m.code:{0}", m.code.GetValue());
                GameManager.NetMgr.HideConnectDlg();
            }
        }
    }
}
