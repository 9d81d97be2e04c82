// Stand-in of the game's servers: the raids' answers. The raid match finds the World's opponent
// (at the match cost of the player's castle level), the raid enters with his base data, defenders
// and land and is started; its end is judged from what the client sends (won when his gate fell)
// and rewarded with what his land had to snatch. A revenge from a defence report enters, starts
// and finishes the same way against its attacker. Also the look at his defence, and the player's
// own defence saved and loaded again, the zone's newest replays, and a visit to his homeland.
using System.Collections.Generic;
using inch.dramevo;

namespace GameServer
{
	public static partial class Replies
	{
		// The raid's gate (UnitIndex_Gate2): the raid is won when it falls.
		private const ushort RaidGate = 3007;
		private const uint RaidSerialNo = 88;

		static partial void Raids(NetMsg request, ref List<ProtocolBase> replies)
		{
			if (replies != null)
			{
				return;
			}
			World world = Replies.World;
			switch (request.ID)
			{
			case P_CZ_MatchDefendEnemy_Req.PROTO_ID:
				P_ZC_MatchDefendEnemy_Ack match = new P_ZC_MatchDefendEnemy_Ack();
				MatchConsumeInfoC cost = DataReaderClassEx<MatchConsumeInfoC, MatchConsumeInfoC_Reader>.getInstance().getInfo(Replies.CastleLevel);
				match.matchCost.SetValue(cost != null ? cost.resNum.GetValue() : 0);
				match.defendEnemyList.Add(Replies.Rival(world));
				replies = Replies.One(match);
				break;
			case P_CZ_EnterVersus_Req.PROTO_ID:
				P_CZ_EnterVersus_Req enter = new P_CZ_EnterVersus_Req();
				request.Read(ref enter);
				P_ZC_EnterVersus_Ack versus = new P_ZC_EnterVersus_Ack();
				replies = Replies.Defender(world, enter.defenderID.GetValue(), versus.code);
				replies.Add(versus);
				break;
			case P_CZ_EnterVendetta_Req.PROTO_ID:
				P_CZ_EnterVendetta_Req vendetta = new P_CZ_EnterVendetta_Req();
				request.Read(ref vendetta);
				P_ZC_EnterVendetta_Ack entered = new P_ZC_EnterVendetta_Ack();
				if (Replies.DefenceReport(world, vendetta.mailID.GetValue()) == null)
				{
					entered.code.SetValue((ushort)Proto_Error_Enum.ERROR_MAIL_NOT_EXIST);
				}
				replies = Replies.One(entered);
				break;
			case P_CZ_StartVendettaBattle_Req.PROTO_ID:
				P_CZ_StartVendettaBattle_Req revenge = new P_CZ_StartVendettaBattle_Req();
				request.Read(ref revenge);
				P_ZC_StartVendettaBattle_Ack started = new P_ZC_StartVendettaBattle_Ack();
				replies = Replies.Defender(world, revenge.defenderID.GetValue(), started.code);
				replies.Add(started);
				break;
			case P_CZ_FinishVendetta_Req.PROTO_ID:
				P_CZ_FinishVendetta_Req finish = new P_CZ_FinishVendetta_Req();
				request.Read(ref finish);
				MailInfo avenged = Replies.DefenceReport(world, finish.mailID.GetValue());
				P_ZC_FinishVendetta_Ack finished = new P_ZC_FinishVendetta_Ack();
				if (avenged == null)
				{
					finished.code.SetValue((ushort)Proto_Error_Enum.ERROR_MAIL_NOT_EXIST);
				}
				else
				{
					// The report's revenge flag (its second last byte) is set: no second revenge.
					List<byte> data = avenged.data.GetValue();
					data[data.Count - 2] = 1;
				}
				replies = Replies.One(finished);
				break;
			case P_CZ_StartVersusBattle_Req.PROTO_ID:
				replies = Replies.One(new P_ZC_StartVersusBattle_Ack());
				break;
			case P_CZ_BattleSerialNo_Req.PROTO_ID:
				if (world.RaidTarget != 0)
				{
					P_ZC_BattleSerialNo_Ack serial = new P_ZC_BattleSerialNo_Ack();
					serial.serialNo.SetValue(Replies.RaidSerialNo);
					replies = Replies.One(serial);
				}
				break;
			case P_CZ_BattleEnd_Ntf.PROTO_ID:
				if (world.RaidTarget != 0)
				{
					P_CZ_BattleEnd_Ntf end = new P_CZ_BattleEnd_Ntf();
					request.Read(ref end);
					world.RaidTarget = 0;
					replies = Replies.RaidResult(!end.aliveDefenders.Exists(a => a.unitIndex.GetValue() == Replies.RaidGate));
				}
				break;
			case P_CZ_WatchDefenderInfo_Req.PROTO_ID:
				P_CZ_WatchDefenderInfo_Req look = new P_CZ_WatchDefenderInfo_Req();
				request.Read(ref look);
				P_ZC_WatchDefenderInfo_Ack watch = new P_ZC_WatchDefenderInfo_Ack();
				// The answer has no refusal: another player id sees no defenders.
				if (look.defenderID.GetValue() == World.RivalID)
				{
					watch.defenderDefendInfo.vecUnitDefendInfo0.AddRange(world.RivalDefence);
				}
				replies = Replies.One(watch);
				break;
			case P_CZ_SaveDefendArmy_Req.PROTO_ID:
				P_CZ_SaveDefendArmy_Req save = new P_CZ_SaveDefendArmy_Req();
				request.Read(ref save);
				world.DefendArmies[save.landID.GetValue()] = save.vecUnitDefendInfo;
				replies = Replies.One(new P_ZC_SaveDefendArmy_Ack());
				break;
			case P_CZ_QueryNewestReplays_Req.PROTO_ID:
				P_ZC_QueryNewestReplays_Ack replays = new P_ZC_QueryNewestReplays_Ack();
				replays.replays.AddRange(world.Replays);
				replies = Replies.One(replays);
				break;
			case P_CZ_WatchOtherLandInfo_Req.PROTO_ID:
				// A visit to another player's homeland: the opponent's is the one the World holds.
				P_CZ_WatchOtherLandInfo_Req visit = new P_CZ_WatchOtherLandInfo_Req();
				request.Read(ref visit);
				P_ZC_WatchOtherLandInfo_Ack land = new P_ZC_WatchOtherLandInfo_Ack();
				List<ProtocolBase> rival = Replies.Defender(world, visit.roleID.GetValue(), land.code);
				if (rival.Count > 0)
				{
					land.baseData = ((P_ZC_DefenderData_Ntf)rival[0]).baseData;
					land.landData.vecDefenderLandInfo.Add(new LandInfo());
					land.landData.vecDefenderBuildingInfo.AddRange(world.RivalBuildings);
				}
				replies = Replies.One(land);
				break;
			}
		}

