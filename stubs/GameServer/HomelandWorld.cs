// Stand-in of the game's servers: the homeland group's part of what the player holds, the work in
// progress on the homeland's buildings (construction or upgrade, from its start to its end as the
// client's building table times it), listed with the buildings when the homeland loads, the lands
// opened (the main land first), the hired workers' buffs, the icon chosen, the attacks not yet
// reported, and an achievement of three stars finished (its icon to show).
using System;
using System.Collections.Generic;
using inch.dramevo;

namespace GameServer
{
	public partial class World
	{
		/// <summary>
		/// The buildings' work in progress, by building id.
		/// </summary>
		public readonly List<BuildingUpgradeInfo> BuildingWork = new List<BuildingUpgradeInfo>();

		/// <summary>
		/// When each hired worker's buff ends (by CharacterBuffType), 0 for none.
		/// </summary>
		public readonly long[] WorkerBuffEnds = new long[(int)CharacterBuffType.CBT_COUNT];

		/// <summary>
		/// The achievement whose icon the player shows (0: none).
		/// </summary>
		public uint AchievementIcon;

		/// <summary>
		/// The attacks on the homeland (other players' raids) not yet reported to the player.
		/// </summary>
		public readonly List<DefendCampaignMailData> DefendCampaigns = new List<DefendCampaignMailData>();

		/// <summary>
		/// The lands opened, the main land (0) first, as the homeland lists them.
		/// </summary>
		public readonly List<LandInfo> Lands = new List<LandInfo>();

		/// <summary>
		/// An achievement of three stars the player has finished, whose icon the player may show.
		/// </summary>
		public const ushort IconAchievement = 701;

		partial void SeedHomeland()
		{
			this.Lands.Add(World.Land(0));
			this.FinishedAchievements.Add(World.IconAchievement);
		}

		/// <summary>
		/// A land with every slot of it open.
		/// </summary>
		public static LandInfo Land(byte id)
		{
			LandInfo land = new LandInfo();
			land.landID.SetValue(id);
			land.slotInfoMask.SetValue(uint.MaxValue);
			return land;
		}

		/// <summary>
		/// The homeland's first building of that type (the client names a building by its type), or null.
		/// </summary>
		public BuildingInfo FindBuildingByType(uint type)
		{
			return this.Buildings.Find(b => b.type.GetValue() == type);
		}

		/// <summary>
		/// Starts work on building for seconds from now.
		/// </summary>
		public void StartWork(BuildingInfo building, int seconds)
		{
			this.EndWork(building);
			int now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			BuildingUpgradeInfo work = new BuildingUpgradeInfo();
			work.id.SetValue(building.id.GetValue());
			work.upgradeStartTime.SetValue(now);
			work.upgradeEndTime.SetValue(now + seconds);
			this.BuildingWork.Add(work);
		}

		/// <summary>
		/// Ends building's work; whether it had any.
		/// </summary>
		public bool EndWork(BuildingInfo building)
		{
			return this.BuildingWork.RemoveAll(w => w.id.GetValue() == building.id.GetValue()) > 0;
		}
	}
}
