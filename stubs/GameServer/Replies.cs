// Stand-in of the game's servers: the answers, in the client's own message classes. Each group of
// jobs answers in a file of its own (Replies a partial class); what the player holds is the World.
// This file holds the login sequence (platform login, zone, gate login with the session's handle
// and the dictionaries open, new character, the server's time and the character, homeland, guide
// data), what the loading screen asks before the homeland opens (the buildings, defence armies, the
// client's saved custom data), the homeland's question for the last army taken to war, and a ping.
// The character is created on the first login and listed on the later ones; unless the player is
// new (BattlesWorld) the guide data says the tutorial is done (and so does the achievement log: the
// tutorials of the first dungeons, the arena and the home defence are finished). With the homeland
// comes the player's PvE and PvP stamina as the server counts them, and the end of an attack not
// yet reported.
using System;
using System.Collections.Generic;
using inch.dramevo;

namespace GameServer
{
	public static partial class Replies
	{
		public const uint UserID = 10001;
		public const uint CharID = 20001;
		public const ushort ZoneID = 1;
		public const ulong SessionHandle = 1;
		public const string ZoneName = "Local";
		public const uint Score = 120;
		public const uint Diamond = 500;
		public const uint Gold = 5000;
		public const uint Crystal = 3000;
		public const uint CastleID = 1;
		public const byte CastleLevel = 5;
		public const uint BlackMarketID = 2;
		public const uint BlackMarketGold = 1000;
		public const uint BlackMarketGoldPrice = 500;
		public const uint BlackMarketCrystal = 200;
		public const uint BlackMarketCrystalPrice = 50;
		public const uint AllianceBuildingID = 3;
		public const uint BarracksID = 4;
		public const uint AirshipID = 5;
		public const uint FortID = 7;
		public const uint PveStamina = 30;
		public const uint PvpStamina = 5;
		public const ushort BagSize = 100;
		public const uint SmithyID = 6;
		public const byte SmithyLevel = 2;
		// 501: the first tutorial, which opens the workers; 503: the one after which a tap on any idle
		// building opens its screen (before it, only the barracks').
		public static readonly ushort[] FinishedTutorials = { 501, 503, 504, 505, 506, 513, 515 };

		/// <summary>
		/// What the player holds and has changed in this run.
		/// </summary>
		public static World World = new World();

		/// <summary>
		/// A new run's player: what earlier requests changed is forgotten.
		/// </summary>
		public static void Reset()
		{
			Replies.World = new World();
		}

		/// <summary>
		/// The messages that answer request, in order; null when the stand-in doesn't answer it. Each
		/// group of jobs answers in a file of its own; the first group that answers wins.
		/// </summary>
		public static List<ProtocolBase> To(NetMsg request, int gatePort)
		{
			List<ProtocolBase> replies = Replies.Login(request, gatePort);
			Replies.Homeland(request, ref replies);
			Replies.Army(request, ref replies);
			Replies.Shops(request, ref replies);
			Replies.Progress(request, ref replies);
			Replies.Battles(request, ref replies);
			Replies.Raids(request, ref replies);
			Replies.Alliance(request, ref replies);
			Replies.Social(request, ref replies);
			return replies;
		}

		static partial void Homeland(NetMsg request, ref List<ProtocolBase> replies);

		static partial void Army(NetMsg request, ref List<ProtocolBase> replies);

		static partial void Shops(NetMsg request, ref List<ProtocolBase> replies);

		static partial void Progress(NetMsg request, ref List<ProtocolBase> replies);

		static partial void Battles(NetMsg request, ref List<ProtocolBase> replies);

		static partial void Raids(NetMsg request, ref List<ProtocolBase> replies);

		static partial void Alliance(NetMsg request, ref List<ProtocolBase> replies);

		static partial void Social(NetMsg request, ref List<ProtocolBase> replies);

