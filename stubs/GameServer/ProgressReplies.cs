// Stand-in of the game's servers: the answers of the progression jobs (quests, achievements,
// presents, activities and the gain of a present of the season, ranking), from what the World
// keeps and the client's shipped tables.
using System;
using System.Collections.Generic;
using System.IO;
using inch.dramevo;
using UnityEngine;

namespace GameServer
{
	public static partial class Replies
	{
		private static AchievementID AchievementId(ushort id)
		{
			AchievementID achievement = new AchievementID();
			achievement.SetValue(id);
			return achievement;
		}

		/// <summary>
		/// A currency the server credits (gold, crystal or diamonds): the server's count raised, and
		/// the player's new amount as the client reads it (GMAddRes's answer, by resource type).
		/// </summary>
		private static P_ZC_GMAddRes_Ack Credit(SyntheItem output)
		{
			P_ZC_GMAddRes_Ack credit = new P_ZC_GMAddRes_Ack();
			byte type;
			uint count;
			switch ((SynthesizationItemType)output.type.GetValue())
			{
			case SynthesizationItemType.SIT_GOLD:
				type = 1;
				count = output.body.gold.count.GetValue();
				break;
			case SynthesizationItemType.SIT_CRYSTAL:
				type = 2;
				count = output.body.crystal.count.GetValue();
				break;
			default:
				type = 0;
				count = output.body.diamond.count.GetValue();
				break;
			}
			Replies.World.Resources[type] += count;
			credit.resType.SetValue(type);
			credit.resNum.SetValue(Replies.World.Resources[type]);
			return credit;
		}

