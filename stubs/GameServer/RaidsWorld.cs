// Stand-in of the game's servers: the raids' part of the small fixed world (the opponent that the
// raid match finds, his defenders and his land) and what the player's raids change for the run.
using System.Collections.Generic;
using inch.dramevo;

namespace GameServer
{
	public partial class World
	{
		public const uint RivalID = 30001;
		public const string RivalName = "Rival";
		public const byte RivalCastleLevel = 3;
		public const uint RivalScore = 100;
		public const uint RivalGold = 800;
		public const uint RivalCrystal = 300;
		public const ushort RivalDefender = 1101;

		/// <summary>
		/// The opponent's defenders on his main land: crusaders at these cells (thousandths).
		/// </summary>
		public readonly List<UnitDefendInfo> RivalDefence = new List<UnitDefendInfo>();

		/// <summary>
		/// The opponent's homeland as a raid or a visit shows it.
		/// </summary>
		public readonly List<BuildingInfo> RivalBuildings = new List<BuildingInfo>();

		/// <summary>
		/// The player's own defence as P_CZ_SaveDefendArmy_Req saved it, by land.
		/// </summary>
		public readonly Dictionary<byte, List<UnitDefendInfo>> DefendArmies = new Dictionary<byte, List<UnitDefendInfo>>();

		/// <summary>
		/// The newest replays of the zone (QueryNewestReplays): the opponent's raid on the player's
		/// homeland, a crusader put on the field at its start.
		/// </summary>
		public readonly List<ReplayData> Replays = new List<ReplayData>();

		public const long ReplaySeconds = 10;

		/// <summary>
		/// The player's defence reports (mail type MTE_DEFEND_CAMPAIGN): the opponent's raid, which
		/// the player may avenge. The mail's LoadMail answer lists them.
		/// </summary>
		public readonly List<MailInfo> DefenceReports = new List<MailInfo>();

		public const ulong RevengeMailID = 201;

		/// <summary>
		/// The opponent the player entered a raid (or a revenge) against, 0 when none.
		/// </summary>
		public uint RaidTarget;

		partial void SeedRaids()
		{
			UnitDefendInfo crusaders = new UnitDefendInfo();
			crusaders.unitType.SetValue((byte)UnitsType_Enum.UnitsType_Crusader);
			crusaders.unitIndex.SetValue(World.RivalDefender);
			foreach (int z in new[] { 4000, 8000 })
			{
				Position p = new Position();
				p.m_x = 30000;
				p.m_y = z;
				crusaders.vecPos.Add(p);
			}
			this.RivalDefence.Add(crusaders);
			this.RivalBuildings.Add(World.Building(1, 1, World.RivalCastleLevel, 255));
			this.RivalBuildings.Add(World.Building(2, 2, 1, 7));
			// His gold mine, which the plunder robs.
			this.RivalBuildings.Add(World.Building(3, 10, 1, 5));
			ReplayData raid = new ReplayData();
			raid.attackerCharID.SetValue(World.RivalID);
			foreach (byte b in System.Text.Encoding.UTF8.GetBytes(World.RivalName))
			{
				BYTE letter = new BYTE();
				letter.SetValue(b);
				raid.attackerNickName.Add(letter);
			}
			raid.attackerScore.SetValue(World.RivalScore);
			raid.defenderCharID.SetValue(Replies.CharID);
			raid.defenderScore.SetValue(Replies.Score);
			raid.defenderDefLevel.SetValue(1);
			raid.result.SetValue((ushort)BattleResult.BR_WIN);
			raid.duration.SetValue(World.ReplaySeconds);
			raid.replayUnitLists.Add(new ReplayUnitArray());
			BattleRecord put = new BattleRecord();
			put.type.SetValue((byte)BattleRecordType.putArmy);
			put.body.putArmy = new BattleRecord.BODY.PutArmy();
			put.body.putArmy.unitIndex.SetValue(World.RivalDefender);
			put.body.putArmy.unitLevel.SetValue(1);
			Position at = new Position();
			at.m_x = 5000;
			at.m_y = 6000;
			put.body.putArmy.pos = at;
			raid.battleRecords.Add(put);
			this.Replays.Add(raid);
			this.DefenceReports.Add(World.DefenceReport(World.RevengeMailID, raid));
		}

		/// <summary>
		/// The opponent's raid as a defence report (MailDlgCtrl.DefendMailCampDataParse's layout):
		/// campaign id, time, attacker id and name, result (1: he won), his score, the score lost,
		/// the resources he took, the revenge flag (not yet) and his icon.
		/// </summary>
		private static MailInfo DefenceReport(ulong id, ReplayData raid)
		{
			List<byte> data = new List<byte>();
			data.AddRange(System.BitConverter.GetBytes((uint)id));
			data.AddRange(System.BitConverter.GetBytes((int)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 3600));
			data.AddRange(System.BitConverter.GetBytes(World.RivalID));
			data.AddRange(System.Text.Encoding.UTF8.GetBytes(World.RivalName));
			data.Add(0);
			data.Add(1);
			data.AddRange(System.BitConverter.GetBytes(World.RivalScore));
			data.Add(1);
			data.AddRange(System.BitConverter.GetBytes(20u));
			data.AddRange(System.BitConverter.GetBytes(100u));
			data.AddRange(System.BitConverter.GetBytes(50u));
			data.Add(0);
			data.Add(0);
			MailInfo report = new MailInfo();
			report.id.SetValue(id);
			report.type.SetValue((byte)MailTypeEnum.MTE_DEFEND_CAMPAIGN);
			report.receiverID.SetValue(Replies.CharID);
			report.data.SetValue(data);
			report.replayData = raid;
			report.sendTime.SetValue((int)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 3600);
			return report;
		}
	}
}
