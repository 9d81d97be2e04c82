using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLogsInThroughTheStandInsAndReachesTheHomelandWithTheServersPlayer()
        {
            string address;
            Process server = Start.Program.LaunchServer(out address);
            try
            {
                Environment.SetEnvironmentVariable("GAME_CONF_SERVER", address);
                Start.Program.Run(0);
                // The homeland is reached, and its first update has placed the server's castle.
                for (int frame = 0; frame < 3000 && (GameManager.GameState != GameStateEnum.GameState_GameHomeLand
                    || GameManager.UserInfoMgr.CastleLv != GameServer.Replies.CastleLevel); frame++)
                {
                    EngineHost.RunFrame();
                    Thread.Sleep(5);
                }
            }
            finally
            {
                server.Kill();
            }

            Assert.Equal(GameStateEnum.GameState_GameHomeLand, GameManager.GameState);
            Assert.Equal(GameServer.Replies.CastleLevel, GameManager.UserInfoMgr.CastleLv);
            Assert.Equal(GameServer.Replies.CharID, GameManager.UserInfoMgr.MyCharID);
            Assert.Equal(GameServer.Replies.Diamond, GameManager.UserInfoMgr.MyResources.Diamond);
            Assert.Equal(GameServer.Replies.Gold, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.Equal(GameServer.Replies.Crystal, GameManager.UserInfoMgr.MyResources.Res2);
        }
    }
}
