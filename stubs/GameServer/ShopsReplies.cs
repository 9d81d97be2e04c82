// Stand-in of the game's servers: the shops' answers. The mall sells a good as the client's
// MallGoodInfoC says (its first-sale amount the first time, its normal amount after) and keeps the
// purchase record; the black market sells the good of the slot asked for, marks it sold and puts
// its goods on sale again on a refresh; the VIP presents, the daily one, and the total paid in cash
// (none: real-money purchases stay unpaid); the daily purchases of stamina and arena challenges as
// DailyInfo gives them, with the day's purchase record; the casino's plays, the own wheel's and
// the defeated opponent's (the prize the first good still face down), the own wheel's refresh (its
// goods face down again); the cellar's goods for wine. No cost is checked: the client does.
using System;
using System.Collections.Generic;
using inch.dramevo;

namespace GameServer
{
	public static partial class Replies
	{
		static partial void Shops(NetMsg request, ref List<ProtocolBase> replies)
		{
			if (replies != null)
			{
				return;
			}
			switch (request.ID)
			{
			case P_CZ_BuyCommodityItem_Req.PROTO_ID:
				P_CZ_BuyCommodityItem_Req buy = new P_CZ_BuyCommodityItem_Req();
				request.Read(ref buy);
				replies = new List<ProtocolBase>();
				replies.Add(Replies.BuyCommodity(buy.commodityItemID.GetValue(), replies));
				break;
			case P_CZ_LoadBuyCommodityRecordInfo_Req.PROTO_ID:
				P_ZC_LoadBuyCommodityRecordInfo_Ack records = new P_ZC_LoadBuyCommodityRecordInfo_Ack();
				foreach (KeyValuePair<uint, uint> bought in Replies.World.CommodityBuyTimes)
				{
					CommodityRecordInfo record = new CommodityRecordInfo();
					record.commodityItemID.SetValue(bought.Key);
					record.commodityBuyTimes.SetValue(bought.Value);
					records.vecCommodityRecordInfos.Add(record);
				}
				replies = Replies.One(records);
				break;
			case P_CZ_LoadTotalCash_Req.PROTO_ID:
				replies = Replies.One(new P_ZC_LoadTotalCash_Ack());
				break;
			case P_CZ_LoadVipPresentData_Req.PROTO_ID:
				P_ZC_LoadVipPresentData_Ack presents = new P_ZC_LoadVipPresentData_Ack();
				foreach (uint id in Replies.World.VipPresents)
				{
					vipPresent present = new vipPresent();
					present.presentID.SetValue(id);
					presents.vecPresent.Add(present);
				}
				presents.dailyPresent.updateTime.SetValue(Replies.World.DailyVipPresentTime);
				replies = Replies.One(presents);
				break;
			case P_CZ_takeDailyVipPresent_Req.PROTO_ID:
				Replies.World.DailyVipPresentTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
				replies = Replies.One(new P_ZC_takeDailyVipPresent_Ack());
				break;
			case P_CZ_BuyVipPresent_Req.PROTO_ID:
				P_CZ_BuyVipPresent_Req vip = new P_CZ_BuyVipPresent_Req();
				request.Read(ref vip);
				Replies.World.VipPresents.Add(vip.presentID.GetValue());
				replies = Replies.One(new P_ZC_BuyVipPresent_Ack());
				break;
			case P_CZ_BuyBlackMarketItem_Req.PROTO_ID:
				P_CZ_BuyBlackMarketItem_Req deal = new P_CZ_BuyBlackMarketItem_Req();
				request.Read(ref deal);
				replies = Replies.One(Replies.BuyBlackMarketItem((int)deal.id.GetValue()));
				break;
			case P_CZ_BuyDailyItem_Req.PROTO_ID:
				P_CZ_BuyDailyItem_Req daily = new P_CZ_BuyDailyItem_Req();
				request.Read(ref daily);
				replies = Replies.BuyDailyItem(daily.type.GetValue());
				break;
			case P_CZ_recoverCharStamina_Req.PROTO_ID:
				// Kept in the count, not answered (the client waits on nothing): read from a copy, so
				// the request stays whole for another group's answer.
				Replies.World.PveStamina += Replies.Peek<P_CZ_recoverCharStamina_Req>(request).CharStamina.GetValue();
				break;
			case P_CZ_StartGamble_Req.PROTO_ID:
				replies = Replies.One(Replies.Gamble());
				break;
			case P_CZ_RefreshGamblingItemsAction_Ntf.PROTO_ID:
				replies = Replies.One(Replies.RefreshWheel());
				break;
			case P_CZ_QueryOpponentGamblingItems_Req.PROTO_ID:
				P_ZC_QueryOpponentGamblingItems_Ack opponent = new P_ZC_QueryOpponentGamblingItems_Ack();
				opponent.vecGamblingInfos.AddRange(Replies.World.OpponentCasino);
				replies = Replies.One(opponent);
				break;
			case P_CZ_StartOpponentGamble_Req.PROTO_ID:
				// The prize: the first good still face down, now taken by another (status 2).
				P_ZC_StartOpponentGamble_Ack won = new P_ZC_StartOpponentGamble_Ack();
				GamblingItem prize = Replies.World.OpponentCasino.Find(g => g.status.GetValue() == 0);
				if (prize == null)
				{
					won.code.SetValue((ushort)Proto_Error_Enum.ERROR_FAIL);
				}
				else
				{
					prize.status.SetValue(2);
					won.item = prize.DeepClone();
				}
				replies = Replies.One(won);
				break;
			case P_CZ_BuyWineGoods_Req.PROTO_ID:
				// The cellar's good for wine (WineSellInfo) into the bag; the client takes the wine.
				P_CZ_BuyWineGoods_Req wine = new P_CZ_BuyWineGoods_Req();
				request.Read(ref wine);
				WineSellInfo sold = DataReaderClassEx<WineSellInfo, WineSellInfo_Reader>.getInstance().getInfo((int)wine.id.GetValue());
				replies = new List<ProtocolBase>();
				if (sold != null)
				{
					Replies.Give(replies, sold.sellGoodID.GetValue(), (uint)sold.sellGoodNum.GetValue() * wine.count.GetValue());
				}
				replies.Add(new P_ZC_BuyWineGoods_Ack());
				break;
			case P_CZ_JoinActivity_Req.PROTO_ID:
				replies = Replies.DrawLottery(request);
				break;
			case P_CZ_RefreshBlackMarketItemsAction_Ntf.PROTO_ID:
				replies = Replies.One(Replies.RefreshBlackMarket());
				break;
			}
		}

