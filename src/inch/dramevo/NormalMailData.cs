/*
 * Player-to-player mail payload made up of sender id and name, title, content and a list of reward
 * entries. The list is sent as a one-byte count followed by each RewardContent. ReadFromMsg clears
 * the list and rebuilds it from that count, and DeepClone clones every entry into the copy's list.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
	public class NormalMailData : ProtocolBase
	{
		public RoleID senderID = new RoleID();
		public NickName senderName = new NickName();
		public MailTitle title = new MailTitle();
		public MailContent content = new MailContent();
		public List<RewardContent> vecRewardInfo = new List<RewardContent>();

		public NormalMailData()
		{
		}

		public override void WriteToMsg(NetMsg msg)	
		{
			msg.Write(senderID);
			msg.Write(senderName);
			msg.Write(title);
			msg.Write(content);
			// The count prefix is one byte. With two rewards, the stream gets 2 followed by two
			// RewardContent records, and an empty list gives a single 0.
			msg.Write((byte)vecRewardInfo.Count);
			for(int i = 0;i < vecRewardInfo.Count;++i)
			{
				msg.Write(vecRewardInfo[i]);
			}
			return ;
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref senderID);
			msg.Read(ref senderName);
			msg.Read(ref title);
			msg.Read(ref content);
			// Clearing first stops a reused instance from appending to the rewards of an earlier
			// read.
			vecRewardInfo.Clear();
			byte vecRewardInfoCount = 0;
			msg.Read(ref vecRewardInfoCount);
			for(int i = 0; i < vecRewardInfoCount ;++i)
			{
				RewardContent tmp_vecRewardInfo = new RewardContent();
				msg.Read(ref tmp_vecRewardInfo);
				vecRewardInfo.Add(tmp_vecRewardInfo);
			}
			return true;
		}

		public NormalMailData DeepClone()
		{
			NormalMailData other = new NormalMailData();
			other.senderID = senderID.DeepClone();
			other.senderName = senderName.DeepClone();
			other.title = title.DeepClone();
			other.content = content.DeepClone();
			int len0 = vecRewardInfo.Count;
			other.vecRewardInfo.Clear();
			for(int i0 = 0; i0 < len0; ++i0)
			{
				other.vecRewardInfo.Add(this.vecRewardInfo[i0].DeepClone());
			}
			return other;
		}

	}
}
