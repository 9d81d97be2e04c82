// Stand-in of the game's servers: the social part of its player (the mail boxes, the gift codes redeemed, whether the rival has shared his raid on the player in the zone chat yet). Other groups may add their own reports to Mails (a defence report after a
// raid, say): the mail answers list whatever it holds.
using System;
using System.Collections.Generic;
using System.Text;
using inch.dramevo;

namespace GameServer
{
	public partial class World
	{
		public const ulong WelcomeMailID = 9001;
		public const ulong SystemMailID = 9002;
		public const ulong AttackReportID = 9003;
		public const ulong DefenceReportID = 9004;
		public const uint WelcomeDiamonds = 50;
		public const uint GiftCodeDiamonds = 100;

		/// <summary>
		/// The player's mails of every box (MailInfo.type), as the mail answers list them.
		/// </summary>
		public readonly List<MailInfo> Mails = new List<MailInfo>();

		/// <summary>
		/// The gift codes the player has redeemed in this run: each redeems once.
		/// </summary>
		public readonly HashSet<string> GiftCodesUsed = new HashSet<string>();

		/// <summary>
		/// Whether the rival has shared his raid on the player in the zone chat yet.
		/// </summary>
		public bool ReplayShared;

		partial void SeedSocial()
		{
			// A mail in each box: a player's mail with 50 diamonds, a system notice, and the
			// reports of an attack on the rival and of the rival's attack on the player.
			this.Mails.Add(World.Mail(World.WelcomeMailID, MailTypeEnum.MTE_NORMAL, World.NormalMail("Admin", "Welcome", "A gift for you", RewardContentType.RCT_DIAMOND, World.WelcomeDiamonds)));
			this.Mails.Add(World.Mail(World.SystemMailID, MailTypeEnum.MTE_SYSTEM, World.NormalMail("System", "Notice", "The server opens", RewardContentType.RCT_DIAMOND, 0)));
			this.Mails.Add(World.Mail(World.AttackReportID, MailTypeEnum.MTE_ATTACK_CAMPAIGN, World.AttackReport(1, World.RivalID, World.RivalName, 3, 100, 10, 200, 100)));
			this.Mails.Add(World.Mail(World.DefenceReportID, MailTypeEnum.MTE_DEFEND_CAMPAIGN, World.DefenceReport(2, World.RivalID, World.RivalName, true, 110, 20, 100, 50)));
		}

		/// <summary>
		/// A new mail of that box, sent now, unread, holding data.
		/// </summary>
		public static MailInfo Mail(ulong id, MailTypeEnum type, List<byte> data)
		{
			MailInfo mail = new MailInfo();
			mail.id.SetValue(id);
			mail.type.SetValue((byte)type);
			mail.receiverID.SetValue(Replies.CharID);
			mail.data.SetValue(data);
			mail.status.SetValue((byte)MailStatus.MS_NEW);
			mail.sendTime.SetValue((int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
			return mail;
		}

		/// <summary>
		/// A mail's data as ParseMailInfoUtils reads it: the sender's id, the sender's name, the title
		/// and the content (each ended by a zero byte), then the rewards (none when amount is 0).
		/// </summary>
		public static List<byte> NormalMail(string sender, string title, string content, RewardContentType reward, uint amount)
		{
			List<byte> data = new List<byte>(BitConverter.GetBytes(0u));
			foreach (string text in new[] { sender, title, content })
			{
				World.Text(data, text);
			}
			data.Add(amount == 0 ? (byte)0 : (byte)1);
			if (amount != 0)
			{
				data.Add((byte)reward);
				data.AddRange(BitConverter.GetBytes(amount));
			}
			return data;
		}

		/// <summary>
		/// An attack report as MailDlgCtrl.AttackMailCampDataParse reads it: the campaign, its time,
		/// the defender, the evaluation (stars), the defender's score, the score won, the gold and
		/// crystal taken, the defender's icon.
		/// </summary>
		public static List<byte> AttackReport(uint campaignID, uint defenderID, string defenderName, byte stars, uint defenderScore, uint scoreWon, uint gold, uint crystal)
		{
			List<byte> data = World.ReportHead(campaignID, defenderID, defenderName);
			data.Add(stars);
			data.AddRange(BitConverter.GetBytes(defenderScore));
			data.Add(0);
			data.AddRange(BitConverter.GetBytes(scoreWon));
			data.AddRange(BitConverter.GetBytes(gold));
			data.AddRange(BitConverter.GetBytes(crystal));
			data.AddRange(BitConverter.GetBytes(0u));
			return data;
		}

		/// <summary>
		/// A defence report as MailDlgCtrl.DefendMailCampDataParse reads it: the campaign, its time,
		/// the attacker, whether the attacker won, the attacker's score, the score lost, the gold and
		/// crystal taken, not yet revenged, the attacker's icon.
		/// </summary>
		public static List<byte> DefenceReport(uint campaignID, uint attackerID, string attackerName, bool attackerWon, uint attackerScore, uint scoreLost, uint gold, uint crystal)
		{
			List<byte> data = World.ReportHead(campaignID, attackerID, attackerName);
			data.Add(attackerWon ? (byte)1 : (byte)0);
			data.AddRange(BitConverter.GetBytes(attackerScore));
			data.Add(1);
			data.AddRange(BitConverter.GetBytes(scoreLost));
			data.AddRange(BitConverter.GetBytes(gold));
			data.AddRange(BitConverter.GetBytes(crystal));
			data.Add(0);
			data.Add(0);
			return data;
		}

		private static List<byte> ReportHead(uint campaignID, uint otherID, string otherName)
		{
			List<byte> data = new List<byte>(BitConverter.GetBytes(campaignID));
			data.AddRange(BitConverter.GetBytes((int)DateTimeOffset.UtcNow.ToUnixTimeSeconds()));
			data.AddRange(BitConverter.GetBytes(otherID));
			World.Text(data, otherName);
			return data;
		}

		private static void Text(List<byte> data, string text)
		{
			data.AddRange(Encoding.UTF8.GetBytes(text));
			data.Add(0);
		}
	}
}