		/// <summary>
		/// The good's contents as MallGoodInfoC gives them, its first-sale amount the first time;
		/// an item good's bag change added to bagChanges.
		/// </summary>
		private static P_ZC_BuyCommodityItem_Ack BuyCommodity(uint id, List<ProtocolBase> bagChanges)
		{
			P_ZC_BuyCommodityItem_Ack ack = new P_ZC_BuyCommodityItem_Ack();
			ack.commodityItemID.SetValue(id);
			MallGoodInfoC good = MallGoodInfoC_Reader.getInstance().getInfo((int)id);
			if (good == null)
			{
				ack.code.SetValue((ushort)Proto_Error_Enum.ERROR_FAIL);
				return ack;
			}
			uint times;
			Replies.World.CommodityBuyTimes.TryGetValue(id, out times);
			Replies.World.CommodityBuyTimes[id] = times + 1;
			CommodityItemInfo item = new CommodityItemInfo();
			item.commodityType.SetValue(good.SellGoodType.GetValue());
			item.commodityID.SetValue(good.SellGoodId.GetValue());
			item.commodityNum.SetValue(times == 0 ? good.FirstSellNum.GetValue() : good.NormalSellNum.GetValue());
			ack.vecCommodityItems.Add(item);
			// Items go into the bag before the answer, which shows the bag's new count.
			if (good.SellGoodType.GetValue() == (byte)RewardContentType.RCT_ITEM)
			{
				Replies.Give(bagChanges, item.commodityID.GetValue(), item.commodityNum.GetValue());
			}
			return ack;
		}

