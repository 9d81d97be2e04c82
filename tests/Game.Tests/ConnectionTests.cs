using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The gate session kept alive: the server's ping answered, a lost connection taken back into
    /// its session with the handle the server gave at the login, and the net-break prompt's OK.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class ConnectionTests
    {
        private readonly LiveGame mGame;

        public ConnectionTests(LiveGame game)
        {
            mGame = game;
        }

        [Fact]
        public void ThePingIsAnsweredAndALostConnectionResumesItsSession()
        {
            mGame.Received.Clear();
            mGame.Send(new P_CG_Ping_Req());
            mGame.RunFrames(3);
            Assert.NotNull(mGame.Request<P_GC_Ping_Ack>());

            mGame.Server.CloseLatestSession();
            Assert.True(mGame.RunUntil(() => mGame.Request<P_CG_Reconnect_Req>() != null, 1200));
            Assert.Equal(GameServer.Replies.SessionHandle, mGame.Request<P_CG_Reconnect_Req>().handle.GetValue());
            Assert.True(mGame.RunUntil(() => GameManager.NetMgr.isConnect(), 300));
            Assert.Equal(GameStateEnum.GameState_GameHomeLand, GameManager.GameState);

            // The session goes on: the server's next message arrives.
            mGame.Received.Clear();
            mGame.Send(new P_CG_Ping_Req());
            mGame.RunFrames(3);
            Assert.NotNull(mGame.Request<P_GC_Ping_Ack>());
        }

        [Fact]
        public void TheNetUnusualPromptsOkClosesItAndWaitsForTheConnectionAgain()
        {
            GameManager.netCntCheck.NetBreakBegin();
            GameManager._GMgr.TryShowSkillMessage(MsgDlgType_Enum.MsgDlgType_NetUnusual, GameStateEnum.GameState_None);
            mGame.RunFrames(2);
            UI_ConfirmWnd_Data prompt = Player.Screen<UI_ConfirmWnd_Data>(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
            Assert.True(prompt.gameObject.activeSelf);

            Player.Click(mGame, prompt.WndUpdate.OKWndOkBtn);
            Assert.False(prompt.gameObject.activeSelf);
            Assert.NotNull(GameManager.netCntCheck.NetBreakRegulator);
            GameManager._GMgr.ClsMsgConnectDlg();
            GameManager.netCntCheck.NetCheckReset();
        }
    }
}
