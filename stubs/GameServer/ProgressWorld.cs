// Stand-in of the game's servers: what the progression jobs keep for the run (the quests as the
// server holds them), and the player's start in them.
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

		partial void SeedProgress()
		{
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
		/// A quest as the server keeps it: its goals as the table has them, no progress, begun now.
		/// </summary>
		private static Quest NewQuest(QuestInfo info)
		{
			Quest quest = new Quest();
			quest.id.SetValue(info.id.GetValue());
			long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			quest.time.SetValue(now);
			byte index = 0;
			foreach (QuestObjectInfo goal in info.objects)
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
				quest.objects.Add(obj);
			}
			return quest;
		}
	}
}
