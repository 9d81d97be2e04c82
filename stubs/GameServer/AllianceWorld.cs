// Stand-in of the game's servers: the alliances of its small fixed world (Knights, who approve each
// applicant, and Rogues, whom anyone may join, with their members and a member's open request for
// troops), the alliance the player founds or joins in this run, its applicants, and the allied
// troops the player holds; the embassy on slot 19, the player's colonies and, when an opponent has
// colonized the player, who did (Boss, with his governor hero Roy, 2001).
using System;
using System.Collections.Generic;
using inch.dramevo;

namespace GameServer
{
	public partial class World
	{
		/// <summary>
		/// One alliance: its brief (name, icon, join type, counts), its notice, members, applicants
		/// and the members' open requests for troops.
		/// </summary>
		public class Alliance
		{
			public ConfraternityBrief Brief = new ConfraternityBrief();
			public string Notice = string.Empty;
			public readonly List<ConfraternityMember> Members = new List<ConfraternityMember>();
			public readonly List<JoinConfraternityChar> Applicants = new List<JoinConfraternityChar>();
			public readonly List<ConfraternityContributeArmyInfo> Requests = new List<ConfraternityContributeArmyInfo>();
			public readonly List<ConfraternityStation> Stations = new List<ConfraternityStation>();
			public readonly List<ConfraternitySecretRuins> Ruins = new List<ConfraternitySecretRuins>();
		}

		public const uint KnightsID = 7;
		public const uint RoguesID = 8;
		public const uint KnightsLeaderID = 31001;
		public const uint RoguesLeaderID = 31002;
		public const uint RoguesMemberID = 31003;
		public const uint ApplicantID = 31004;
		public const ushort AllySoldier = 101;
		public const ushort MaxMembers = 20;
		public const uint EmbassyID = 19;
		public const ushort EmbassySlot = 19;
		public const uint GovernorID = 90001;
		public const ushort GovernorType = 2001;
		public const uint LowTreasureMap = 9001;

		/// <summary>
		/// The player's colonies: the heroes left as governors in defeated homelands.
		/// </summary>
		public readonly List<ColonizeInfo> Colonies = new List<ColonizeInfo>();

		/// <summary>
		/// Who holds the player's homeland as a colony; null while no one does.
		/// </summary>
		public ColonizedInfo ColonizedBy;

