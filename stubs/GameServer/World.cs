// Stand-in of the game's servers: what its one player holds, and what the player's requests have
// changed in this run, so that a homeland entered again shows it. Each group of jobs keeps its own
// part in a file of its own and seeds it in its Seed method.
using System.Collections.Generic;
using inch.dramevo;

namespace GameServer
{
	public partial class World
	{
		/// <summary>
		/// The homeland's buildings as LoadBuildingInfo lists them.
		/// </summary>
		public readonly List<BuildingInfo> Buildings = new List<BuildingInfo>();

		/// <summary>
		/// The client's custom data (the new-status lists, the guide marker), by key.
		/// </summary>
		public readonly Dictionary<byte, List<byte>> CustomData = new Dictionary<byte, List<byte>>();

		private uint m_lastId = 100;

		public World()
		{
			// A new player's homeland: the castle on its own slot (255), the black market, the
			// alliance building, the infantry barracks, the airship, the fort and the smithy.
			this.Buildings.Add(World.Building(Replies.CastleID, 1, Replies.CastleLevel, 255));
			this.Buildings.Add(Replies.BlackMarket());
			this.Buildings.Add(World.Building(Replies.AllianceBuildingID, 26, 1, 1));
			this.Buildings.Add(World.Building(Replies.BarracksID, 22, 1, 2));
			this.Buildings.Add(World.Building(Replies.AirshipID, 13, 1, 4));
			this.Buildings.Add(World.Building(Replies.FortID, 2, 1, 7));
			// The smithy at the level that opens strengthening.
			this.Buildings.Add(World.Building(Replies.SmithyID, 8, Replies.SmithyLevel, 10));
			this.SeedHomeland();
			this.SeedArmy();
			this.SeedShops();
			this.SeedProgress();
			this.SeedBattles();
			this.SeedRaids();
			this.SeedAlliance();
			this.SeedSocial();
		}

		partial void SeedHomeland();

		partial void SeedArmy();

		partial void SeedShops();

		partial void SeedProgress();

		partial void SeedBattles();

		partial void SeedRaids();

		partial void SeedAlliance();

		partial void SeedSocial();

		/// <summary>
		/// A new id for what the player's request makes (a building, a hero, an item).
		/// </summary>
		public uint NewId()
		{
			return ++this.m_lastId;
		}

		/// <summary>
		/// The building of that id, or null.
		/// </summary>
		public BuildingInfo FindBuilding(uint id)
		{
			return this.Buildings.Find(b => b.id.GetValue() == id);
		}

		public static BuildingInfo Building(uint id, ushort type, byte level, ushort slot)
		{
			BuildingInfo info = new BuildingInfo();
			info.id.SetValue(id);
			info.type.SetValue(type);
			info.level.SetValue(level);
			info.slotIndex.SetValue(slot);
			return info;
		}
	}
}
