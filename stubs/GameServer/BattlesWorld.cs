// Stand-in of the game's servers: the battles group's part of its player and of its small fixed
// world: the instances the player has won, each instance's defenders, the battle being fought (what
// a battle's end answers for), sweep tickets in the bag, the PvP stamina, and the arena: the
// player's standing (its challenges left and the time of its last), its defence lineup, its record
// and the other players it is matched with; whether the player is new (the
// setting GAME_NEW_PLAYER=1: no guide progress, no tutorial finished), and the guide progress the
// client saved.
using System;
using System.Collections.Generic;
using inch.dramevo;

namespace GameServer
{
	public partial class World
	{
		public const ushort Crusader = 1101;
		public const uint ArenaRank = 1000;
		public const byte ArenaChallenges = 3;
		public const uint ArenaPoint = 100;
		public const ushort SweepTicket = 7005;
		public const ushort SweepTickets = 5;
		// The tutorial battle's instance (AIManager's grid of BattleType.Tutorial).
		public const uint TutorialInstance = 512;

		/// <summary>
		/// The instances the player has fought, by id (LoadRoleInstanceInfo lists them).
		/// </summary>
		public readonly Dictionary<uint, RoleInstanceInfo> Instances = new Dictionary<uint, RoleInstanceInfo>();

		/// <summary>
		/// Each instance's defenders as EnterInstance sends them, by instance id.
		/// </summary>
		public readonly Dictionary<uint, List<UnitDefendInfo>> InstanceDefenders = new Dictionary<uint, List<UnitDefendInfo>>();

		/// <summary>
		/// The instance being fought (0: none), and the arena opponent being fought (0: none).
		/// </summary>
		public uint InstanceFought;
		public uint ArenaOpponentFought;

		/// <summary>
		/// The secret ruin whose instance is being fought (null: none), passed when it is won.
		/// </summary>
		public ConfraternitySecretRuins RuinFought;

		/// <summary>
		/// Whether a hero duel against the colonizer's governor is being fought.
		/// </summary>
		public bool DuelFought;

		public uint BattleSerialNo;

		/// <summary>
		/// The PvP stamina as the server counts it: the full stamina it starts with, the points the
		/// client reports recovered, less what each raid took.
		/// </summary>
		public int PvpStamina = (int)Replies.PvpStamina;

		/// <summary>
		/// The player's arena standing.
		/// </summary>
		public uint ArenaRankNow = ArenaRank;
		public byte ArenaChallengesLeft = ArenaChallenges;
		public long ArenaLastChallenge;
		public uint ArenaPoints = ArenaPoint;
		public ushort ArenaShowedHero;

		/// <summary>
		/// The arena defence lineup the player saved.
		/// </summary>
		public List<UnitDefendInfo> ArenaDefence = new List<UnitDefendInfo>();

		public readonly List<ArenaRecordData> ArenaRecords = new List<ArenaRecordData>();

		/// <summary>
		/// The arena's other players, and each one's defence lineup (the match offers the nearest
		/// ranked above the player and the nearest below).
		/// </summary>
		public readonly List<ArenaOpponentBirefData> ArenaOpponents = new List<ArenaOpponentBirefData>();
		public readonly Dictionary<uint, List<UnitDefendInfo>> ArenaOpponentArmies = new Dictionary<uint, List<UnitDefendInfo>>();

		/// <summary>
		/// A new player: the guide not started, no tutorial finished.
		/// </summary>
		public bool NewPlayer = Environment.GetEnvironmentVariable("GAME_NEW_PLAYER") == "1";

		/// <summary>
		/// The guide progress the client saved (SaveGuideData), or null.
		/// </summary>
		public List<byte> GuideData;

		partial void SeedBattles()
		{
			// A new player has finished no tutorial.
			if (this.NewPlayer)
			{
				this.FinishedAchievements.RemoveAll(id => Array.IndexOf(Replies.FinishedTutorials, id) >= 0);
			}
			// Sweep tickets in the bag, on its first free place.
			SortedDictionary<ushort, Item> bag = this.Bag();
			ushort pos = Replies.FreePos(bag, 0);
			bag[pos] = World.Stack(pos, SweepTicket, SweepTickets);
			// The world map's instances (normal 1 to 4, hard 101 and 102): two crusaders each.
			foreach (uint instance in new uint[] { 1, 2, 3, 4, 101, 102 })
			{
				this.InstanceDefenders[instance] = new List<UnitDefendInfo> { World.Units(UnitsType_Enum.UnitsType_Crusader, Crusader, 25500, 6500, 27500, 4500) };
			}
			// Five rivals: four ranked above the player (a day's three challenges won climb past three
			// of them), one below; each defends with two crusaders.
			this.ArenaOpponent(30001, "Rival 30001", 900, World.Units(UnitsType_Enum.UnitsType_Crusader, Crusader, 15500, 6000, 20000, 4000));
			this.ArenaOpponent(30002, "Rival 30002", 1100, World.Units(UnitsType_Enum.UnitsType_Crusader, Crusader, 15500, 6000, 20000, 4000));
			this.ArenaOpponent(30003, "Rival 30003", 800, World.Units(UnitsType_Enum.UnitsType_Crusader, Crusader, 15500, 6000, 20000, 4000));
			this.ArenaOpponent(30004, "Rival 30004", 700, World.Units(UnitsType_Enum.UnitsType_Crusader, Crusader, 15500, 6000, 20000, 4000));
			this.ArenaOpponent(30005, "Rival 30005", 600, World.Units(UnitsType_Enum.UnitsType_Crusader, Crusader, 15500, 6000, 20000, 4000));
		}

		private void ArenaOpponent(uint charId, string name, uint rank, UnitDefendInfo army)
		{
			ArenaOpponentBirefData opponent = new ArenaOpponentBirefData();
			opponent.charID.SetValue(charId);
			opponent.charNickName.SetValue(name);
			opponent.rank.SetValue(rank);
			opponent.level.SetValue(5);
			this.ArenaOpponents.Add(opponent);
			this.ArenaOpponentArmies[charId] = new List<UnitDefendInfo> { army };
		}

		/// <summary>
		/// Units of one kind at the positions xz (thousandths of a unit).
		/// </summary>
		public static UnitDefendInfo Units(UnitsType_Enum type, uint unit, params int[] xz)
		{
			UnitDefendInfo units = new UnitDefendInfo();
			units.unitType.SetValue((byte)type);
			units.unitIndex.SetValue(unit);
			for (int i = 0; i < xz.Length; i += 2)
			{
				Position p = new Position();
				p.m_x = xz[i];
				p.m_y = xz[i + 1];
				units.vecPos.Add(p);
			}
			return units;
		}
	}
}
