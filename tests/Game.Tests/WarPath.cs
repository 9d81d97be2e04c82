using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The player's way to war, step by step as the player takes it (shared by the world map,
    /// battle and arena tests), and the server's part in it: the world map's chapter (stage 1 with
    /// instance 1, stage 2 with instance 2), the instance's defenders (two crusaders), the hero Roy.
    /// </summary>
    public static class WarPath
    {
        public const ushort Roy = 2001;
        // Roy's own id among the player's heroes (what a lineup names him by).
        public const uint RoyInstance = 7001;
        public const ushort Crusader = 1101;
        // A crusader's figures (UnitExclusiveInfo) and Roy's (the hero the server sends).
        public const int CrusaderHp = 100;
        public const int CrusaderDefence = 5;
        public const uint RoyAttack = 40;
        public const uint RoyHp = 400;

        /// <summary>
        /// The server gives the player Roy (the hero list the loading screen asked for).
        /// </summary>
        public static void GiveRoy(LiveGame game)
        {
            P_ZC_LoadHeroInfo_Ack heroes = new P_ZC_LoadHeroInfo_Ack();
            Hero roy = new Hero();
            roy.heroInstanceId.SetValue(RoyInstance);
            roy.unitIndex.SetValue(Roy);
            roy.unitLevel.SetValue(1);
            roy.starLevel.SetValue(1);
            roy.hasBattleAttribute.SetValue(1);
            roy.battleAttribute.attack.SetValue(RoyAttack);
            roy.battleAttribute.defence.SetValue(10);
            roy.battleAttribute.maxHP.SetValue(RoyHp);
            heroes.vecHeroInfo.Add(roy);
            game.Send(heroes);
            game.RunFrames(3);
        }

        /// <summary>
        /// The player's progress as the server keeps it: the instances won.
        /// </summary>
        public static P_ZC_LoadRoleInstanceInfo_Ack Progress(params uint[] won)
        {
            P_ZC_LoadRoleInstanceInfo_Ack ack = new P_ZC_LoadRoleInstanceInfo_Ack();
            foreach (uint id in won)
            {
                RoleInstanceInfo info = new RoleInstanceInfo();
                info.instanceID.SetValue(id);
                info.winTimes.SetValue(1);
                info.challengeTimes.SetValue(1);
                ack.vecRoleInstInfo.Add(info);
            }
            return ack;
        }

        /// <summary>
        /// From the homeland: the attack button, then the story (the world map), which loads with the
        /// player's progress.
        /// </summary>
        public static void OpenWorldMap(LiveGame game, P_ZC_LoadRoleInstanceInfo_Ack progress)
        {
            game.Server.Answers[P_CZ_LoadRoleInstanceInfo_Req.PROTO_ID] = progress;
            Assert.True(game.Click("PrepareAttack"));
            game.RunFrames(2);
            Assert.True(game.Click("SendHomelandAct", HomelandUIMnger.PeekCmd(HomelandActCode.GotoWorldMap, 0)));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameWorldmap && GameWorldmap.gCtl != null
                && Object.FindObjectOfType<UI_WorldMap_Data>() != null, 1200));
            game.RunFrames(5);
        }

        /// <summary>
        /// A tap (press and release) at the screen point where the main camera sees world.
        /// </summary>
        public static void Tap(LiveGame game, Vector3 world)
        {
            Vector3 at = Camera.main.WorldToScreenPoint(world);
            EngineHost.SetInput(at, new[] { KeyCode.Mouse0 }, new Touch[0], string.Empty);
            game.RunFrames(1);
            EngineHost.SetInput(at, new KeyCode[0], new Touch[0], string.Empty);
            game.RunFrames(3);
        }

        /// <summary>
        /// Taps the stage on the world map; its entry screen opens.
        /// </summary>
        public static UI_InstanceEntry_Data TapStage(LiveGame game, int stage)
        {
            Tap(game, GameObject.Find("Instance").transform.Find(string.Format("Inst_{0:00}", stage)).position);
            return Object.FindObjectOfType<UI_InstanceEntry_Data>();
        }

        /// <summary>
        /// The instance's defenders as the server sends them on entering: crusaders at the given
        /// positions (thousandths of a unit).
        /// </summary>
        public static P_ZC_EnterInstance_Ack Defenders(params int[] xz)
        {
            P_ZC_EnterInstance_Ack ack = new P_ZC_EnterInstance_Ack();
            UnitDefendInfo crusaders = new UnitDefendInfo();
            crusaders.unitType.SetValue((byte)UnitsType_Enum.UnitsType_Crusader);
            crusaders.unitIndex.SetValue(Crusader);
            for (int i = 0; i < xz.Length; i += 2)
            {
                Position p = new Position();
                p.m_x = xz[i];
                p.m_y = xz[i + 1];
                crusaders.vecPos.Add(p);
            }
            ack.vecDefendUnit.Add(crusaders);
            return ack;
        }

        /// <summary>
        /// The first card's attack on the entry screen; the server lets the player in with the
        /// defenders and the attack scene loads, with the lineup to choose.
        /// </summary>
        public static void Enter(LiveGame game, P_ZC_EnterInstance_Ack defenders)
        {
            game.Server.Answers[P_CZ_EnterInstance_Req.PROTO_ID] = defenders;
            game.Received.Clear();
            Assert.True(game.Click("OnClickAttackButton"));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameAttack && GameAttack.gCtl != null
                && Object.FindObjectOfType<UI_ChooseLineup_Data>() != null, 1200));
            game.RunFrames(3);
        }

        /// <summary>
        /// On the lineup: Roy onto the airship, then attack; the army is not full, so the player
        /// confirms. The battle starts and the server gives the record's serial number and Roy's
        /// survive reward.
        /// </summary>
        public static void TakeRoyAndAttack(LiveGame game, uint surviveGold)
        {
            P_ZC_BattleSerialNo_Ack serial = new P_ZC_BattleSerialNo_Ack();
            serial.serialNo.SetValue(77);
            game.Server.Answers[P_CZ_BattleSerialNo_Req.PROTO_ID] = serial;
            P_ZC_StartInstanceBattle_Ack start = new P_ZC_StartInstanceBattle_Ack();
            SurviveReward reward = new SurviveReward();
            reward.heroID.SetValue(Roy);
            reward.surviveReward.rewardType.SetValue((byte)RewardContentType.RCT_GOLD);
            reward.surviveReward.body.gold = new RewardContentInfo.BODY.Gold();
            reward.surviveReward.body.gold.count.SetValue(surviveGold);
            start.vecSurviveReward.Add(reward);
            game.Server.Answers[P_CZ_StartInstanceBattle_Req.PROTO_ID] = start;

            Assert.True(game.Click("SelectHeroFromHome"));
            game.RunFrames(2);
            Assert.True(game.Click("SelectButtonAttack"));
            game.RunFrames(2);
            Assert.True(game.Click("OnClickYesBtn"));
            Assert.True(game.RunUntil(() => GameAttack.gCtl.GetBeInBattle(), 60));
            game.RunFrames(3);
        }

        /// <summary>
        /// Roy picked on the combat bar and put on the field with a tap in the deploy zone; he joins
        /// the fight at its next tick.
        /// </summary>
        public static void DeployRoy(LiveGame game, Vector3 at)
        {
            Assert.True(game.Click("SelectUnitFromGUI"));
            game.RunFrames(1);
            Tap(game, at);
            Fight(game, () => false, 1);
        }

        /// <summary>
        /// Frames of a fixed 50 ms each (the fight's clock), the server pumped after each, until
        /// condition holds or maxFrames have run; whether it holds.
        /// </summary>
        public static bool Fight(LiveGame game, System.Func<bool> condition, int maxFrames)
        {
            for (int i = 0; i < maxFrames && !condition(); i++)
            {
                EngineHost.RunFrame(0.05f);
                game.Server.Pump();
            }
            return condition();
        }

        public static List<CanPlacedUnit> Units(SideTypeEnum side)
        {
            List<CanPlacedUnit> units = new List<CanPlacedUnit>();
            foreach (CanPlacedUnit unit in AI.AIFunctions.getAllUnits())
            {
                if (unit.sideType == side)
                {
                    units.Add(unit);
                }
            }
            return units;
        }

        /// <summary>
        /// The homeland again (as on coming back), its castle at level 5 (the arena opens there),
        /// with the arena defence lineup the server keeps for the player: Roy at xz.
        /// </summary>
        public static void ArenaHomeland(LiveGame game, params int[] royAt)
        {
            P_ZC_LoadBuildingInfo_Ack buildings = (P_ZC_LoadBuildingInfo_Ack)GameServer.Replies.To(Request(new P_CZ_LoadBuildingInfo_Req()), 0)[0];
            buildings.vecBuildingInfo.Find(b => b.type.GetValue() == (ushort)BuildingDetailType_Enum.BuildingDType_Castle).level.SetValue(5);
            game.Server.Answers[P_CZ_LoadBuildingInfo_Req.PROTO_ID] = buildings;
            P_ZC_QueryArenaArmy_Ack lineup = new P_ZC_QueryArenaArmy_Ack();
            if (royAt.Length > 0)
            {
                UnitDefendInfo roy = new UnitDefendInfo();
                roy.unitType.SetValue((byte)UnitsType_Enum.UnitsType_Hero);
                roy.unitIndex.SetValue(RoyInstance);
                Position p = new Position();
                p.m_x = royAt[0];
                p.m_y = royAt[1];
                roy.vecPos.Add(p);
                lineup.units.Add(roy);
            }
            game.Server.Answers[P_CZ_QueryArenaArmy_Req.PROTO_ID] = lineup;
            Assert.True(game.EnterHomeland());
            game.Server.Answers.Remove(P_CZ_LoadBuildingInfo_Req.PROTO_ID);
            game.Server.Answers.Remove(P_CZ_QueryArenaArmy_Req.PROTO_ID);
            Assert.Equal(5, GameManager.UserInfoMgr.CastleLv);
        }

        private static NetMsg Request(ProtocolBase request)
        {
            NetMsg msg = new NetMsg();
            msg.ID = request.GetProtoId();
            request.WriteToMsg(msg);
            NetMsg copy = new NetMsg();
            copy.ID = msg.ID;
            copy.writeData(msg.getData(), NetMsg.HEAD_SIZE, msg.getSize() - NetMsg.HEAD_SIZE);
            return copy;
        }

        /// <summary>
        /// The player's arena standing as the server keeps it, and the opponents it matches: their
        /// character ids and ranks.
        /// </summary>
        public static void ArenaServer(LiveGame game, uint rank, byte challengesLeft, params uint[] opponents)
        {
            P_MC_QueryArenaData_Ack data = new P_MC_QueryArenaData_Ack();
            data.rankData.rank.SetValue(rank);
            data.rankData.leftChallengeCount.SetValue(challengesLeft);
            data.rankData.level.SetValue(5);
            game.Server.Answers[P_CM_QueryArenaData_Req.PROTO_ID] = data;
            P_MC_MatchArenaOpponents_Ack match = new P_MC_MatchArenaOpponents_Ack();
            for (int i = 0; i < opponents.Length; i += 2)
            {
                ArenaOpponentBirefData opponent = new ArenaOpponentBirefData();
                opponent.charID.SetValue(opponents[i]);
                opponent.charNickName.SetValue("Rival " + opponents[i]);
                opponent.rank.SetValue(opponents[i + 1]);
                opponent.level.SetValue(5);
                match.opponents.Add(opponent);
            }
            game.Server.Answers[P_CM_MatchArenaOpponents_Req.PROTO_ID] = match;
        }

        /// <summary>
        /// From the homeland: the attack button, then the arena, which asks for the player's
        /// standing and matches opponents.
        /// </summary>
        public static void OpenArena(LiveGame game)
        {
            Assert.True(game.Click("PrepareAttack"));
            game.RunFrames(2);
            game.Received.Clear();
            Assert.True(game.Click("QueryArenaData"));
            Assert.True(game.RunUntil(() => game.Request<P_CM_MatchArenaOpponents_Req>() != null
                && Object.FindObjectOfType<UI_ArenaMatch_Data>() != null && game.Button("OpenDefenceUI") != null, 60));
            game.RunFrames(2);
        }
    }
}
