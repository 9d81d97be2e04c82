/*
 * Sends battle-related requests: instance entry and start, army templates, summons, battle end,
 * per-action battle records, vendetta and versus fights, defender lookups, and stamina and daily
 * purchases. Each method fills a new request and passes it to GameManager.NetMgr.SendNetMessage. A
 * few also update client state first, such as the pending instance id in UserInfoMgr or the hero
 * survive reward in GameAttack. The battle-record senders take a serial number from the caller and
 * wrap one action per request.
 */
using Compress;
using System.Collections.Generic;
using inch.dramevo;

namespace Message
{
   
    public struct Message_Battle
	{
        static public int diamondCost = 0;

        static public void EnterInstance(uint InstanceID)
        {
            P_CZ_EnterInstance_Req obj = new P_CZ_EnterInstance_Req();
            obj.instanceID.SetValue(InstanceID);
            // Only an instance not yet passed is remembered in preInstanceId; entering a passed
            // instance leaves the previous value in place.
            if (!GameManager.UserInfoMgr.IsInstancePassed( InstanceID))
            {
                GameManager.UserInfoMgr.preInstanceId = (int)InstanceID;
            }
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void StartInstanceBattle(List<HeroID> combatHeros)
        {
            P_CZ_StartInstanceBattle_Req obj = new P_CZ_StartInstanceBattle_Req();
            obj.vecHeroID = combatHeros;
            GameAttack.ResetHeroSurviveReward();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void SaveCombatTemplate(List<ArmyInfo> template)
        {
            P_CZ_SaveCombatArmyTemplate_Req obj = new P_CZ_SaveCombatArmyTemplate_Req();
            obj.vecArmyInfo = template;
            // Template id 0 is fixed here and in UseCombatTemplate, so saving and using address
            // the same single template slot.
            obj.templateID.SetValue(0);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void UseCombatTemplate()
        {
            P_CZ_UseCombatArmyTemplate_Req obj = new P_CZ_UseCombatArmyTemplate_Req();
            obj.templateID.SetValue(0);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void MatchDefendEnemy()
        {
            P_CZ_MatchDefendEnemy_Req obj = new P_CZ_MatchDefendEnemy_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void SpawnSummonUnit(ushort summonerUnitIndex, ushort summoneeUnitIndex)
        {
            P_CZ_SpawnSummonee_Req obj = new P_CZ_SpawnSummonee_Req();
            obj.summonerID.SetValue( summonerUnitIndex);
            obj.summoneeID.SetValue(summoneeUnitIndex);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void SendBattleEndNtf(List<ArmyInfo> aliveDefenders, List<ArmyInfo> deadAttackers)
        {
            P_CZ_BattleEnd_Ntf obj = new P_CZ_BattleEnd_Ntf();
            // AddRange fills the request's own lists, so later adds or removes on the caller's
            // lists don't change the request.
            obj.aliveDefenders.AddRange(aliveDefenders);
            obj.deadAttackers.AddRange(deadAttackers);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void SendBattleRecordSNReq()
        {
            P_CZ_BattleSerialNo_Req obj = new P_CZ_BattleSerialNo_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void SendBattleRecordPutArmy(uint serialNo, long time, ushort unitIndex, byte unitLv, Pos2D spawnPos)
        {
            P_CZ_BattleRecord_Ntf obj = new P_CZ_BattleRecord_Ntf();
            BattleRecord record = new BattleRecord();
            // Type is set to putArmy and only body.putArmy is filled. SendBattleRecordUseSkill
            // follows the same shape with useSkill.
            record.type.SetValue((byte)BattleRecordType.putArmy);
            record.time.SetValue(time);
            record.body.putArmy = new BattleRecord.BODY.PutArmy();
            record.body.putArmy.unitIndex.SetValue(unitIndex);
            record.body.putArmy.unitLevel.SetValue((byte)unitLv);
            // Spawn coordinates are copied field by field from Pos2D into a new Position, the type
            // the record carries.
            Position pos = new Position();
            pos.m_x = spawnPos.m_x;
            pos.m_y = spawnPos.m_y;
            record.body.putArmy.pos = pos;
            obj.record = record;
            // The caller supplies serialNo; this method neither requests nor checks it.
            obj.serialNo.SetValue(serialNo);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void SendBattleRecordUseSkill(uint serialNo, long time, ushort unitIndex, Pos2D castPos)
        {
            P_CZ_BattleRecord_Ntf obj = new P_CZ_BattleRecord_Ntf();
            BattleRecord record = new BattleRecord();
            record.type.SetValue((byte)BattleRecordType.useSkill);
            record.time.SetValue(time);
            record.body.useSkill = new BattleRecord.BODY.UseSkill();
            record.body.useSkill.unitIndex.SetValue(unitIndex);
            Position pos = new Position();
            pos.m_x = castPos.m_x;
            pos.m_y = castPos.m_y;
            record.body.useSkill.pos = pos;
            obj.record = record;
            obj.serialNo.SetValue(serialNo);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void StartVendettaBattle(uint enemeyID)
        {
            P_CZ_StartVendettaBattle_Req obj = new P_CZ_StartVendettaBattle_Req();
            obj.defenderID.SetValue(enemeyID);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void FinishRevenge(ulong mailID)
        {
            P_CZ_FinishVendetta_Req obj = new P_CZ_FinishVendetta_Req();
            // Only the low 32 bits of mailID are sent: 0x100000005 goes out as 5.
            obj.mailID.SetValue((uint)mailID);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void WatchDefenderInfo(uint roleID)
        {
            P_CZ_WatchDefenderInfo_Req obj = new P_CZ_WatchDefenderInfo_Req();
            obj.defenderID.SetValue(roleID);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void GetOpponentDefence(uint roleId)
        {
            // Sends the same request type and field as WatchDefenderInfo.
            P_CZ_WatchDefenderInfo_Req obj = new P_CZ_WatchDefenderInfo_Req();
            obj.defenderID.SetValue(roleId);
            GameManager.NetMgr.SendNetMessage(obj, false, false);

        }

        static public void RecoverPveStamina(int increment)
        {
            P_CZ_recoverCharStamina_Req obj = new P_CZ_recoverCharStamina_Req();
            // The increment is cast to a byte, so 300 arrives as 44 and only 0 to 255 pass
            // unchanged.
            obj.CharStamina.SetValue((byte)increment);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void RecoverPvpStamina(int increment)
        {
            P_CZ_recoverpvpStamina_Req obj = new P_CZ_recoverpvpStamina_Req();
            // Same byte narrowing as RecoverPveStamina.
            obj.pvpStamina.SetValue((byte)increment);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void ReducePvpStamina()
        {
            P_CZ_reducepvpStamina_Req obj = new P_CZ_reducepvpStamina_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void RestorePvpStamina()
        {
            P_CZ_SpeedRecoverPvpStamina_Req obj = new P_CZ_SpeedRecoverPvpStamina_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void BuyPveStamina()
        {
            P_CZ_buyStamina_Req obj = new P_CZ_buyStamina_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }
        static public void BuyDailyItem(byte type, int cost = 0, ushort custom = 0)
        {
            // The cost is stored for later reads but is not put in the request; type and custom
            // are. With the defaults, cost and custom are both 0.
            diamondCost = cost;
            P_CZ_BuyDailyItem_Req obj = new P_CZ_BuyDailyItem_Req();
            obj.type.SetValue(type);
            obj.custom.SetValue(custom);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void EnterVersusBattle(uint defenderID)
        {
            P_CZ_EnterVersus_Req obj = new P_CZ_EnterVersus_Req();
            obj.defenderID.SetValue(defenderID);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void StartVersusBattle(uint defenderID)
        {
            P_CZ_StartVersusBattle_Req obj = new P_CZ_StartVersusBattle_Req();
            obj.defenderID.SetValue(defenderID);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void EnterVendetta(ushort mailID)
        {
            P_CZ_EnterVendetta_Req obj = new P_CZ_EnterVendetta_Req();
            obj.mailID.SetValue(mailID);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }
    }
}