		/// <summary>
		/// A daily purchase of DailyInfo's type (1 stamina, 4 arena challenges): the answer, the new
		/// stamina when the good gives stamina (its next item's gain), the arena tries' purchase
		/// answer when it gives those, and the day's purchase record.
		/// </summary>
		private static List<ProtocolBase> BuyDailyItem(byte type)
		{
			List<ProtocolBase> replies = Replies.One(new P_ZC_BuyDailyItem_Ack());
			DailyInfo info = DailyInfo_Reader.getInstance().getInfo(type);
			ushort times;
			Replies.World.DailyBuys.TryGetValue(type, out times);
			if (info == null || times >= info.items.Count)
			{
				((P_ZC_BuyDailyItem_Ack)replies[0]).code.SetValue((ushort)Proto_Error_Enum.ERROR_FAIL);
				return replies;
			}
			long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			foreach (GainContentInfo gain in info.items[times].gain.gainDetails)
			{
				if (gain.body.arenaCount != null)
				{
					// The arena's tries: the purchase's own answer, on which the client takes its
					// diamonds.
					Replies.World.ArenaChallengesLeft = (byte)gain.body.arenaCount.count.GetValue();
					replies.Add(new P_ZC_PurchaseArenaTime_Ack());
				}
				if (gain.body.pveStamina != null)
				{
					Replies.World.PveStamina += gain.body.pveStamina.count.GetValue();
					P_ZC_charStamina_Ntf stamina = new P_ZC_charStamina_Ntf();
					stamina.charStamina.SetValue((uint)Replies.World.PveStamina);
					stamina.recoverCalcStartTime.SetValue(now);
					replies.Add(stamina);
				}
			}
			Replies.World.DailyBuys[type] = (ushort)(times + 1);
			// The record's time counts from year 1, as the client's day check reads it.
			P_ZC_LoadDailyData_Ntf records = new P_ZC_LoadDailyData_Ntf();
			foreach (KeyValuePair<byte, ushort> bought in Replies.World.DailyBuys)
			{
				DailyRecord record = new DailyRecord();
				record.type.SetValue(bought.Key);
				record.value.SetValue(bought.Value);
				record.lastUpdateTime.SetValue(now + 62135596800L);
				records.dailyRecord.Add(record);
			}
			replies.Add(records);
			return replies;
		}

		/// <summary>
		/// A draw of the mall's lottery (an AT_LOTTERY_LUA activity joined): its tickets taken, as
		/// many prizes as tickets (the outputs of its draw, in turn) given and shown, then the
		/// join as the activities answer it. Any other activity is left to them (null).
		/// </summary>
		private static List<ProtocolBase> DrawLottery(NetMsg request)
		{
			ushort id = Replies.Peek<P_CZ_JoinActivity_Req>(request).aitivityID.GetValue();
			ActivityInfo info = ActivityInfo_Reader.getInstance().getInfo(id);
			if (info == null || info.activityType.GetValue() != (byte)ActivityType.AT_LOTTERY_LUA)
			{
				return null;
			}
			List<ActivityParameter.LotteryItem> draws = new ActivityParameter.Lottery(info.paramVec).Items;
			uint tickets = draws[0].inputs[0].body.item.count.GetValue();
			List<ProtocolBase> replies = new List<ProtocolBase>();
			Replies.TakeType(replies, (uint)ItemID.Ticket, tickets);
			P_ZC_LotteryReward_Ntf prizes = new P_ZC_LotteryReward_Ntf();
			List<SyntheItem> outputs = draws[draws.Count - 1].outputs;
			for (int i = 0; i < tickets; i++)
			{
				SyntheItem output = outputs[i % outputs.Count];
				RewardContentInfo prize = new RewardContentInfo();
				prize.rewardType.SetValue((byte)RewardContentType.RCT_ITEM);
				prize.body.item = new RewardContentInfo.BODY.Item();
				prize.body.item.itemType.SetValue(output.body.item.itemType.GetValue());
				prize.body.item.count.SetValue((ushort)output.body.item.count.GetValue());
				prizes.LotteryRewardVec.Add(prize);
				Replies.Give(replies, output.body.item.itemType.GetValue(), output.body.item.count.GetValue());
			}
			replies.Add(prizes);
			List<ProtocolBase> joined = null;
			Replies.Progress(request, ref joined);
			if (joined != null)
			{
				replies.AddRange(joined);
			}
			return replies;
		}

		/// <summary>
		/// The own casino's play: the prize is the first good still face down on its wheel (the
		/// casino building's data), now taken.
		/// </summary>
		private static P_ZC_StartGamble_Ack Gamble()
		{
			P_ZC_StartGamble_Ack ack = new P_ZC_StartGamble_Ack();
			BuildingInfo casino = Replies.World.FindBuilding(World.CasinoID);
			List<byte> data = casino.data_bin.GetValue();
			NetMsg msg = new NetMsg();
			msg.writeData(data.ToArray(), 1, data.Count - 1);
			for (int i = 0; i < data[0]; i++)
			{
				GamblingItem good = new GamblingItem();
				good.status.SetValue(Replies.ReadByte(msg));
				good.goodsType.SetValue(Replies.ReadByte(msg));
				uint id = 0, count = 0;
				ushort quality = 0;
				msg.Read(ref id);
				msg.Read(ref count);
				msg.Read(ref quality);
				good.goodsID.SetValue(id);
				good.goodsNum.SetValue(count);
				good.quality.SetValue(quality);
				if (good.status.GetValue() == 0)
				{
					data[1 + i * 12] = 1;
					good.status.SetValue(1);
					ack.item = good;
					return ack;
				}
			}
			ack.code.SetValue((ushort)Proto_Error_Enum.ERROR_FAIL);
			return ack;
		}

