// Stand-in of the game's servers: the raids' part of the small fixed world (the opponent that the
// raid match finds, his defenders and his land; the social part's defence report of his raid is
// the one the revenge avenges) and what the player's raids change for the run.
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
		}
	}
}
