// Stand-in of the game's servers: the homeland's answers. The buildings (construct, complete,
// upgrade, speed up, cancel, demolish, collect): the client names a building by its type in these
// requests (one building a type); the stand-in keeps in its World what each request changed: a new
// building (a new id, level 0, on the slot asked for) and its work, as long as the client's building
// table says; the level raised when the work is done; the mine's gold left after a collection. A new
// land, opened with all its slots (one beyond the homeland's four is refused). A worker hired (a
// commodity of CommodityInfoC) gives its buff for the plan's days, added to what is left of it. The
// new nickname becomes the character's; the achievement whose icon the player shows is kept; the
// attacks on the homeland are reported once when asked. It checks no costs and keeps no timers.
using System;
using System.Collections.Generic;
using inch.dramevo;

namespace GameServer
{
	public static partial class Replies
	{
		static partial void Homeland(NetMsg request, ref List<ProtocolBase> replies)
		{
			if (replies != null)
			{
				return;
			}
			World world = Replies.World;
			switch (request.ID)
			{
			case P_CZ_ConstructBuilding_Req.PROTO_ID:
				P_CZ_ConstructBuilding_Req construct = new P_CZ_ConstructBuilding_Req();
				request.Read(ref construct);
				BuildingInfo built = World.Building(world.NewId(), construct.buildingType.GetValue(), 0, construct.slotIndex.GetValue());
				built.lastActionTime.SetValue((int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
				world.Buildings.Add(built);
				world.StartWork(built, Replies.BuildTime(built));
				replies = Replies.One(new P_ZC_ConstructBuilding_Ack());
				break;
			case P_CZ_CompleteConstructBuilding_Req.PROTO_ID:
				P_CZ_CompleteConstructBuilding_Req complete = new P_CZ_CompleteConstructBuilding_Req();
				request.Read(ref complete);
				Replies.FinishWork(complete.instID.GetValue());
				replies = Replies.One(new P_ZC_CompleteConstructBuilding_Ack());
				break;
			case P_CZ_SpeedupConstructBuilding_Req.PROTO_ID:
				P_CZ_SpeedupConstructBuilding_Req speedup = new P_CZ_SpeedupConstructBuilding_Req();
				request.Read(ref speedup);
				Replies.FinishWork(speedup.instID.GetValue());
				P_ZC_SpeedupConstructBuilding_Ack sped = new P_ZC_SpeedupConstructBuilding_Ack();
				sped.instID.SetValue(speedup.instID.GetValue());
				replies = Replies.One(sped);
				break;
			case P_CZ_UpgradeBuilding_Req.PROTO_ID:
				P_CZ_UpgradeBuilding_Req upgrade = new P_CZ_UpgradeBuilding_Req();
				request.Read(ref upgrade);
				BuildingInfo upgraded = world.FindBuildingByType(upgrade.instID.GetValue());
				if (upgraded != null)
				{
					world.StartWork(upgraded, Replies.BuildTime(upgraded));
				}
				replies = Replies.One(new P_ZC_UpgradeBuilding_Ack());
				break;
			case P_CZ_CompleteUpgradeBuilding_Req.PROTO_ID:
				P_CZ_CompleteUpgradeBuilding_Req completeUpgrade = new P_CZ_CompleteUpgradeBuilding_Req();
				request.Read(ref completeUpgrade);
				Replies.FinishWork(completeUpgrade.instID.GetValue());
				replies = Replies.One(new P_ZC_CompleteUpgradeBuilding_Ack());
				break;
			case P_CZ_SpeedupUpgradeBuilding_Req.PROTO_ID:
				P_CZ_SpeedupUpgradeBuilding_Req speedupUpgrade = new P_CZ_SpeedupUpgradeBuilding_Req();
				request.Read(ref speedupUpgrade);
				Replies.FinishWork(speedupUpgrade.instID.GetValue());
				P_ZC_SpeedupUpgradeBuilding_Ack spedUpgrade = new P_ZC_SpeedupUpgradeBuilding_Ack();
				spedUpgrade.instID.SetValue(speedupUpgrade.instID.GetValue());
				replies = Replies.One(spedUpgrade);
				break;
			case P_CZ_CancelConstructBuilding_Req.PROTO_ID:
				P_CZ_CancelConstructBuilding_Req cancel = new P_CZ_CancelConstructBuilding_Req();
				request.Read(ref cancel);
				BuildingInfo cancelled = world.FindBuildingByType(cancel.instID.GetValue());
				if (cancelled != null && world.EndWork(cancelled))
				{
					world.Buildings.Remove(cancelled);
				}
				P_ZC_CancelConstructBuilding_Ack cancelAck = new P_ZC_CancelConstructBuilding_Ack();
				cancelAck.instID.SetValue(cancel.instID.GetValue());
				replies = Replies.One(cancelAck);
				break;
			case P_CZ_CancelUpgradeBuilding_Req.PROTO_ID:
				P_CZ_CancelUpgradeBuilding_Req cancelUpgrade = new P_CZ_CancelUpgradeBuilding_Req();
				request.Read(ref cancelUpgrade);
				BuildingInfo kept = world.FindBuildingByType(cancelUpgrade.instID.GetValue());
				if (kept != null)
				{
					world.EndWork(kept);
				}
				P_ZC_CancelUpgradeBuilding_Ack cancelUpgradeAck = new P_ZC_CancelUpgradeBuilding_Ack();
				cancelUpgradeAck.instID.SetValue(cancelUpgrade.instID.GetValue());
				replies = Replies.One(cancelUpgradeAck);
				break;
			case P_CZ_DestroyBuilding_Req.PROTO_ID:
				P_CZ_DestroyBuilding_Req destroy = new P_CZ_DestroyBuilding_Req();
				request.Read(ref destroy);
				BuildingInfo destroyed = world.FindBuilding(destroy.instID.GetValue());
				if (destroyed != null)
				{
					world.EndWork(destroyed);
					world.Buildings.Remove(destroyed);
				}
				replies = Replies.One(new P_ZC_DestroyBuilding_Ack());
				break;
			case P_CZ_CollectResources_Req.PROTO_ID:
				// The mine keeps what the client says it left (its data: the stored amount).
				P_CZ_CollectResources_Req collect = new P_CZ_CollectResources_Req();
				request.Read(ref collect);
				BuildingInfo mine = world.FindBuildingByType(collect.buildingType.GetValue());
				if (mine != null)
				{
					mine.data_bin.SetValue(new List<byte>(BitConverter.GetBytes(collect.retainNum.GetValue())));
					mine.lastActionTime.SetValue((int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
				}
				replies = Replies.One(new P_ZC_CollectResources_Ack());
				break;
			case P_CZ_ModifyCharNickName_Req.PROTO_ID:
				P_CZ_ModifyCharNickName_Req name = new P_CZ_ModifyCharNickName_Req();
				request.Read(ref name);
				if (Replies.Character != null)
				{
					Replies.Character.nickname.SetValue(name.nickName.GetValue());
				}
				replies = Replies.One(new P_ZC_ModifyCharNickName_Ack());
				break;
			case P_CZ_SetCharAchievementIcon_Req.PROTO_ID:
				P_CZ_SetCharAchievementIcon_Req icon = new P_CZ_SetCharAchievementIcon_Req();
				request.Read(ref icon);
				world.AchievementIcon = icon.achievementID.GetValue();
				replies = Replies.One(new P_ZC_SetCharAchievementIcon_Ack());
				break;
			case P_CZ_OpenNewLand_Req.PROTO_ID:
				// The land opens with every slot of it open, and no building on it yet.
				P_CZ_OpenNewLand_Req open = new P_CZ_OpenNewLand_Req();
				request.Read(ref open);
				if (open.landID.GetValue() >= World.HomelandLands)
				{
					// No such land: refused, nothing opened.
					P_ZC_OpenNewLand_Ack refused = new P_ZC_OpenNewLand_Ack();
					refused.code.SetValue((ushort)Proto_Error_Enum.ERROR_ID);
					replies = Replies.One(refused);
					break;
				}
				LandInfo land = World.Land(open.landID.GetValue());
				world.Lands.Add(land);
				P_ZC_OpenNewLand_Ntf opened = new P_ZC_OpenNewLand_Ntf();
				opened.landInfo = land.DeepClone();
				replies = new List<ProtocolBase> { new P_ZC_OpenNewLand_Ack(), opened };
				break;
			case P_CM_BeAttackedStatisticsInfo_Req.PROTO_ID:
				// The attacks on the homeland since the player last asked.
				P_MC_BeAttackedStatisticsInfo_Ack attacks = new P_MC_BeAttackedStatisticsInfo_Ack();
				attacks.vecBeAttackedInfo.AddRange(world.DefendCampaigns);
				world.DefendCampaigns.Clear();
				replies = Replies.One(attacks);
				break;
			case P_CZ_BuyCommdity_Req.PROTO_ID:
				P_CZ_BuyCommdity_Req hire = new P_CZ_BuyCommdity_Req();
				request.Read(ref hire);
				replies = new List<ProtocolBase> { new P_ZC_BuyCommdity_Ack() };
				foreach (System.Collections.DictionaryEntry row in DataReaderClassEx<CommodityInfoC, CommodityInfoC_Reader>.getInstance().getData())
				{
					CommodityInfoC worker = (CommodityInfoC)row.Value;
					CharBuffInfo plan = worker.infos.Find(p => p.commodityId.GetValue() == hire.commdityID.GetValue());
					if (plan != null)
					{
						int type = worker.id.GetValue();
						long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
						world.WorkerBuffEnds[type] = Math.Max(now, world.WorkerBuffEnds[type]) + plan.days.GetValue() * 86400L;
						P_ZC_UpdateCharacterBuff_Ntf buff = new P_ZC_UpdateCharacterBuff_Ntf();
						buff.characterBuff.buffType.SetValue((byte)type);
						buff.characterBuff.value.SetValue(worker.value.GetValue());
						buff.characterBuff.endtime.SetValue(world.WorkerBuffEnds[type]);
						replies.Add(buff);
					}
				}
				break;
			}
		}

		/// <summary>
		/// The work on the building of that type is done: a construction gives level 1, an upgrade
		/// the next level.
		/// </summary>
		private static void FinishWork(uint type)
		{
			BuildingInfo building = Replies.World.FindBuildingByType(type);
			if (building != null && Replies.World.EndWork(building))
			{
				building.level.SetValue((byte)(building.level.GetValue() + 1));
				building.lastActionTime.SetValue((int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
			}
		}

		/// <summary>
		/// How long the building's next level takes to build, from the client's building table
		/// (its last row for a level past the table).
		/// </summary>
		private static int BuildTime(BuildingInfo building)
		{
			BuildingInfoC info = DataReaderClassEx<BuildingInfoC, BuildingInfoC_Reader>.getInstance().getInfo(building.type.GetValue());
			if (info == null || info.BuildingLvInfo.Count == 0)
			{
				return 0;
			}
			int level = Math.Min(building.level.GetValue(), info.BuildingLvInfo.Count - 1);
			return (int)info.BuildingLvInfo[level].BuildTime.GetValue();
		}
	}
}
