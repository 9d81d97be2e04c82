using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The player's way to war, step by step as the player takes it (shared by the world map,
    /// battle and arena tests), and the server's part in it: the world map's chapter (stage 1 with
    /// instances 1, 3, 4, stage 2 with instance 2), the instance's defenders (two crusaders), the hero Roy
    /// (the stand-in's player's, with the figures below).
    /// </summary>
    public static class WarPath
    {
        public const ushort Roy = 2001;
        // Roy's own id among the player's heroes (what a lineup names him by).
        public const uint RoyInstance = 7001;
        public const ushort Crusader = 1101;
        // A crusader's figures (UnitExclusiveInfo) and Roy's (the stand-in's hero).
        public const int CrusaderHp = 100;
        public const int CrusaderDefence = 5;
        public const uint RoyAttack = 40;
        public const uint RoyHp = 400;

        /// <summary>
        /// The player's progress as the stand-in keeps it: the instances won.
        /// </summary>
        public static void Won(params uint[] won)
        {
            foreach (uint id in won)
            {
                RoleInstanceInfo info = new RoleInstanceInfo();
                info.instanceID.SetValue(id);
                info.winTimes.SetValue(1);
                info.challengeTimes.SetValue(1);
                GameServer.Replies.World.Instances[id] = info;
            }
        }

        /// <summary>
        /// From the homeland: the attack button, then the story (the world map), which loads with the
        /// player's progress.
        /// </summary>
        public static void OpenWorldMap(LiveGame game)
        {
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
        /// The instance's defenders as the stand-in keeps them: crusaders at the given positions
        /// (thousandths of a unit).
        /// </summary>
        public static void Defenders(uint instance, params int[] xz)
        {
            GameServer.Replies.World.InstanceDefenders[instance] = new List<UnitDefendInfo> { GameServer.World.Units(UnitsType_Enum.UnitsType_Crusader, Crusader, xz) };
        }

        /// <summary>
        /// The first card's attack on the entry screen; the server lets the player in with the
        /// defenders and the attack scene loads, with the lineup to choose.
        /// </summary>
        public static void Enter(LiveGame game)
        {
            game.Received.Clear();
            Assert.True(game.Click("OnClickAttackButton"));
            AwaitLineup(game);
        }

        /// <summary>
        /// From the world map: the stage's card's attack (its instance's lineup), Roy onto the
        /// airship unless the last lineup left him there, the attack, Roy on the field, the two
        /// crusaders beaten, and from the won result back to the world map.
        /// </summary>
        public static void WinInstance(LiveGame game, int stage, int card)
        {
            UI_InstanceEntry_Data entry = TapStage(game, stage);
            game.Received.Clear();
            entry.EntryUpdate.NormalCard_Attack[card].gameObject.SendMessage("OnClick");
            AwaitLineup(game);
            if (!GameManager.UserInfoMgr.LastUseCombatArmyTemplate.Exists(a => a.unitIndex.GetValue() == Roy))
            {
                TakeHero(game, Roy);
            }
            Attack(game);
            DeployRoy(game, new Vector3(5f, 0f, 6f));
            Assert.True(Fight(game, () => Object.FindObjectOfType<UI_InstanceAccount_Data>() != null, 2400));
            Fight(game, () => false, 80);
            Assert.True(Object.FindObjectOfType<UI_InstanceAccount_Update>().WinObj.activeSelf);
            Assert.True(game.Click("CloseAccountScore"));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameWorldmap && GameWorldmap.gCtl != null
                && Object.FindObjectOfType<UI_WorldMap_Data>() != null, 1200));
            game.RunFrames(5);
        }

        /// The attack scene loaded, with the lineup to choose, and its first tick run (the one that
        /// puts the defenders on the field: a tick waits for 16 ms of frames).
        /// </summary>
        public static void AwaitLineup(LiveGame game)
        {
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameAttack && GameAttack.gCtl != null
                && Object.FindObjectOfType<UI_ChooseLineup_Data>() != null && GameAttack.gCtl.GetDataUpdateTimes() > 0, 1200));
            game.RunFrames(3);
        }

        /// <summary>
        /// From the homeland: the attack button, the challenge's attack (the match), its attack, and
        /// the lineup to choose.
        /// </summary>
        public static void OpenRaidLineup(LiveGame game)
        {
            Assert.True(game.Click("PrepareAttack"));
            game.RunFrames(2);
            Assert.True(game.Click("ClickAttackButton"));
            Assert.True(game.RunUntil(() => game.Button("AttackEnemy") != null, 60));
            Assert.True(game.Click("AttackEnemy"));
            AwaitLineup(game);
        }

        /// <summary>
        /// A raid on the stand-in's rival won with Roy, then his homeland to plunder (the raids'
        /// way: the attack, the match, the lineup, the battle, the result).
        /// </summary>
        public static void Plunder(LiveGame game)
        {
            OpenRaidLineup(game);
            TakeRoyAndAttack(game);
            DeployRoy(game, new Vector3(8f, 0f, 6f));
            Assert.True(Fight(game, () => Object.FindObjectOfType<UI_Account_Data>() != null, 3800));
            Fight(game, () => false, 80);
            Assert.True(game.Click("CloseAccountScore"));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameHomeLand
                && Object.FindObjectOfType<UI_Plunder_Data>() != null, 1200));
        }

        /// <summary>
        /// On the lineup: Roy onto the airship, then attack; the army is not full, so the player
        /// confirms. The battle starts and the server gives the record's serial number and Roy's
        /// survive reward.
        /// </summary>
        public static void TakeRoyAndAttack(LiveGame game)
        {
            TakeHero(game, Roy);
            Attack(game);
        }

        /// <summary>
        /// On the lineup: the hero's card (by his unit) onto the airship.
        /// </summary>
        public static void TakeHero(LiveGame game, ushort hero)
        {
            UIButtonMessage_Plus card = System.Array.Find(Object.FindObjectsOfType<UIButtonMessage_Plus>(), b => b.functionName == "SelectHeroFromHome"
                && b.gameObject.activeInHierarchy && ((LinkedListNode<ArmyInfo>)b.Par.Obj).Value.unitIndex.GetValue() == hero);
            Assert.NotNull(card);
            card.gameObject.SendMessage("OnClick");
            game.RunFrames(2);
        }

        /// <summary>
        /// On the lineup: the soldier list, and the soldiers from home onto the airship.
        /// </summary>
        public static void TakeSoldiers(LiveGame game)
        {
            Assert.True(game.Click("SelectButtonSoldier"));
            game.RunFrames(2);
            Assert.True(game.Click("SelectSoldierFromHome"));
            game.RunFrames(2);
        }

        /// <summary>
        /// On the lineup: attack, and the confirmation that the army is not full; the battle starts.
        /// </summary>
        public static void Attack(LiveGame game)
        {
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
        /// The unit picked on the combat bar and put on the field with a tap in the deploy zone;
        /// whether it stands there within maxFrames of the fight.
        /// </summary>
        public static bool Deploy(LiveGame game, ushort unit, Vector3 at, int maxFrames)
        {
            Assert.True(game.Click("SelectUnitFromGUI", unit));
            game.RunFrames(1);
            Tap(game, at);
            return Fight(game, () => Units(SideTypeEnum.SideType_Attack).Exists(u => u.unitAttribute.UnitID == unit), maxFrames);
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
        /// The homeland again (as on coming back), with the arena defence lineup the stand-in keeps
        /// for the player: Roy at xz, or none.
        /// </summary>
        public static void ArenaHomeland(LiveGame game, params int[] royAt)
        {
            GameServer.Replies.World.ArenaDefence.Clear();
            if (royAt.Length > 0)
            {
                GameServer.Replies.World.ArenaDefence.Add(GameServer.World.Units(UnitsType_Enum.UnitsType_Hero, RoyInstance, royAt));
            }
            Assert.True(game.EnterHomeland());
            Assert.Equal(5, GameManager.UserInfoMgr.CastleLv);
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

        /// <summary>
        /// What the game logged to its error stream while play ran (an exception a screen threw
        /// and the engine caught).
        /// </summary>
        public static string Errors(System.Action play)
        {
            System.IO.TextWriter log = System.Console.Error;
            System.IO.StringWriter errors = new System.IO.StringWriter();
            System.Console.SetError(errors);
            try
            {
                play();
            }
            finally
            {
                System.Console.SetError(log);
            }
            return errors.ToString();
        }
    }
}
