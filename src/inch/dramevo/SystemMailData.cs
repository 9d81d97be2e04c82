/*
 * System mail payload holding content text and reward entries, with the list sent as a one-byte
 * count followed by each RewardContent. ReadFromMsg clears the list and rebuilds it, and DeepClone
 * clones each entry.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
	public class SystemMailData : ProtocolBase
	{
		public MailContent content = new MailContent();
		public List<RewardContent> vecRewardInfo = new List<RewardContent>();

		public SystemMailData()
		{
		}

		public override void WriteToMsg(NetMsg msg)	
		{
			msg.Write(content);
			// Uses the same byte-count scheme as NormalMailData, but with no sender or title. The
			// reader rebuilds the list from this count, so a count of 3 makes it read three
			// RewardContent records.
			msg.Write((byte)vecRewardInfo.Count);
			for(int i = 0;i < vecRewardInfo.Count;++i)
			{
				msg.Write(vecRewardInfo[i]);
			}
			return ;
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref content);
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

		public SystemMailData DeepClone()
		{
			SystemMailData other = new SystemMailData();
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
