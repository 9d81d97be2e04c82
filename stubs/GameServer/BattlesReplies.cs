// Stand-in of the game's servers: the battles group's answers: the world map's progress, an
// instance's defenders, its start, its result and its sweep, the PvE stamina they spend and the
// PvP stamina a raid spends; the arena's standing, match, battle (a challenge spent), result and
// record, its defence lineup, its shown hero and its shop (which refuses a buy the points don't
// pay for); the hero duel and the overthrow it wins; the guide progress. Each battle is simulated
// by the client: the stand-in takes
// the client's account of its end (no defender left standing is a win) and answers with the result
// and what the client's tables say the instance yields.
using System;
using System.Collections.Generic;
using inch.dramevo;

namespace GameServer
{
	public static partial class Replies
	{
		// Placeholder: what each hero who goes into an instance earns by coming back alive.
		public const uint SurviveGold = 50;

		static partial void Battles(NetMsg request, ref List<ProtocolBase> replies)
		{
			if (replies != null)
			{
				return;
			}
			World world = Replies.World;
			switch (request.ID)
			{
			case P_CZ_LoadRoleInstanceInfo_Req.PROTO_ID:
				P_ZC_LoadRoleInstanceInfo_Ack progress = new P_ZC_LoadRoleInstanceInfo_Ack();
				progress.vecRoleInstInfo.AddRange(world.Instances.Values);
				replies = Replies.One(progress);
				break;
			case P_CZ_EnterInstance_Req.PROTO_ID:
				P_CZ_EnterInstance_Req enter = new P_CZ_EnterInstance_Req();
				request.Read(ref enter);
				uint instance = enter.instanceID.GetValue();
				P_ZC_EnterInstance_Ack entered = new P_ZC_EnterInstance_Ack();
				List<UnitDefendInfo> defenders;
				if (world.InstanceDefenders.TryGetValue(instance, out defenders))
				{
					entered.vecDefendUnit.AddRange(defenders);
				}
				world.InstanceFought = instance;
				world.RuinFought = null;
				world.ArenaOpponentFought = 0;
				world.DuelFought = false;
				replies = new List<ProtocolBase> { Replies.SpendPveStamina(instance, 1), entered };
				break;
			case P_CZ_StartInstanceBattle_Req.PROTO_ID:
				P_CZ_StartInstanceBattle_Req start = new P_CZ_StartInstanceBattle_Req();
				request.Read(ref start);
				P_ZC_StartInstanceBattle_Ack started = new P_ZC_StartInstanceBattle_Ack();
				foreach (HeroID hero in start.vecHeroID)
				{
					SurviveReward survive = new SurviveReward();
					survive.heroID.SetValue(hero.GetValue());
					survive.surviveReward = Replies.GoldReward(SurviveGold);
					started.vecSurviveReward.Add(survive);
				}
				replies = Replies.One(started);
				break;
			case P_CZ_SweepInstance_Req.PROTO_ID:
				// The stamina of each run and a ticket for each run taken (the new stamina and the
				// bag's change first), and each run yields the instance's fixed reward.
				P_CZ_SweepInstance_Req sweep = new P_CZ_SweepInstance_Req();
				request.Read(ref sweep);
				replies = new List<ProtocolBase> { Replies.SpendPveStamina(sweep.instanceID.GetValue(), sweep.count.GetValue()) };
				Replies.TakeType(replies, World.SweepTicket, sweep.count.GetValue());
				P_ZC_SweepInstance_Ack swept = new P_ZC_SweepInstance_Ack();
				for (int i = 0; i < sweep.count.GetValue(); i++)
				{
					vecRewardContentInfo run = new vecRewardContentInfo();
					run.rewardContentInfo.AddRange(Replies.FixReward(sweep.instanceID.GetValue()));
					swept.vecRewardInfo.Add(run);
				}
				replies.Add(swept);
				break;
			case P_CZ_BattleSerialNo_Req.PROTO_ID:
				P_ZC_BattleSerialNo_Ack serial = new P_ZC_BattleSerialNo_Ack();
				serial.serialNo.SetValue(++world.BattleSerialNo);
				replies = Replies.One(serial);
				break;
			case P_CZ_BattleEnd_Ntf.PROTO_ID:
				if (world.InstanceFought != 0 || world.ArenaOpponentFought != 0 || world.DuelFought)
				{
					P_CZ_BattleEnd_Ntf end = new P_CZ_BattleEnd_Ntf();
					request.Read(ref end);
					if (world.InstanceFought != 0)
					{
						replies = Replies.InstanceEnd(world, end);
					}
					else if (world.ArenaOpponentFought != 0)
					{
						replies = Replies.ArenaEnd(world, end);
					}
					else
					{
						// The duel: won when the governor has fallen.
						world.DuelFought = false;
						P_ZC_BattleResult_Ntf duel = new P_ZC_BattleResult_Ntf();
						duel.isWin.SetValue((byte)(end.aliveDefenders.Count == 0 ? 1 : 0));
						duel.deadArmy.AddRange(end.deadAttackers);
						replies = Replies.One(duel);
					}
				}
				break;
			case P_CZ_HeroDuel_Req.PROTO_ID:
				world.DuelFought = true;
				world.InstanceFought = 0;
				world.ArenaOpponentFought = 0;
				replies = Replies.One(new P_ZC_HeroDuel_Ack());
				break;
			case P_CM_OverthrowColonize_Req.PROTO_ID:
				// The homeland is the player's again.
				world.ColonizedBy = null;
				replies = Replies.One(new P_MC_OverthrowColonize_Ack());
				break;
			case P_CM_QueryArenaData_Req.PROTO_ID:
				P_MC_QueryArenaData_Ack arena = new P_MC_QueryArenaData_Ack();
				arena.rankData.rank.SetValue(world.ArenaRankNow);
				arena.rankData.charID.SetValue(Replies.CharID);
				arena.rankData.leftChallengeCount.SetValue(world.ArenaChallengesLeft);
				arena.rankData.lastChallengeTime.SetValue(world.ArenaLastChallenge);
				arena.rankData.arenaPoint.SetValue(world.ArenaPoints);
				arena.rankData.level.SetValue(Replies.CastleLevel);
				arena.rankData.showedHeroUnitIndex.SetValue(world.ArenaShowedHero);
				replies = Replies.One(arena);
				break;
			case P_CM_MatchArenaOpponents_Req.PROTO_ID:
				// The rival ranked nearest above the player and the one nearest below.
				P_MC_MatchArenaOpponents_Ack match = new P_MC_MatchArenaOpponents_Ack();
				ArenaOpponentBirefData above = null;
				ArenaOpponentBirefData below = null;
				foreach (ArenaOpponentBirefData rival in world.ArenaOpponents)
				{
					uint rank = rival.rank.GetValue();
					if (rank < world.ArenaRankNow && (above == null || rank > above.rank.GetValue()))
					{
						above = rival;
					}
					else if (rank > world.ArenaRankNow && (below == null || rank < below.rank.GetValue()))
					{
						below = rival;
					}
				}
				match.opponents.AddRange(new List<ArenaOpponentBirefData> { above, below }.FindAll(o => o != null));
				replies = Replies.One(match);
				break;
			case P_CZ_EnterArenaBattle_Req.PROTO_ID:
				// A challenge spent, now (the cool-down counts from it).
				P_CZ_EnterArenaBattle_Req challenge = new P_CZ_EnterArenaBattle_Req();
				request.Read(ref challenge);
				world.ArenaChallengesLeft--;
				world.ArenaLastChallenge = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
				world.ArenaOpponentFought = challenge.opponentCharID.GetValue();
				world.InstanceFought = 0;
				world.DuelFought = false;
				replies = Replies.One(new P_ZC_EnterArenaBattle_Ack());
				break;
			case P_CZ_StartArenaBattle_Req.PROTO_ID:
				// The opponent's army, then the start.
				P_CZ_StartArenaBattle_Req fight = new P_CZ_StartArenaBattle_Req();
				request.Read(ref fight);
				P_ZC_ArenaOpponentBattleData_Ntf army = new P_ZC_ArenaOpponentBattleData_Ntf();
				List<UnitDefendInfo> units;
				if (world.ArenaOpponentArmies.TryGetValue(fight.defenderID.GetValue(), out units))
				{
					army.units.AddRange(units);
				}
				replies = new List<ProtocolBase> { army, new P_ZC_StartArenaBattle_Ack() };
				break;
			case P_CZ_SetArenaShowedHero_Req.PROTO_ID:
				P_CZ_SetArenaShowedHero_Req shown = new P_CZ_SetArenaShowedHero_Req();
				request.Read(ref shown);
				world.ArenaShowedHero = shown.heroUnitIndex.GetValue();
				replies = Replies.One(new P_ZC_SetArenaShowedHero_Ack());
				break;
			case P_CZ_ResetArenaCooldown_Req.PROTO_ID:
				// The cool-down over: no challenge counts against it.
				world.ArenaLastChallenge = 0;
				replies = Replies.One(new P_ZC_ResetArenaCooldown_Ack());
				break;
			case P_CZ_PurchaseArenaTime_Req.PROTO_ID:
				replies = Replies.One(new P_ZC_PurchaseArenaTime_Ack());
				break;
			case P_CM_QueryArenaRecord_Req.PROTO_ID:
				P_MC_QueryArenaRecord_Ack records = new P_MC_QueryArenaRecord_Ack();
				records.records.AddRange(world.ArenaRecords);
				replies = Replies.One(records);
				break;
			case P_CZ_SaveArenaArmy_Req.PROTO_ID:
				P_CZ_SaveArenaArmy_Req save = new P_CZ_SaveArenaArmy_Req();
				request.Read(ref save);
				world.ArenaDefence = new List<UnitDefendInfo>(save.units);
				replies = Replies.One(new P_ZC_SaveArenaArmy_Ack());
				break;
			case P_CZ_SaveGuideData_Req.PROTO_ID:
				P_CZ_SaveGuideData_Req guide = new P_CZ_SaveGuideData_Req();
				request.Read(ref guide);
				world.GuideData = new List<byte>(guide.data.GetValue());
				replies = Replies.One(new P_ZC_SaveGuideData_Ack());
				break;
			case P_CM_OpenArenaShop_Req.PROTO_ID:
				P_MC_OpenArenaShop_Ack shop = new P_MC_OpenArenaShop_Ack();
				shop.arenaPoint.SetValue(world.ArenaPoints);
				replies = Replies.One(shop);
				break;
			case P_CZ_BuyArenaGoods_Req.PROTO_ID:
				// The points the goods cost (ArenaShopInfo), spent; the goods themselves the client
				// credits. A buy the points don't pay for is refused.
				P_CZ_BuyArenaGoods_Req buy = new P_CZ_BuyArenaGoods_Req();
				request.Read(ref buy);
				ArenaShopInfo goods = ArenaShopInfo_Reader.getInstance().getInfo(buy.GoodsID.GetValue());
				P_ZC_BuyArenaGoods_Ack bought = new P_ZC_BuyArenaGoods_Ack();
				uint cost = goods != null ? goods.sellPrice.GetValue() * buy.count.GetValue() : 0;
				if (cost > world.ArenaPoints)
				{
					bought.code.SetValue((ushort)Proto_Error_Enum.ERROR_NOTENOUGHRESOURCE);
				}
				else
				{
					world.ArenaPoints -= cost;
				}
				replies = Replies.One(bought);
				break;
			case P_CZ_reducepvpStamina_Req.PROTO_ID:
				// A raid's PvP stamina (GlobalInfo's consumption), which the client spent itself.
				GlobalInfo consumption = DataReaderClassEx<GlobalInfo, GlobalInfo_Reader>.getInstance().getInfo((int)GlobalInfoDef.GID_PvpConsumption);
				world.PvpStamina = Math.Max(0, world.PvpStamina - int.Parse(consumption.Value.GetValue()));
				replies = Replies.One(new P_ZC_reducepvpStamina_Ack());
				break;
			case P_CZ_recoverpvpStamina_Req.PROTO_ID:
				// Kept in the count, not answered (the client waits on nothing), as the PvE points.
				world.PvpStamina += Replies.Peek<P_CZ_recoverpvpStamina_Req>(request).pvpStamina.GetValue();
				break;
			case P_CZ_QueryArenaArmy_Req.PROTO_ID:
				P_ZC_QueryArenaArmy_Ack lineup = new P_ZC_QueryArenaArmy_Ack();
				lineup.units.AddRange(world.ArenaDefence);
				replies = Replies.One(lineup);
				break;
			}
		}

