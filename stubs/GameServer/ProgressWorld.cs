// Stand-in of the game's servers: what the progression jobs keep for the run (the quests and the
// presents in the inbox as the server holds them, the achievements, the activity records, the
// currencies the server credits), and the player's start in them.
using System;
using System.Collections;
using System.Collections.Generic;
using inch.dramevo;

namespace GameServer
{
	public partial class World
	{
		/// <summary>
		/// The daily quest the player has already done today (its login), its reward not taken.
		/// </summary>
		public const ushort LoginQuest = 1002;

		/// <summary>
		/// The player's quests by id, as LoadQuestInfo lists them.
		/// </summary>
		public readonly SortedDictionary<ushort, Quest> Quests = new SortedDictionary<ushort, Quest>();

		/// <summary>
		/// The presents in the player's inbox, by id, as LoadPresentInfo lists them.
		/// </summary>
		public readonly SortedDictionary<uint, PresentData> Presents = new SortedDictionary<uint, PresentData>();

		/// <summary>
		/// The achievements under way, by id, as LoadAchievementInfo lists them.
		/// </summary>
		public readonly SortedDictionary<ushort, Achievement> Achievements = new SortedDictionary<ushort, Achievement>();

		/// <summary>
		/// The achievements done whose reward waits to be taken.
		/// </summary>
		public readonly List<ushort> WaitingAchievements = new List<ushort>();

		/// <summary>
		/// The achievements finished, their rewards taken (the tutorials' first).
		/// </summary>
		public readonly List<ushort> FinishedAchievements = new List<ushort>(Replies.FinishedTutorials);

		/// <summary>
		/// The player's diamonds, gold and crystal (GMAddRes's resource types 0, 1 and 2) as the
		/// server counts them: the start's and what the server itself credits (a present of the
		/// season); the client's own spends and gains the stand-in doesn't see.
		/// </summary>
		public readonly uint[] Resources = { Replies.Diamond, Replies.Gold, Replies.Crystal };

		/// <summary>
		/// The player's record in each activity joined, by activity id.
		/// </summary>
		public readonly SortedDictionary<ushort, ActivityRecord> ActivityRecords = new SortedDictionary<ushort, ActivityRecord>();

		/// <summary>
		/// The arena's ranks from the first: the other players of the small fixed world.
		/// </summary>
		public readonly List<ArenaRankInfo> ArenaRanks = new List<ArenaRankInfo>
		{
			World.Rank(1, 30001, "Aldric", 3200),
			World.Rank(2, 30002, "Brenna", 2500),
			World.Rank(3, 30003, "Corwin", 1800),
		};

		/// <summary>
		/// The achievement the player has done (the castle is past level 2), its reward not taken.
		/// </summary>
		public const ushort CastleAchievement = 1601;

		partial void SeedProgress()
		{
			// Each achievement of the shipped table that begins a chain and has goals, none of it done.
			this.AcceptAchievements(0);
			if (this.Achievements.ContainsKey(World.CastleAchievement))
			{
				this.WaitingAchievements.Add(World.CastleAchievement);
			}
			// The inbox: main quest 1's reward (sent a day ago), a present of the game (sent now) and
			// one sent 40 days ago, which the client drops as past its 30 days.
			long day = 24 * 60 * 60;
			this.AddPresent(Present_Type_Enum.QUEST, 1601, 1, 1, -day);
			this.AddPresent(Present_Type_Enum.SYSTEM, 1602, 0, 1602, 0);
			this.AddPresent(Present_Type_Enum.SYSTEM, 1602, 0, 1602, -40 * day);

			// Each quest of the shipped table that no other quest leads to, none of it done.
			Hashtable table = DataReaderClassEx<QuestInfo, QuestInfo_Reader>.getInstance().getData();
			if (table == null)
			{
				return;
			}
			foreach (QuestInfo info in table.Values)
			{
				if (info.previousQuest.GetValue() == 0 && info.type.GetValue() < (byte)QuestType.QT_NUM)
				{
					this.Quests[info.id.GetValue()] = World.NewQuest(info);
				}
			}
			Quest login;
			if (this.Quests.TryGetValue(World.LoginQuest, out login))
			{
				login.finished.SetValue(1);
				login.objects[0].finished.SetValue(1);
			}
		}

