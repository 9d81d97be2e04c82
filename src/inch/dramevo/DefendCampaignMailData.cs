/*
 * Carries one defence battle report. It mirrors AttackCampaignMailData field for field, with
 * attacker in place of defender and an extra isVenettaAlready byte. WriteToMsg, ReadFromMsg and
 * DeepClone each walk the same twelve fields in declaration order, and that order is the entire
 * wire layout.
 */
namespace inch.dramevo
{
	public class DefendCampaignMailData : ProtocolBase
	{
		public DWORD campaignID = new DWORD();
		public TIME_SEC campaignTime = new TIME_SEC();
		public DWORD attackerID = new DWORD();
		public NickName attackerName = new NickName();
		// 0.defeat 1.lose 2.equal 3.win 4.victory
		public BYTE campaignResult = new BYTE();
		public DWORD attackerScore = new DWORD();
		// 0.add 1.sub
		public BYTE scoreAlterType = new BYTE();
		/// <summary>
		/// Holds the size of the change only, and scoreAlterType above gives the direction, so a
		/// gain of 12 is type 0 with 12 here.
		/// </summary>
		public DWORD scoreAlterNum = new DWORD();
		public DWORD snatchRes1Num = new DWORD();
		public DWORD snatchRes2Num = new DWORD();
		public BYTE isVenettaAlready = new BYTE();
		public DWORD attackerAchievementIconID = new DWORD();

		public DefendCampaignMailData()
		{
		}

		public override void WriteToMsg(NetMsg msg)	
		{
			msg.Write(campaignID);
			msg.Write(campaignTime);
			msg.Write(attackerID);
			msg.Write(attackerName);
			msg.Write(campaignResult);
			msg.Write(attackerScore);
			msg.Write(scoreAlterType);
			msg.Write(scoreAlterNum);
			msg.Write(snatchRes1Num);
			msg.Write(snatchRes2Num);
			// isVenettaAlready sits between snatchRes2Num and the icon id, so from this point the
			// layout differs from the attack report, and neither record decodes with the other's
			// reader.
			msg.Write(isVenettaAlready);
			msg.Write(attackerAchievementIconID);
			return ;
		}

		/// <summary>
		/// Returns true unconditionally and checks no msg.Read outcome.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref campaignID);
			msg.Read(ref campaignTime);
			msg.Read(ref attackerID);
			msg.Read(ref attackerName);
			msg.Read(ref campaignResult);
			msg.Read(ref attackerScore);
			msg.Read(ref scoreAlterType);
			msg.Read(ref scoreAlterNum);
			msg.Read(ref snatchRes1Num);
			msg.Read(ref snatchRes2Num);
			msg.Read(ref isVenettaAlready);
			msg.Read(ref attackerAchievementIconID);
			return true;
		}

		public DefendCampaignMailData DeepClone()
		{
			DefendCampaignMailData other = new DefendCampaignMailData();
			other.campaignID = campaignID.DeepClone();
			other.campaignTime = campaignTime.DeepClone();
			other.attackerID = attackerID.DeepClone();
			other.attackerName = attackerName.DeepClone();
			other.campaignResult = campaignResult.DeepClone();
			other.attackerScore = attackerScore.DeepClone();
			other.scoreAlterType = scoreAlterType.DeepClone();
			other.scoreAlterNum = scoreAlterNum.DeepClone();
			other.snatchRes1Num = snatchRes1Num.DeepClone();
			other.snatchRes2Num = snatchRes2Num.DeepClone();
			other.isVenettaAlready = isVenettaAlready.DeepClone();
			other.attackerAchievementIconID = attackerAchievementIconID.DeepClone();
			return other;
		}

	}
}