		/// <summary>
		/// The PvE stamina of runs of an instance (InstanceBaseInfoC's staminaConsumption), spent
		/// from the server's count, and the count as the client reads it.
		/// </summary>
		private static P_ZC_charStamina_Ntf SpendPveStamina(uint instance, uint runs)
		{
			InstanceBaseInfoC info = InstanceBaseInfoC_Reader.getInstance().getInfo((int)instance);
			int cost = info != null ? info.staminaConsumption.GetValue() * (int)runs : 0;
			Replies.World.PveStamina = Math.Max(0, Replies.World.PveStamina - cost);
			P_ZC_charStamina_Ntf stamina = new P_ZC_charStamina_Ntf();
			stamina.charStamina.SetValue((uint)Replies.World.PveStamina);
			stamina.recoverCalcStartTime.SetValue(DateTimeOffset.UtcNow.ToUnixTimeSeconds());
			return stamina;
		}

		/// <summary>
		/// The guide progress the client saved; none for a new player who saved nothing yet (92: no
		/// data, so the client starts the first guide stage, the tutorial battle, whose defenders
		/// come first: InstanceDefInfo's row of the tutorial's instance); else the guide done.
		/// </summary>
		internal static List<ProtocolBase> GuideData()
		{
			P_ZC_LoadGuideData_Ack ack = new P_ZC_LoadGuideData_Ack();
			if (Replies.World.GuideData != null)
			{
				ack.data.SetValue(new List<byte>(Replies.World.GuideData));
			}
			else if (Replies.World.NewPlayer)
			{
				ack.code.SetValue(92);
				return new List<ProtocolBase> { Replies.InstanceDefence(World.TutorialInstance), ack };
			}
			else
			{
				// Guide_Controller.ParseGuideData: next main stage, next PVP stage, main done, PVP done.
				List<byte> guide = new List<byte>();
				guide.AddRange(BitConverter.GetBytes(10));
				guide.AddRange(BitConverter.GetBytes(1));
				guide.AddRange(BitConverter.GetBytes(true));
				guide.AddRange(BitConverter.GetBytes(true));
				ack.data.SetValue(guide);
			}
			return Replies.One(ack);
		}