		/// <summary>
		/// Takes on the achievements of the shipped table that follow previous (0: those that begin
		/// a chain; the tutorials, of no stars, are not listed); their ids.
		/// </summary>
		public List<AchievementID> AcceptAchievements(ushort previous)
		{
			List<AchievementID> accepted = new List<AchievementID>();
			Hashtable table = DataReaderClassEx<AchievementInfo, AchievementInfo_Reader>.getInstance().getData();
			if (table == null)
			{
				return accepted;
			}
			foreach (AchievementInfo info in table.Values)
			{
				if (info.previousAchievement.GetValue() == previous && info.starNum.GetValue() != 0 && info.objects.Count > 0)
				{
					Achievement achievement = new Achievement();
					achievement.id.SetValue(info.id.GetValue());
					achievement.objects.AddRange(World.NewGoals(info.objects));
					this.Achievements[info.id.GetValue()] = achievement;
					accepted.Add(achievement.id);
				}
			}
			return accepted;
		}

		private static ArenaRankInfo Rank(uint rank, uint id, string name, uint power)
		{
			ArenaRankInfo info = new ArenaRankInfo();
			info.rank.SetValue(rank);
			info.id.SetValue(id);
			info.nickname.SetValue(name);
			info.power.SetValue(power);
			return info;
		}

		/// <summary>
		/// A present whose reward is the first of that reward detail row, sent age seconds from now.
		/// </summary>
		private void AddPresent(Present_Type_Enum type, uint descId, uint parameter, ushort reward, long age)
		{
			RewardDetailInfo detail = DataReaderClassEx<RewardDetailInfo, RewardDetailInfo_Reader>.getInstance().getInfo(reward);
			if (detail == null)
			{
				return;
			}
			PresentData present = new PresentData();
			present.presentInfo.id.SetValue(this.NewId());
			present.presentInfo.presentType.SetValue((byte)type);
			present.presentInfo.presentDescID.SetValue(descId);
			present.presentInfo.parameter.SetValue(parameter);
			present.presentInfo.rewardItemID.SetValue(reward);
			present.presentInfo.sendTime.SetValue(DateTimeOffset.UtcNow.ToUnixTimeSeconds() + age);
			present.rewardInfo = detail.rewardDetails[0];
			this.Presents[present.presentInfo.id.GetValue()] = present;
		}

		/// <summary>
		/// A quest as the server keeps it: its goals as the table has them, no progress, begun now.
		/// </summary>
		private static Quest NewQuest(QuestInfo info)
		{
			Quest quest = new Quest();
			quest.id.SetValue(info.id.GetValue());
			quest.time.SetValue(DateTimeOffset.UtcNow.ToUnixTimeSeconds());
			quest.objects.AddRange(World.NewGoals(info.objects));
			return quest;
		}

		/// <summary>
		/// The goals of a quest or an achievement as the table has them, no progress, begun now.
		/// </summary>
		private static List<QuestObject> NewGoals(List<QuestObjectInfo> goals)
		{
			List<QuestObject> objects = new List<QuestObject>();
			long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			byte index = 0;
			foreach (QuestObjectInfo goal in goals)
			{
				QuestObject obj = new QuestObject();
				obj.index.SetValue(index++);
				obj.time.SetValue(now);
				obj.param = goal.param;
				// No progress: the goal's type followed by zeros, read as its progress record.
				NetMsg zero = new NetMsg();
				byte[] bytes = new byte[64];
				BitConverter.GetBytes(goal.param.type.GetValue()).CopyTo(bytes, 0);
				zero.writeData(bytes, 0, bytes.Length);
				obj.data.ReadFromMsg(zero);
				objects.Add(obj);
			}
			return objects;
		}
	}
}
