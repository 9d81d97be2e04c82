// Stand-in of the game's servers: what the shops' requests changed in this run (the mall's goods
// bought and how often, the VIP presents bought, the day the daily VIP present was taken, the
// stamina and the daily purchases); the
// black market's goods live in its building's data (World.Buildings).
using System.Collections.Generic;

namespace GameServer
{
	public partial class World
	{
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
		/// client reports recovered, the stamina bought.
		/// </summary>
		public int PveStamina = (int)Replies.PveStamina;

		/// <summary>
		/// The daily purchases (DailyInfo's ids: 1 stamina, 4 arena challenges): times bought.
		/// </summary>
		public readonly Dictionary<byte, ushort> DailyBuys = new Dictionary<byte, ushort>();
	}
}
