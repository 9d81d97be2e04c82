// Stand-in of the game's servers: the homeland group's part of what the player holds, the work in
// progress on the homeland's buildings (construction or upgrade, from its start to its end as the
// client's building table times it), listed with the buildings when the homeland loads, the lands
// opened (the main land first; the homeland holds four), the hired workers' buffs, the icon chosen,
// the attacks not yet reported (the rival's raid), and an achievement of three stars finished (its
// icon to show).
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

		/// <summary>
		/// The lands the homeland holds (A to D); a land beyond them is refused.
		/// </summary>
		public const int HomelandLands = 4;

		partial void SeedHomeland()
		{
			this.Lands.Add(World.Land(0));
			this.FinishedAchievements.Add(World.IconAchievement);
			// The rival's raid of the defence report in the mail (campaign 2): the defence lost
			// (result 2), 20 points, 100 gold and 50 crystal taken; the login tells the player.
			DefendCampaignMailData raid = new DefendCampaignMailData();
			raid.campaignID.SetValue(2);
			raid.campaignTime.SetValue((int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
			raid.attackerID.SetValue(World.RivalID);
			raid.attackerName.SetValue(World.RivalName);
			raid.campaignResult.SetValue(2);
			raid.attackerScore.SetValue(110);
			raid.scoreAlterType.SetValue(1);
			raid.scoreAlterNum.SetValue(20);
			raid.snatchRes1Num.SetValue(100);
			raid.snatchRes2Num.SetValue(50);
			this.DefendCampaigns.Add(raid);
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