		/// <summary>
		/// Boss colonizes the player's homeland with his hero Roy, now (the world's set-up).
		/// </summary>
		private ColonizedInfo ColonizeByBoss()
		{
			this.ColonizedBy = new ColonizedInfo();
			this.ColonizedBy.charID.SetValue(RoguesLeaderID);
			this.ColonizedBy.nickName.SetValue("Boss");
			this.ColonizedBy.heroID.SetValue(GovernorID);
			this.ColonizedBy.heroType.SetValue(GovernorType);
			this.ColonizedBy.startTime.SetValue((int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
			this.ColonizedBy.buildingLevel.SetValue(1);
			return this.ColonizedBy;
		}

		/// <summary>
		/// The world's alliances, the player's own among them once founded.
		/// </summary>
		public readonly List<Alliance> Alliances = new List<Alliance>();

		/// <summary>
		/// The player's alliance id; 0 outside any.
		/// </summary>
		public uint AllianceID;

		/// <summary>
		/// The player's name, as the character was created.
		/// </summary>
		public string PlayerName
		{
			get { return Replies.Character != null ? Replies.Character.nickname.GetValue() : "Player"; }
		}

		/// <summary>
		/// The allied troops the player has taken and holds for battle.
		/// </summary>
		public ConfraternityContributeArmyInfo AllyArmy;

		/// <summary>
		/// What the player has given the alliance (contribution points, donations today).
		/// </summary>
		public ConfraternityCharacterContribute Contribution = new ConfraternityCharacterContribute();

		/// <summary>
		/// The alliance techs the player has learned.
		/// </summary>
		public readonly List<CharacterScience> Sciences = new List<CharacterScience>();

		/// <summary>
		/// The treasure maps the player used today, and when the last one was.
		/// </summary>
		public TreasureMap TreasureMap = new TreasureMap();

		private ulong m_lastRuinID = 500;

		/// <summary>
		/// A ruin that a treasure map of type finds for alliance, open for a day.
		/// </summary>
		public ConfraternitySecretRuins NewRuin(Alliance alliance, byte type, string finder)
		{
			ConfraternitySecretRuins ruin = new ConfraternitySecretRuins();
			ruin.id.SetValue(++this.m_lastRuinID);
			ruin.type.SetValue(type);
			ruin.deadline.SetValue(DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 86400);
			ruin.nickName.SetValue(finder);
			alliance.Ruins.Add(ruin);
			return ruin;
		}

		private uint m_lastAllianceID = 100;

		partial void SeedAlliance()
		{
			// The embassy, where colonies are kept.
			this.Buildings.Add(World.Building(EmbassyID, 5, 1, EmbassySlot));
			Alliance knights = World.NewAlliance(KnightsID, "Knights", "Honour first", (byte)UI_Type_AllianceType.NeedApprove);
			knights.Members.Add(World.Member(KnightsLeaderID, "Arthur", Replies.LeaderGradation));
			Alliance rogues = World.NewAlliance(RoguesID, "Rogues", "We fight", (byte)UI_Type_AllianceType.Free);
			rogues.Notice = "Welcome";
			rogues.Brief.bankroll.SetValue(20000);
			rogues.Members.Add(World.Member(RoguesLeaderID, "Boss", Replies.LeaderGradation));
			rogues.Members.Add(World.Member(RoguesMemberID, "Ann", 0));
			// Ann asks for one soldier, open for a day.
			ConfraternityContributeArmyInfo ask = new ConfraternityContributeArmyInfo();
			ask.charID.SetValue(RoguesMemberID);
			ask.deadline.SetValue(DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 86400);
			ConfraternityContributeArmyItem soldier = new ConfraternityContributeArmyItem();
			soldier.unitIndex.SetValue(AllySoldier);
			ask.items.Add(soldier);
			rogues.Requests.Add(ask);
			// Boss found a ruin with an old treasure map, and holds the player's homeland as his colony;
			// the player holds one low-level map (9001), on the bag's first free place.
			this.NewRuin(rogues, 1, "Boss");
			this.ColonizeByBoss();
			SortedDictionary<ushort, Item> bag = this.Bag();
			ushort pos = Replies.FreePos(bag, 0);
			bag[pos] = World.Stack(pos, LowTreasureMap, 1);
			World.Count(knights);
			World.Count(rogues);
			// The old alliances have every station of their land at level 1.
			for (byte type = (byte)ConfraternityStationType.CST_CITY; type <= (byte)ConfraternityStationType.CST_SECRETAREA; type++)
			{
				knights.Stations.Add(World.Station(type, 1));
				rogues.Stations.Add(World.Station(type, 1));
			}
			this.Contribution.charID.SetValue(Replies.CharID);
			this.Alliances.Add(knights);
			this.Alliances.Add(rogues);
		}

		/// <summary>
		/// The player's alliance, or null.
		/// </summary>
		public Alliance MyAlliance
		{
			get { return this.FindAlliance(this.AllianceID); }
		}

		public Alliance FindAlliance(uint id)
		{
			return id == 0 ? null : this.Alliances.Find(a => a.Brief.id.GetValue() == id);
		}

		/// <summary>
		/// The player founds an alliance and leads it; a wanderer asks at once to join it.
		/// </summary>
		public Alliance Found(string name, uint icon, byte autoJoin)
		{
			Alliance alliance = World.NewAlliance(++this.m_lastAllianceID, name, string.Empty, autoJoin);
			alliance.Brief.icon.SetValue(icon);
			// A new alliance's land holds its castle only.
			alliance.Stations.Add(World.Station((byte)ConfraternityStationType.CST_CITY, 1));
			JoinConfraternityChar wanderer = new JoinConfraternityChar();
			wanderer.charID.SetValue(ApplicantID);
			wanderer.name.SetValue("Wanderer");
			wanderer.castleLevel.SetValue(3);
			wanderer.power.SetValue(800);
			alliance.Applicants.Add(wanderer);
			this.Alliances.Add(alliance);
			this.Enter(alliance, Replies.LeaderGradation);
			return alliance;
		}

		/// <summary>
		/// The player becomes a member of alliance at gradation, leaving the one held before.
		/// </summary>
		public void Enter(Alliance alliance, byte gradation)
		{
			this.Leave();
			this.AllianceID = alliance.Brief.id.GetValue();
			alliance.Members.Add(World.Member(Replies.CharID, this.PlayerName, gradation));
			World.Count(alliance);
		}

		/// <summary>
		/// The player leaves the alliance held, which keeps no request of the player's.
		/// </summary>
		public void Leave()
		{
			Alliance alliance = this.MyAlliance;
			if (alliance != null)
			{
				alliance.Members.RemoveAll(m => m.charID.GetValue() == Replies.CharID);
				alliance.Requests.RemoveAll(r => r.charID.GetValue() == Replies.CharID);
				World.Count(alliance);
			}
			this.AllianceID = 0;
			this.AllyArmy = null;
		}

		public static void Count(Alliance alliance)
		{
			alliance.Brief.currentMemeber.SetValue((ushort)alliance.Members.Count);
		}

		private static Alliance NewAlliance(uint id, string name, string desc, byte autoJoin)
		{
			Alliance alliance = new Alliance();
			alliance.Brief.id.SetValue(id);
			alliance.Brief.name.SetValue(name);
			alliance.Brief.desc.SetValue(desc);
			alliance.Brief.icon.SetValue(1);
			alliance.Brief.autoJoin.SetValue(autoJoin);
			alliance.Brief.maxMember.SetValue(MaxMembers);
			return alliance;
		}

		public static ConfraternityStation Station(byte type, byte level)
		{
			ConfraternityStation station = new ConfraternityStation();
			station.type.SetValue(type);
			station.level.SetValue(level);
			return station;
		}

		public static ConfraternityMember Member(uint charID, string name, byte gradation)
		{
			ConfraternityMember member = new ConfraternityMember();
			member.charID.SetValue(charID);
			member.name.SetValue(name);
			member.gradation.SetValue(gradation);
			member.castleLevel.SetValue(charID == Replies.CharID ? Replies.CastleLevel : (byte)3);
			member.isOnline.SetValue((byte)(charID == Replies.CharID ? 1 : 0));
			return member;
		}
	}
}