		/// <summary>
		/// The defenders of an instance as InstanceDefInfo places them (each unit's kind from
		/// UnitBaseInfo), as the defender's main land.
		/// </summary>
		private static P_ZC_DefenderDefendData_Ntf InstanceDefence(uint instance)
		{
			DefendUnitData mainLand = new DefendUnitData();
			InstanceDefInfo info = InstanceDefInfo_Reader.getInstance().getInfo((int)instance);
			if (info != null)
			{
				foreach (InstanceUnitInfo unit in info.UnitInfo)
				{
					UnitBaseInfo kind = UnitBaseInfo_Reader.getInstance().getInfo(unit.UnitIndex.GetValue());
					mainLand.defendUnits.Add(World.Units((UnitsType_Enum)kind.unitType.GetValue(), unit.UnitIndex.GetValue(), (int)unit.PosX.GetValue(), (int)unit.PosY.GetValue()));
				}
			}
			P_ZC_DefenderDefendData_Ntf defence = new P_ZC_DefenderDefendData_Ntf();
			defence.defendeData.units.Add(mainLand);
			return defence;
		}

		/// <summary>
		/// An instance's end: the battle's result, then the instance's (its fixed reward when won),
		/// and the instance counted among those fought; a won alliance ruin is marked passed and its
		/// members told.
		/// </summary>
		private static List<ProtocolBase> InstanceEnd(World world, P_CZ_BattleEnd_Ntf end)
		{
			uint instance = world.InstanceFought;
			world.InstanceFought = 0;
			bool won = end.aliveDefenders.Count == 0;
			RoleInstanceInfo fought;
			if (!world.Instances.TryGetValue(instance, out fought))
			{
				fought = new RoleInstanceInfo();
				fought.instanceID.SetValue(instance);
				fought.roleID.SetValue(Replies.CharID);
				world.Instances[instance] = fought;
			}
			fought.challengeTimes.SetValue(fought.challengeTimes.GetValue() + 1);
			P_ZC_BattleResult_Ntf battle = new P_ZC_BattleResult_Ntf();
			battle.deadArmy.AddRange(end.deadAttackers);
			P_ZC_InstanceResult_Ntf result = new P_ZC_InstanceResult_Ntf();
			List<ProtocolBase> replies = new List<ProtocolBase> { battle, result };
			if (won)
			{
				fought.winTimes.SetValue(fought.winTimes.GetValue() + 1);
				battle.isWin.SetValue(1);
				result.score.SetValue((byte)UI_Type_BattleEvaluate.SSS);
				result.progressRate.SetValue(100);
				result.vecRewardInfo.AddRange(Replies.FixReward(instance));
				if (world.RuinFought != null)
				{
					CharacterID me = new CharacterID();
					me.SetValue(Replies.CharID);
					world.RuinFought.passedMembers.Add(me);
					// The alliance's members are told the ruin has one more member passed.
					P_MC_ConfraternitySecretRuins_Brd passed = new P_MC_ConfraternitySecretRuins_Brd();
					passed.info = world.RuinFought.DeepClone();
					replies.Add(passed);
				}
			}
			else
			{
				result.score.SetValue((byte)UI_Type_BattleEvaluate.F);
			}
			world.RuinFought = null;
			return replies;
		}