		/// <summary>
		/// The own casino's wheel refreshed: its goods face down again, as many as GamblingBuildInfoC
		/// gives its level.
		/// </summary>
		private static P_ZC_RefreshGamblingItemsAction_Ntf RefreshWheel()
		{
			BuildingInfo casino = Replies.World.FindBuilding(World.CasinoID);
			GamblingBuildInfoC info = DataReaderClassEx<GamblingBuildInfoC, GamblingBuildInfoC_Reader>.getInstance().getInfo(casino.level.GetValue());
			List<GamblingItem> wheel = World.Wheel(World.CasinoGoods);
			wheel.RemoveRange(info.rewardNum.GetValue(), wheel.Count - info.rewardNum.GetValue());
			World.SetWheel(casino, wheel);
			P_ZC_RefreshGamblingItemsAction_Ntf refreshed = new P_ZC_RefreshGamblingItemsAction_Ntf();
			refreshed.vecGamblingInfos.AddRange(wheel);
			return refreshed;
		}

		/// <summary>
		/// The request read from a copy of it, the request itself left unread.
		/// </summary>
		private static T Peek<T>(NetMsg request) where T : ProtocolBase, new()
		{
			NetMsg copy = new NetMsg();
			copy.ID = request.ID;
			copy.writeData(request.getData(), NetMsg.HEAD_SIZE, request.getSize() - NetMsg.HEAD_SIZE);
			T message = new T();
			copy.Read(ref message);
			return message;
		}

		private static byte ReadByte(NetMsg msg)
		{
			byte value = 0;
			msg.Read(ref value);
			return value;
		}

		/// <summary>
		/// The black market's goods as its building's data holds them (BlackMarketBuilding.SetupMe:
		/// a count, then 19 bytes a good).
		/// </summary>
		private static List<BlackMarketItem> BlackMarketGoods(out BuildingInfo market)
		{
			market = Replies.World.Buildings.Find(b => b.type.GetValue() == (ushort)BuildingDetailType_Enum.BuildingDType_BlackMarket);
			List<BlackMarketItem> goods = new List<BlackMarketItem>();
			List<byte> data = market.data_bin.GetValue();
			NetMsg msg = new NetMsg();
			msg.writeData(data.ToArray(), 1, data.Count - 1);
			for (int i = 0; i < data[0]; i++)
			{
				BlackMarketItem good = new BlackMarketItem();
				msg.Read(ref good);
				goods.Add(good);
			}
			return goods;
		}

		private static P_ZC_BuyBlackMarketItem_Ack BuyBlackMarketItem(int index)
		{
			BuildingInfo market;
			List<BlackMarketItem> goods = Replies.BlackMarketGoods(out market);
			P_ZC_BuyBlackMarketItem_Ack ack = new P_ZC_BuyBlackMarketItem_Ack();
			if (index >= goods.Count)
			{
				ack.code.SetValue((ushort)Proto_Error_Enum.ERROR_FAIL);
				return ack;
			}
			BlackMarketItem good = goods[index];
			good.status.SetValue(1);
			market.data_bin.GetValue()[1 + index * 19 + 4] = 1;
			ack.goodsType.SetValue(good.sellGoodsType.GetValue());
			ack.goodsID.SetValue(good.sellGoodsID.GetValue());
			ack.goodsNum.SetValue(good.sellGoodsNum.GetValue());
			return ack;
		}

		/// <summary>
		/// The black market's goods put on sale again: the stand-in's fixed stock.
		/// </summary>
		private static P_ZC_RefreshBlackMarketItemsAction_Ntf RefreshBlackMarket()
		{
			BuildingInfo market;
			Replies.BlackMarketGoods(out market);
			market.data_bin.SetValue(Replies.BlackMarket().data_bin.GetValue());
			P_ZC_RefreshBlackMarketItemsAction_Ntf refreshed = new P_ZC_RefreshBlackMarketItemsAction_Ntf();
			refreshed.vecBlackMarketInfos.AddRange(Replies.BlackMarketGoods(out market));
			return refreshed;
		}
	}
}
