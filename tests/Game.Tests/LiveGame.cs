using System;
using System.Collections.Generic;
using System.Threading;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The live game's tests: [Collection(LiveGame.Name)] and a LiveGame constructor parameter.
    /// </summary>
    [CollectionDefinition(LiveGame.Name)]
    public class LiveGameCollection : ICollectionFixture<LiveGame>
    {
    }

    /// <summary>
    /// The game as a player runs it, booted once per test run: Start.Program against a TestServer
    /// until the homeland has placed the server's castle. Each frame pumps the server once, so a
    /// test sees what the client sent after the frame that sent it, and what it sends arrives in
    /// the next frames. A test leaves the game in the homeland.
    /// </summary>
    public class LiveGame : IDisposable
    {
        public const string Name = "LiveGame";

        public readonly TestServer Server = new TestServer();

        public LiveGame()
        {
            Environment.SetEnvironmentVariable("GAME_CONF_SERVER", Server.ConfigAddress);
            Start.Program.Run(0);
            if (!RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameHomeLand
                && GameManager.UserInfoMgr.CastleLv == GameServer.Replies.CastleLevel, 3000))
            {
                throw new InvalidOperationException("the game did not reach the homeland; state " + GameManager.GameState);
            }
        }

        /// <summary>
        /// Every message the client has sent, in order (a test may clear it).
        /// </summary>
        public List<NetMsg> Received
        {
            get { return Server.Received; }
        }

        public void RunFrames(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                EngineHost.RunFrame();
                Server.Pump();
                Thread.Sleep(2);
            }
        }

        /// <summary>
        /// Runs frames until condition holds, at most maxFrames; whether it holds.
        /// </summary>
        public bool RunUntil(Func<bool> condition, int maxFrames = 600)
        {
            for (int i = 0; i < maxFrames && !condition(); i++)
            {
                RunFrames(1);
            }
            return condition();
        }

        /// <summary>
        /// The active button that calls functionName (with the parameter par, an int or an object,
        /// when given), or null.
        /// </summary>
        public UIButtonMessage_Plus Button(string functionName, object par = null)
        {
            foreach (UIButtonMessage_Plus button in UnityEngine.Object.FindObjectsOfType<UIButtonMessage_Plus>())
            {
                object value = button.ParType == UI_Type_Variable.Obj ? button.Par.Obj : button.Par.Int;
                if (button.functionName == functionName && button.gameObject.activeInHierarchy && (par == null || par.Equals(value)))
                {
                    return button;
                }
            }
            return null;
        }

        /// <summary>
        /// Clicks that button, as the player's tap does; whether there was one.
        /// </summary>
        public bool Click(string functionName, object par = null)
        {
            UIButtonMessage_Plus button = Button(functionName, par);
            if (button == null)
            {
                return false;
            }
            button.gameObject.SendMessage("OnClick");
            return true;
        }

        /// <summary>
        /// Goes into the homeland again, as on coming back from a battle: the loading screen asks the
        /// server for the buildings again, and gets these (the stand-in's when none are given).
        /// </summary>
        public bool EnterHomeland(P_ZC_LoadBuildingInfo_Ack buildings = null)
        {
            if (buildings != null)
            {
                Server.Answers[P_CZ_LoadBuildingInfo_Req.PROTO_ID] = buildings;
            }
            GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand);
            bool entered = RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameLoading)
                && RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameHomeLand && GameHomeland.gCtl != null
                    && GameHomeland.gCtl.GetFirstBuildingByType(BuildingDetailType_Enum.BuildingDType_Castle) != null);
            Server.Answers.Remove(P_CZ_LoadBuildingInfo_Req.PROTO_ID);
            return entered;
        }

        /// <summary>
        /// A building as the server lists it, its last action now.
        /// </summary>
        public static BuildingInfo Building(uint id, BuildingDetailType_Enum type, byte level, ushort slot)
        {
            BuildingInfo info = new BuildingInfo();
            info.id.SetValue(id);
            info.type.SetValue((ushort)type);
            info.level.SetValue(level);
            info.slotIndex.SetValue(slot);
            info.lastActionTime.SetValue(GameManager.TimeMgr.GetNowTimeBaseOnServer());
            return info;
        }

        /// <summary>
        /// The server sets the player's gold, crystal and diamonds (the GM tool's answer); they
        /// arrive in the next frame.
        /// </summary>
        public void SetResources(uint gold, uint crystal, uint diamond)
        {
            uint[] amounts = { diamond, gold, crystal };
            for (byte type = 0; type < 3; type++)
            {
                P_ZC_GMAddRes_Ack ack = new P_ZC_GMAddRes_Ack();
                ack.resType.SetValue(type);
                ack.resNum.SetValue(amounts[type]);
                Send(ack);
            }
            RunFrames(3);
        }

        /// <summary>
        /// The error message the screen shows, or null.
        /// </summary>
        public string ErrorMessage()
        {
            UI_ScreenMessage_Update message = UnityEngine.Object.FindObjectOfType<UI_ScreenMessage_Update>();
            return message != null && message.Label_Error.gameObject.activeInHierarchy ? message.Label_Error.text : null;
        }

        /// <summary>
        /// Closes the open screens and goes back into the stand-in's homeland, as a new player's, with
        /// its resources, its PvE stamina (the entered instances spent it) and none of the day's
        /// purchases made.
        /// </summary>
        public void ResetHomeland()
        {
            for (int i = 0; i < 10 && Click("CloseSelf"); i++)
            {
                RunFrames(2);
            }
            GameServer.Replies.Reset();
            EnterHomeland();
            SetResources(GameServer.Replies.Gold, GameServer.Replies.Crystal, GameServer.Replies.Diamond);
            P_ZC_charStamina_Ntf stamina = new P_ZC_charStamina_Ntf();
            stamina.charStamina.SetValue(GameServer.Replies.PveStamina);
            stamina.recoverCalcStartTime.SetValue(GameManager.TimeMgr.GetNowTime());
            Send(stamina);
            RunFrames(3);
            DailyController.GetInstance().SetStaminaBuyCount(0);
            DailyController.GetInstance().SetArenaChallegeBuyCount(0);
        }

        /// <summary>
        /// The last request of T's id the client sent, read through the client's class; null if none.
        /// </summary>
        public T Request<T>() where T : ProtocolBase, new()
        {
            return Server.Last<T>();
        }

        /// <summary>
        /// Sends an answer or a pushed message to the client; it arrives in the next frames.
        /// </summary>
        public void Send(ProtocolBase message)
        {
            Server.Send(message);
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }
}
