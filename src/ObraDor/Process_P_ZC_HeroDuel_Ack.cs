/*
 * Starts a duel once the server accepts it. On a zero code the mainland defence army is replaced
 * by a single entry for the colonizer's governor hero, and that hero becomes the only defence
 * hero. The battle type is then set to Duel and a StartBattle action is queued on the homeland
 * controller.
 */
using UnityEngine;

using inch.dramevo;
using ObraDor;

namespace ObraDor
{
	public class Process_P_ZC_HeroDuel_Ack:Process_Base
	{
        public Process_P_ZC_HeroDuel_Ack() : base(124, false)
        {
            P_ZC_HeroDuel_Ack value = new P_ZC_HeroDuel_Ack();
        }
        #region implemented abstract members of Process_Base
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_HeroDuel_Ack m = (P_ZC_HeroDuel_Ack)NetMsg;
            // The send flag is cleared before the code is checked, so it resets on failure as well
            // as on success.
            ArmyTemplateGUICtrl.isSendUseCAT = false;
            if (m.code.GetValue() == 0)
            {
                UserInfoManager userInfoMgr = GameManager.UserInfoMgr;

                // The defence land ID is zeroed and the mainland list cleared, so no earlier
                // defence setup mixes into the duel.
                userInfoMgr.DefLandID = 0;
                userInfoMgr.ServerDefenceArmyInfoMainLand.Clear();

                // Governor is dereferenced without a check, so ColonizerInfo must already hold a
                // governor hero when this reply arrives.
                Hero defenceHero = userInfoMgr.ColonizerInfo.Governor;

                UnitDefendInfo unitInfo = new UnitDefendInfo();
                // The unit index is the governor's instance ID, which ties this entry to the hero
                // added to ServerDefenceHeroInfo below. Type 11 and position (30000, 5000) are
                // fixed values.
                unitInfo.unitIndex.SetValue(defenceHero.heroInstanceId.GetValue());
                unitInfo.unitType.SetValue(11);
                Position pos = new Position();
                pos.m_x = 30000;
                pos.m_y = 5000;
                unitInfo.vecPos.Add(pos);

                userInfoMgr.ServerDefenceArmyInfoMainLand.Add(unitInfo);
                userInfoMgr.ServerDefenceHeroInfo.Clear();
                userInfoMgr.ServerDefenceHeroInfo.Add(defenceHero);

                GameAttack.battleType = BattleType.Duel;
                int tHomelandActCode = HomelandUIMnger.PeekCmd(HomelandActCode.StartBattle);
                GameHomeland.gCtl.AddAction(new HomelandAction(tHomelandActCode));
            }
        }
        #endregion
	}
}