		private static List<ProtocolBase> Login(NetMsg request, int gatePort)
		{
			switch (request.ID)
			{
			case P_CL_PlatformLogin_Req.PROTO_ID:
				return Replies.One(Replies.PlatformLogin(request));
			case P_CL_SelectZone_Req.PROTO_ID:
				P_LC_SelectZone_Ack zone = new P_LC_SelectZone_Ack();
				GateServerInfo gate = new GateServerInfo();
				gate.ip.SetValue("127.0.0.1");
				gate.port.SetValue((uint)gatePort);
				zone.gates.Add(gate);
				return Replies.One(zone);
			case P_CG_Login_Req.PROTO_ID:
				P_GC_Login_Ack login = new P_GC_Login_Ack();
				login.serverTime.SetValue((int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
				// A later login of the player (switch account) finds the character the first created.
				if (Replies.Character != null)
				{
					login.chars.Add(Replies.Speaker());
				}
				// The session's handle, which a client that lost its connection gives back.
				P_GC_HandleInfo_Ntf handle = new P_GC_HandleInfo_Ntf();
				handle.handle.SetValue(Replies.SessionHandle);
				// Dictionaries are open on this server: the client asks which one to use.
				P_GC_DictOpenState_Ntf dicts = new P_GC_DictOpenState_Ntf();
				dicts.isOpen.SetValue(1);
				return new List<ProtocolBase> { login, handle, dicts };
			case P_CM_CreateChar_Req.PROTO_ID:
				P_CM_CreateChar_Req create = new P_CM_CreateChar_Req();
				request.Read(ref create);
				Replies.Character = new CharBriefInfo();
				Replies.Character.charID.SetValue(Replies.CharID);
				Replies.Character.nickname.SetValue(create.nickname.GetValue());
				Replies.Character.gender.SetValue((byte)create.gender.GetValue());
				P_MC_CreateChar_Ack created = new P_MC_CreateChar_Ack();
				created.charID.SetValue(Replies.CharID);
				return Replies.One(created);
			case P_CM_SelectChar_Req.PROTO_ID:
				P_MC_SelectChar_Ack selected = new P_MC_SelectChar_Ack();
				selected.baseInfo.score.SetValue(Replies.Score);
				selected.baseInfo.diamondNum.SetValue(Replies.Diamond);
				ZoneLoginInfo zoneLogin = new ZoneLoginInfo();
				zoneLogin.sessionHandle.SetValue(Replies.SessionHandle);
				selected.zones.Add(zoneLogin);
				// The server's clock comes with the character, as the client's timers count from it.
				P_MC_SystemTime_Ntf time = new P_MC_SystemTime_Ntf();
				time.time.SetValue(DateTimeOffset.UtcNow.ToUnixTimeSeconds());
				time.timeZoneDesc.SetValue("UTC");
				return new List<ProtocolBase> { time, selected };
			case P_CG_EnterHomeland_Req.PROTO_ID:
				P_GC_EnterHomeland_Ack homeland = new P_GC_EnterHomeland_Ack();
				homeland.info.score.SetValue(Replies.Score);
				homeland.info.diamond.SetValue(Replies.Diamond);
				homeland.info.res1Num.SetValue(Replies.Gold);
				homeland.info.res2Num.SetValue(Replies.Crystal);
				homeland.vecLandInfo.AddRange(Replies.World.Lands);
				long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
				P_ZC_charStamina_Ntf pve = new P_ZC_charStamina_Ntf();
				pve.charStamina.SetValue((uint)Replies.World.PveStamina);
				pve.recoverCalcStartTime.SetValue(now);
				P_ZC_VersusStamina_Ntf pvp = new P_ZC_VersusStamina_Ntf();
				pvp.pvpStamina.SetValue((uint)Replies.World.PvpStamina);
				pvp.recoverCalcStartTime.SetValue(now);
				List<ProtocolBase> entered = new List<ProtocolBase> { homeland, pve, pvp };
				// An attack on the homeland not yet reported (HomelandWorld): the server tells that
				// it has ended, and the client asks what it took.
				if (Replies.World.DefendCampaigns.Count > 0)
				{
					entered.Add(new P_MC_CampaignEnd_Ntf());
				}
				return entered;
			case P_CZ_LoadGuideData_Req.PROTO_ID:
				return Replies.GuideData();
			case P_CZ_LoadBuildingInfo_Req.PROTO_ID:
				P_ZC_LoadBuildingInfo_Ack buildings = new P_ZC_LoadBuildingInfo_Ack();
				buildings.vecBuildingInfo.AddRange(Replies.World.Buildings);
				buildings.vecBuildingUpgradeInfo.AddRange(Replies.World.BuildingWork);
				return Replies.One(buildings);
			case P_CZ_LoadCombatArmyTemplate_Req.PROTO_ID:
				// The lineup the player saved last (template 0); none before the first.
				P_ZC_LoadCombatArmyTemplate_Ack templates = new P_ZC_LoadCombatArmyTemplate_Ack();
				if (Replies.World.CombatTemplate.Count > 0)
				{
					ArmyTemplateInfo template = new ArmyTemplateInfo();
					Replies.World.CombatTemplate.ForEach(a => template.vecArmyInfo.Add(a.DeepClone()));
					templates.vecArmyTemplateInfo.Add(template);
				}
				return Replies.One(templates);
			case P_CZ_LoadAllDefendArmy_Req.PROTO_ID:
				return Replies.One(Replies.DefendArmies());
			case P_CZ_LoadCustomData_Req.PROTO_ID:
				// What the client saved under the key; a key never saved holds nothing (the guide
				// marker, key 16, a mark of 0: no marker passed).
				P_CZ_LoadCustomData_Req load = new P_CZ_LoadCustomData_Req();
				request.Read(ref load);
				byte key = load.key.GetValue();
				List<byte> saved;
				if (!Replies.World.CustomData.TryGetValue(key, out saved))
				{
					saved = key == 16 ? new List<byte>(BitConverter.GetBytes(0)) : new List<byte>();
				}
				P_ZC_LoadCustomData_Ack loaded = new P_ZC_LoadCustomData_Ack();
				loaded.key.SetValue(key);
				loaded.data.SetValue(new List<byte>(saved));
				return Replies.One(loaded);
			case P_CZ_SaveCustomData_Req.PROTO_ID:
				P_CZ_SaveCustomData_Req save = new P_CZ_SaveCustomData_Req();
				request.Read(ref save);
				Replies.World.CustomData[save.key.GetValue()] = new List<byte>(save.data.GetValue());
				return Replies.One(new P_ZC_SaveCustomData_Ack());
			case P_CG_Ping_Req.PROTO_ID:
				return Replies.One(new P_GC_Ping_Ack());
			}
			return null;
		}

		/// <summary>
		/// The black market at level 1 on slot 0, its goods refreshed now: BlackMarketGold gold for
		/// BlackMarketGoldPrice crystal, and BlackMarketCrystal crystal for BlackMarketCrystalPrice
		/// diamonds.
		/// </summary>
		internal static BuildingInfo BlackMarket()
		{
			BuildingInfo market = new BuildingInfo();
			market.id.SetValue(Replies.BlackMarketID);
			market.type.SetValue(6);
			market.level.SetValue(1);
			market.slotIndex.SetValue(0);
			market.lastActionTime.SetValue((int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
			// BlackMarketBuilding.SetupMe: a goods count, then each good's id, status (0: on sale),
			// goods type, goods id, goods count, money type and price.
			List<byte> goods = new List<byte> { 2 };
			Replies.Good(goods, 1, (byte)RewardContentType.RCT_GOLD, Replies.BlackMarketGold, (byte)UI_Type_Resources.Crystal, Replies.BlackMarketGoldPrice);
			Replies.Good(goods, 2, (byte)RewardContentType.RCT_CRYSTAL, Replies.BlackMarketCrystal, (byte)UI_Type_Resources.Diamond, Replies.BlackMarketCrystalPrice);
			market.data_bin.SetValue(goods);
			return market;
		}

		private static void Good(List<byte> goods, uint id, byte type, uint count, byte moneyType, uint price)
		{
			goods.AddRange(BitConverter.GetBytes(id));
			goods.Add(0);
			goods.Add(type);
			goods.AddRange(BitConverter.GetBytes(0u));
			goods.AddRange(BitConverter.GetBytes(count));
			goods.Add(moneyType);
			goods.AddRange(BitConverter.GetBytes(price));
		}

		private static ProtocolBase PlatformLogin(NetMsg request)
		{
			PlatformValidateInfo validate = new PlatformValidateInfo();
			request.Read(ref validate);
			string user = validate.body.fcportal != null ? validate.body.fcportal.username.GetValue() : "player";
			P_LC_PlatformLogin_Ack ack = new P_LC_PlatformLogin_Ack();
			ack.userID.SetValue(Replies.UserID);
			ack.username.SetValue(user);
			ack.password.SetValue(string.Empty);
			GameZoneInfo zone = new GameZoneInfo();
			zone.zoneID.SetValue(Replies.ZoneID);
			zone.desc.SetValue(Replies.ZoneName);
			ack.zones.Add(zone);
			return ack;
		}

		internal static List<ProtocolBase> One(ProtocolBase reply)
		{
			return new List<ProtocolBase> { reply };
		}
	}
}
