/*
 * Carries one attack battle report as a flat record of ids, a nickname, score codes and resource
 * amounts. WriteToMsg and ReadFromMsg walk the same eleven fields in the same sequence, so that
 * order alone defines the byte layout, and DeepClone fills a fresh instance field by field.
 */
namespace inch.dramevo
{
	public class AttackCampaignMailData : ProtocolBase
	{
		public DWORD campaignID = new DWORD();
		public TIME_SEC campaignTime = new TIME_SEC();
		public DWORD defenderID = new DWORD();
		public NickName defenderName = new NickName();
		// 0.defeat 1.lose 2.equal 3.win 4.victory
		public BYTE campaignScore = new BYTE();
		public DWORD defenderScore = new DWORD();
		// 0.add 1.sub
		public BYTE scoreAlterType = new BYTE();
		/// <summary>
		/// Holds the size of the change only, while scoreAlterType gives its direction, so a loss
		/// of 30 points is sent as type 1 with 30 here.
		/// </summary>
		public DWORD scoreAlterNum = new DWORD();
		public DWORD snatchRes1Num = new DWORD();
		public DWORD snatchRes2Num = new DWORD();
		public DWORD defenderAchievementIconID = new DWORD();

		public AttackCampaignMailData()
		{
		}

		/// <summary>
		/// Any field added, removed or reordered here must change the same way in ReadFromMsg,
		/// because the fields are read back by position alone.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)	
		{
			msg.Write(campaignID);
			msg.Write(campaignTime);
			msg.Write(defenderID);
			msg.Write(defenderName);
			msg.Write(campaignScore);
			msg.Write(defenderScore);
			msg.Write(scoreAlterType);
			msg.Write(scoreAlterNum);
			msg.Write(snatchRes1Num);
			msg.Write(snatchRes2Num);
			msg.Write(defenderAchievementIconID);
			return ;
		}

		/// <summary>
		/// Returns true unconditionally and does not inspect the outcome of any msg.Read call.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref campaignID);
			msg.Read(ref campaignTime);
			msg.Read(ref defenderID);
			msg.Read(ref defenderName);
			msg.Read(ref campaignScore);
			msg.Read(ref defenderScore);
			msg.Read(ref scoreAlterType);
			msg.Read(ref scoreAlterNum);
			msg.Read(ref snatchRes1Num);
			msg.Read(ref snatchRes2Num);
			msg.Read(ref defenderAchievementIconID);
			return true;
		}

		/// <summary>
		/// Each field of the copy is assigned the result of that field's DeepClone rather than this
		/// instance's field reference.
		/// </summary>
		public AttackCampaignMailData DeepClone()
		{
			AttackCampaignMailData other = new AttackCampaignMailData();
			other.campaignID = campaignID.DeepClone();
			other.campaignTime = campaignTime.DeepClone();
			other.defenderID = defenderID.DeepClone();
			other.defenderName = defenderName.DeepClone();
			other.campaignScore = campaignScore.DeepClone();
			other.defenderScore = defenderScore.DeepClone();
			other.scoreAlterType = scoreAlterType.DeepClone();
			other.scoreAlterNum = scoreAlterNum.DeepClone();
			other.snatchRes1Num = snatchRes1Num.DeepClone();
			other.snatchRes2Num = snatchRes2Num.DeepClone();
			other.defenderAchievementIconID = defenderAchievementIconID.DeepClone();
			return other;
		}

	}
}