		/// <summary>
		/// The player's defence of each land as he saved it last (the loading screen asks for it).
		/// </summary>
		internal static P_ZC_LoadAllDefendArmy_Ack DefendArmies()
		{
			P_ZC_LoadAllDefendArmy_Ack armies = new P_ZC_LoadAllDefendArmy_Ack();
			foreach (KeyValuePair<byte, List<UnitDefendInfo>> land in Replies.World.DefendArmies)
			{
				LandDefendInfo info = new LandDefendInfo();
				info.landID.SetValue(land.Key);
				info.vecDefendUnit.AddRange(land.Value);
				armies.vecLandDefendInfo.Add(info);
			}
			return armies;
		}

		/// <summary>
		/// The player's defence report (of the social part's mails) of that mail id, or null.
		/// </summary>
		private static MailInfo DefenceReport(World world, uint mailID)
		{
			return world.Mails.Find(m => m.id.GetValue() == mailID && m.type.GetValue() == (byte)MailTypeEnum.MTE_DEFEND_CAMPAIGN);
		}

		/// <summary>
		/// The opponent as the raid match lists him.
		/// </summary>
		private static MatchDefendEnemy Rival(World world)
		{
			MatchDefendEnemy rival = new MatchDefendEnemy();
			rival.defenderID.SetValue(World.RivalID);
			rival.nickName.SetValue(World.RivalName);
			rival.castleLevel.SetValue(World.RivalCastleLevel);
			rival.defendLevel.SetValue(1);
			rival.score.SetValue(World.RivalScore);
			rival.snatchRes1Num.SetValue(World.RivalGold);
			rival.snatchRes2Num.SetValue(World.RivalCrystal);
			rival.winScore.SetValue(Replies.Score + 30);
			rival.loseScore.SetValue(Replies.Score - 20);
			return rival;
		}