		static partial void Progress(NetMsg request, ref List<ProtocolBase> replies)
		{
			if (replies != null)
			{
				return;
			}
			switch (request.ID)
			{
			case P_CZ_LoadQuestInfo_Req.PROTO_ID:
				P_ZC_LoadQuestInfo_Ack quests = new P_ZC_LoadQuestInfo_Ack();
				quests.vecQuestInfo.AddRange(Replies.World.Quests.Values);
				replies = Replies.One(quests);
				break;
			case P_CZ_TakeQuestReward_Req.PROTO_ID:
				// The client adds the reward itself, from the quest table.
				P_CZ_TakeQuestReward_Req take = new P_CZ_TakeQuestReward_Req();
				request.Read(ref take);
				Quest taken;
				if (Replies.World.Quests.TryGetValue(take.questID.GetValue(), out taken))
				{
					taken.isTakeReward.SetValue(1);
				}
				P_ZC_TakeQuestReward_Ack reward = new P_ZC_TakeQuestReward_Ack();
				reward.questID.SetValue(take.questID.GetValue());
				replies = Replies.One(reward);
				break;
			case P_CZ_LoadAchievementInfo_Req.PROTO_ID:
				// The achievements under way, then the finished ones in the log, then those whose
				// reward waits.
				P_ZC_LoadAchievementInfo_Ack achievements = new P_ZC_LoadAchievementInfo_Ack();
				achievements.vecAchievementInfo.AddRange(Replies.World.Achievements.Values);
				P_ZC_LoadAchievementLogBody_Ntf finished = new P_ZC_LoadAchievementLogBody_Ntf();
				finished.infos.AddRange(Replies.World.FinishedAchievements.ConvertAll(Replies.AchievementId));
				achievements.finishCount.SetValue((ushort)finished.infos.Count);
				P_ZC_LoadAchievementWaittingLogBody_Ntf waiting = new P_ZC_LoadAchievementWaittingLogBody_Ntf();
				waiting.infos.AddRange(Replies.World.WaitingAchievements.ConvertAll(Replies.AchievementId));
				replies = new List<ProtocolBase> { achievements, finished, waiting };
				break;
			case P_CZ_TakeAchievementReward_Req.PROTO_ID:
				// The client adds the diamonds itself on the answer; the achievement is finished and
				// the next of its chain in the table begins before it, so the answer finds the list
				// already moved on.
				P_CZ_TakeAchievementReward_Req takeAchievement = new P_CZ_TakeAchievementReward_Req();
				request.Read(ref takeAchievement);
				ushort achievementId = takeAchievement.achievementID.GetValue();
				Replies.World.WaitingAchievements.Remove(achievementId);
				Replies.World.Achievements.Remove(achievementId);
				Replies.World.FinishedAchievements.Add(achievementId);
				P_ZC_TakeAchievementReward_Ack tookAchievement = new P_ZC_TakeAchievementReward_Ack();
				tookAchievement.achievementID.SetValue(achievementId);
				P_ZC_FinishAchievement_Ntf finishAchievement = new P_ZC_FinishAchievement_Ntf();
				finishAchievement.achievementID.SetValue(achievementId);
				replies = new List<ProtocolBase> { finishAchievement };
				List<AchievementID> next = Replies.World.AcceptAchievements(achievementId);
				if (next.Count > 0)
				{
					P_ZC_AcceptAchievementsList_Ntf accept = new P_ZC_AcceptAchievementsList_Ntf();
					accept.achievementIDList.AddRange(next);
					replies.Add(accept);
				}
				replies.Add(tookAchievement);
				break;
			case P_CM_LoadRankInfo_Ntf.PROTO_ID:
				// The arena's ranks (type 0) from rankBegin to rankEnd.
				P_CM_LoadRankInfo_Ntf load = new P_CM_LoadRankInfo_Ntf();
				request.Read(ref load);
				if (load.type.GetValue() == 0)
				{
					P_MC_ArenaRankInfo_Ntf ranks = new P_MC_ArenaRankInfo_Ntf();
					ranks.vecArenaRankInfo.AddRange(Replies.World.ArenaRanks.FindAll(r => r.rank.GetValue() >= load.rankBegin.GetValue() && r.rank.GetValue() <= load.rankEnd.GetValue()));
					replies = Replies.One(ranks);
				}
				break;
			case P_CG_CheckActivityVersion_Req.PROTO_ID:
				// The activity table is the one the client ships: a copy of another hash gets it anew
				// in chunks; then the player's records in the activities.
				P_CG_CheckActivityVersion_Req check = new P_CG_CheckActivityVersion_Req();
				request.Read(ref check);
				byte[] table = File.ReadAllBytes(Path.Combine(Application.streamingAssetsPath, "Config/ActivityInfo.dat"));
				string md5 = GameHelper.GetMd5Hash(table);
				P_GC_CheckActivityVersion_Ack version = new P_GC_CheckActivityVersion_Ack();
				replies = new List<ProtocolBase> { version };
				if (!string.Equals(md5, check.md5.GetValue(), StringComparison.OrdinalIgnoreCase))
				{
					version.code.SetValue(1);
					version.md5.SetValue(md5);
					version.count.SetValue((uint)table.Length);
					for (int at = 0; at < table.Length; at += ushort.MaxValue)
					{
						P_GC_ActivityInfoToClient_Ntf chunk = new P_GC_ActivityInfoToClient_Ntf();
						chunk.info.SetValue(new List<byte>(new ArraySegment<byte>(table, at, Math.Min(ushort.MaxValue, table.Length - at))));
						replies.Add(chunk);
					}
				}
				P_ZC_LoadCharacterActivity_Ntf records = new P_ZC_LoadCharacterActivity_Ntf();
				records.records.AddRange(Replies.World.ActivityRecords.Values);
				replies.Add(records);
				break;
			case P_CZ_JoinActivity_Req.PROTO_ID:
				// One more time joined, now (a day checked in, a reward taken); the client gives the
				// activity's reward from its table.
				P_CZ_JoinActivity_Req join = new P_CZ_JoinActivity_Req();
				request.Read(ref join);
				ushort activity = join.aitivityID.GetValue();
				ActivityRecord record;
				if (!Replies.World.ActivityRecords.TryGetValue(activity, out record))
				{
					record = new ActivityRecord();
					record.id.SetValue(activity);
					Replies.World.ActivityRecords[activity] = record;
				}
				record.times.SetValue(record.times.GetValue() + 1);
				record.recordTime.SetValue(DateTimeOffset.UtcNow.ToUnixTimeSeconds());
				P_ZC_CharacterActivityChange_Ntf change = new P_ZC_CharacterActivityChange_Ntf();
				change.record = record.DeepClone();
				P_ZC_JoinActivity_Ack joined = new P_ZC_JoinActivity_Ack();
				joined.aitivityID.SetValue(activity);
				replies = new List<ProtocolBase> { change };
				// A present of the season (AT_GETSTAMINA): the client leaves its gain to the server,
				// which credits its outputs and sends the player's new amounts.
				ActivityInfo season = ActivityInfo_Reader.getInstance().getInfo(activity);
				if (season != null && season.activityType.GetValue() == (byte)ActivityType.AT_GETSTAMINA)
				{
					foreach (SyntheItem output in new ActivityParameter.GetStamina(season.paramVec).Item.outputs)
					{
						replies.Add(Replies.Credit(output));
					}
				}
				replies.Add(joined);
				break;
			case P_CZ_LoadPresentInfo_Req.PROTO_ID:
				P_ZC_LoadPresentInfo_Ack presents = new P_ZC_LoadPresentInfo_Ack();
				presents.presents.AddRange(Replies.World.Presents.Values);
				replies = Replies.One(presents);
				break;
			case P_CZ_TakePresent_Req.PROTO_ID:
				// The client adds the rewards itself; the presents leave the inbox.
				P_CZ_TakePresent_Req takePresents = new P_CZ_TakePresent_Req();
				request.Read(ref takePresents);
				P_ZC_TakePresent_Ack tookPresents = new P_ZC_TakePresent_Ack();
				foreach (PresentID present in takePresents.vecPresentID)
				{
					Replies.World.Presents.Remove(present.GetValue());
					tookPresents.vecPresentID.Add(present);
				}
				replies = Replies.One(tookPresents);
				break;
			case P_CZ_RemovePresent_Req.PROTO_ID:
				P_CZ_RemovePresent_Req remove = new P_CZ_RemovePresent_Req();
				request.Read(ref remove);
				Replies.World.Presents.Remove(remove.id.GetValue());
				P_ZC_RemovePresent_Ack removed = new P_ZC_RemovePresent_Ack();
				removed.id.SetValue(remove.id.GetValue());
				replies = Replies.One(removed);
				break;
			case P_CZ_UpdateQuest_Req.PROTO_ID:
				// The client's own count of a quest it tracks (a share, a bound account): kept, sent
				// back as the quest's progress, and the quest finished when the client says so.
				P_CZ_UpdateQuest_Req update = new P_CZ_UpdateQuest_Req();
				request.Read(ref update);
				ushort id = update.questID.GetValue();
				P_ZC_UpdateQuest_Ack updated = new P_ZC_UpdateQuest_Ack();
				updated.questID.SetValue(id);
				P_ZC_UpdateQuest_Ntf progress = new P_ZC_UpdateQuest_Ntf();
				progress.questID.SetValue(id);
				progress.objectIndex.SetValue(update.objectIndex.GetValue());
				progress.finished.SetValue(update.finished.GetValue());
				progress.data = update.data;
				progress.time.SetValue(System.DateTimeOffset.UtcNow.ToUnixTimeSeconds());
				replies = new List<ProtocolBase> { updated, progress };
				Quest quest = null;
				if (Replies.World.Quests.TryGetValue(id, out quest) && update.objectIndex.GetValue() < quest.objects.Count)
				{
					quest.objects[update.objectIndex.GetValue()].data = update.data;
					quest.objects[update.objectIndex.GetValue()].finished.SetValue(update.finished.GetValue());
				}
				if (update.finished.GetValue() != 0)
				{
					P_ZC_FinishQuest_Ntf finish = new P_ZC_FinishQuest_Ntf();
					finish.questID.SetValue(id);
					replies.Add(finish);
					if (quest != null)
					{
						quest.finished.SetValue(1);
					}
				}
				break;
			}
		}
	}
}
