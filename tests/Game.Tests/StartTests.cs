/*
 * Checks that the shared live game, already logged in through the game server, sits in the
 * homeland with the player the server's replies describe: castle level, character ID and the three
 * resources. The constructor takes the fixture but keeps nothing from it.
 */
using Xunit;

namespace Game.Tests
{
    [Collection(LiveGame.Name)]
    public class StartTests
    {
        public StartTests(LiveGame game)
        {
        }

        [Fact]
        public void StartLogsInThroughTheServerAndReachesTheHomelandWithTheServersPlayer()
        {
            // LiveGame has run Start.Program to the homeland, whose first update placed the server's castle.
            Assert.Equal(GameStateEnum.GameState_GameHomeLand, GameManager.GameState);
            // Each value is compared with the reply the server sent, with gold in Res1 and crystal
            // in Res2.
            Assert.Equal(GameServer.Replies.CastleLevel, GameManager.UserInfoMgr.CastleLv);
            Assert.Equal(GameServer.Replies.CharID, GameManager.UserInfoMgr.MyCharID);
            Assert.Equal(GameServer.Replies.Diamond, GameManager.UserInfoMgr.MyResources.Diamond);
            Assert.Equal(GameServer.Replies.Gold, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.Equal(GameServer.Replies.Crystal, GameManager.UserInfoMgr.MyResources.Res2);
        }
    }
}