		/// <summary>
		/// What a raid is entered with: the opponent's base data, his defenders and his land; for
		/// another player id, nothing and a refusal in code.
		/// </summary>
		private static List<ProtocolBase> Defender(World world, uint defenderID, ErrorType code)
		{
			if (defenderID != World.RivalID)
			{
				code.SetValue((ushort)Proto_Error_Enum.PEE_FAIL_INVALID_PARAM);
				return new List<ProtocolBase>();
			}
			world.RaidTarget = defenderID;
			P_ZC_DefenderData_Ntf data = new P_ZC_DefenderData_Ntf();
			data.baseData.defenderRoleID.SetValue(World.RivalID);
			data.baseData.defenderNickName.SetValue(World.RivalName);
			data.baseData.defenderLevel.SetValue(World.RivalCastleLevel);
			data.baseData.defenderDefLevel.SetValue(1);
			data.baseData.defenderScore.SetValue(World.RivalScore);
			data.extraData.res1NumForSnatch.SetValue(World.RivalGold);
			data.extraData.res2NumForSnatch.SetValue(World.RivalCrystal);
			data.extraData.winScore.SetValue(Replies.Score + 30);
			data.extraData.loseScore.SetValue(Replies.Score - 20);
			P_ZC_DefenderDefendData_Ntf defence = new P_ZC_DefenderDefendData_Ntf();
			DefendUnitData mainLand = new DefendUnitData();
			mainLand.defendUnits.AddRange(world.RivalDefence);
			defence.defendeData.units.Add(mainLand);
			P_ZC_DefenderLandData_Ntf land = new P_ZC_DefenderLandData_Ntf();
			land.vecLandInfo.Add(new LandInfo());
			land.vecBuildingInfo.AddRange(world.RivalBuildings);
			return new List<ProtocolBase> { data, defence, land };
		}

		/// <summary>
		/// The raid's result: won, the best grade and what the opponent had to snatch; lost, the
		/// worst grade and nothing.
		/// </summary>
		private static List<ProtocolBase> RaidResult(bool won)
		{
			P_ZC_BattleResult_Ntf battle = new P_ZC_BattleResult_Ntf();
			battle.isWin.SetValue((byte)(won ? BattleResult.BR_WIN : BattleResult.BR_LOST));
			P_ZC_VersusResult_Ntf result = new P_ZC_VersusResult_Ntf();
			result.result.SetValue((byte)(won ? BattleResult.BR_WIN : BattleResult.BR_LOST));
			result.score.SetValue((byte)(won ? UI_Type_BattleEvaluate.SSS : UI_Type_BattleEvaluate.F));
			result.progressRate.SetValue((byte)(won ? 100 : 0));
			result.curPlayerScore.SetValue(won ? Replies.Score + 30 : Replies.Score - 20);
			if (won)
			{
				RewardContentInfo gold = new RewardContentInfo();
				gold.rewardType.SetValue((byte)RewardContentType.RCT_GOLD);
				gold.body.gold = new RewardContentInfo.BODY.Gold();
				gold.body.gold.count.SetValue(World.RivalGold);
				result.vecRewardInfo.Add(gold);
				RewardContentInfo crystal = new RewardContentInfo();
				crystal.rewardType.SetValue((byte)RewardContentType.RCT_CRYSTAL);
				crystal.body.crystal = new RewardContentInfo.BODY.Crystal();
				crystal.body.crystal.count.SetValue(World.RivalCrystal);
				result.vecRewardInfo.Add(crystal);
			}
			return new List<ProtocolBase> { battle, result };
		}
	}
}