		/// <summary>
		/// An arena battle's end: its result; a win over a better-ranked opponent swaps the ranks.
		/// Either way the record keeps it.
		/// </summary>
		private static List<ProtocolBase> ArenaEnd(World world, P_CZ_BattleEnd_Ntf end)
		{
			ArenaOpponentBirefData opponent = world.ArenaOpponents.Find(o => o.charID.GetValue() == world.ArenaOpponentFought);
			world.ArenaOpponentFought = 0;
			bool won = end.aliveDefenders.Count == 0;
			ArenaRecordData record = new ArenaRecordData();
			record.recordID.SetValue((uint)world.ArenaRecords.Count + 1);
			record.beforeRank.SetValue(world.ArenaRankNow);
			record.isAttacker.SetValue(1);
			record.result.SetValue((byte)(won ? BattleResult.BR_WIN : BattleResult.BR_LOST));
			if (opponent != null)
			{
				record.opponentNickname.SetValue(opponent.charNickName.GetValue());
				if (won && opponent.rank.GetValue() < world.ArenaRankNow)
				{
					uint rank = opponent.rank.GetValue();
					opponent.rank.SetValue(world.ArenaRankNow);
					world.ArenaRankNow = rank;
				}
			}
			record.afterRank.SetValue(world.ArenaRankNow);
			world.ArenaRecords.Insert(0, record);
			P_ZC_ArenaBattleResult_Ntf result = new P_ZC_ArenaBattleResult_Ntf();
			result.result.SetValue(record.result.GetValue());
			return Replies.One(result);
		}

		/// <summary>
		/// The instance's fixed reward (InstanceBaseInfoC's FixRewardID, through RewardCompoundInfo
		/// and RewardDetailInfo).
		/// </summary>
		private static List<RewardContentInfo> FixReward(uint instance)
		{
			List<RewardContentInfo> rewards = new List<RewardContentInfo>();
			InstanceBaseInfoC info = InstanceBaseInfoC_Reader.getInstance().getInfo((int)instance);
			RewardCompoundInfo compound = info != null ? RewardCompoundInfo_Reader.getInstance().getInfo(info.FixRewardID.GetValue()) : null;
			if (compound != null)
			{
				foreach (DWORD id in compound.rewards)
				{
					rewards.AddRange(RewardDetailInfo_Reader.getInstance().getInfo((int)id.GetValue()).rewardDetails);
				}
			}
			return rewards;
		}

		private static RewardContentInfo GoldReward(uint count)
		{
			RewardContentInfo gold = new RewardContentInfo();
			gold.rewardType.SetValue((byte)RewardContentType.RCT_GOLD);
			gold.body.gold = new RewardContentInfo.BODY.Gold();
			gold.body.gold.count.SetValue(count);
			return gold;
		}
	}
}
