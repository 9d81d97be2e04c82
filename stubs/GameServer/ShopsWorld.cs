// Stand-in of the game's servers: what the shops' requests changed in this run (the mall's goods
// bought and how often, the VIP presents bought, the day the daily VIP present was taken, the
// stamina and the daily purchases), the casino with its wheel (slot 14) and the opponent's, the winery (slot 15); the
// black market's goods live in its building's data (World.Buildings).
using System;
using System.Collections.Generic;
using inch.dramevo;

namespace GameServer
{
	public partial class World
	{
		public const uint CasinoID = 1401;
		public const ushort CasinoSlot = 14;
		public const uint WineryID = 1501;
		public const ushort WinerySlot = 15;
		public const uint WineryStored = 300;

		/// <summary>
		/// The opponent's casino as a plunder finds it: its goods, the ones taken marked.
		/// </summary>
		public readonly List<GamblingItem> OpponentCasino = new List<GamblingItem>();

		/// <summary>
		/// The mall's goods bought in this run: good id, times bought.
		/// </summary>
		public readonly Dictionary<uint, uint> CommodityBuyTimes = new Dictionary<uint, uint>();

		/// <summary>
		/// The VIP presents bought, by id.
		/// </summary>
		public readonly List<uint> VipPresents = new List<uint>();

		/// <summary>
		/// When the daily VIP present was last taken (seconds since 1970); 0: never.
		/// </summary>
		public long DailyVipPresentTime;

		/// <summary>
		/// The PvE stamina as the server counts it: the full stamina it starts with, the points the
		/// client reports recovered, the stamina bought, less what the instances took.
		/// </summary>
		public int PveStamina = (int)Replies.PveStamina;

		/// <summary>
		/// The daily purchases (DailyInfo's ids: 1 stamina, 4 arena challenges): times bought.
		/// </summary>
		public readonly Dictionary<byte, ushort> DailyBuys = new Dictionary<byte, ushort>();

		partial void SeedShops()
		{
			// The casino at level 1 on slot 14, its wheel's ten goods face down (the diamonds 50 its
			// top prize); CacinoBuilding.SetupMe: a count, then each good's status, type, id, count
			// and quality.
			BuildingInfo casino = World.Building(World.CasinoID, (ushort)BuildingDetailType_Enum.BuildingDType_GamblingHouse, 1, World.CasinoSlot);
			World.SetWheel(casino, World.Wheel(World.CasinoGoods));
			this.Buildings.Add(casino);
			// The winery at level 1 on slot 15, with wine to collect (its data: the stored amount).
			BuildingInfo winery = World.Building(World.WineryID, (ushort)BuildingDetailType_Enum.BuildingDType_Winery, 1, World.WinerySlot);
			winery.data_bin.SetValue(new List<byte>(BitConverter.GetBytes(World.WineryStored)));
			winery.lastActionTime.SetValue((int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
			this.Buildings.Add(winery);
			this.OpponentCasino.AddRange(World.Wheel(new uint[] { 400, 150, 800, 300, 5, 1500, 600, 200, 80, 30 }));
		}

		/// <summary>
		/// The own casino's goods: gold and crystal amounts, the diamonds 10 and 50.
		/// </summary>
		public static readonly uint[] CasinoGoods = { 500, 200, 1000, 500, 10, 2000, 1000, 300, 100, 50 };

		/// <summary>
		/// The casino's data holds its wheel: a count, then each good's status, type, id, count and quality.
		/// </summary>
		public static void SetWheel(BuildingInfo casino, List<GamblingItem> wheel)
		{
			List<byte> goods = new List<byte> { (byte)wheel.Count };
			foreach (GamblingItem good in wheel)
			{
				goods.Add(good.status.GetValue());
				goods.Add(good.goodsType.GetValue());
				goods.AddRange(BitConverter.GetBytes(good.goodsID.GetValue()));
				goods.AddRange(BitConverter.GetBytes(good.goodsNum.GetValue()));
				goods.AddRange(BitConverter.GetBytes(good.quality.GetValue()));
			}
			casino.data_bin.SetValue(goods);
		}

		/// <summary>
		/// A wheel of ten goods face down: gold, crystal, gold, crystal, diamonds, and again; the
		/// diamonds the best.
		/// </summary>
		public static List<GamblingItem> Wheel(uint[] counts)
		{
			RewardContentType[] types = { RewardContentType.RCT_GOLD, RewardContentType.RCT_CRYSTAL };
			List<GamblingItem> wheel = new List<GamblingItem>();
			for (int i = 0; i < counts.Length; i++)
			{
				GamblingItem good = new GamblingItem();
				bool diamonds = i % 5 == 4;
				good.goodsType.SetValue((byte)(diamonds ? RewardContentType.RCT_DIAMOND : types[i % 2]));
				good.goodsNum.SetValue(counts[i]);
				good.quality.SetValue((ushort)(diamonds ? 2 + i / 5 : 1));
				wheel.Add(good);
			}
			return wheel;
		}
	}
}
