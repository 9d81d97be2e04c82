/*
 * Opens the ranking screen from the homeland's score button and checks the rank request it sends
 * and the rows it fills from the server's arena ranks. The second test shows that a later rank
 * notice by itself rebuilds the list and brings the closed screen back. Dispose returns to the
 * homeland with the starting resources.
 */
using System;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The ranking screen over the stand-in's arena ranks: Aldric (3200), Brenna (2500) and Corwin
    /// (1800).
    /// </summary>
    [Collection(LiveGame.Name)]
    public class RankingTests : IDisposable
    {
        private readonly LiveGame mGame;

        public RankingTests(LiveGame game)
        {
            mGame = game;
        }

        public void Dispose()
        {
            Player.Leave(mGame);
        }

        [Fact]
        public void TheScoreButtonShowsTheArenasRanks()
        {
            Player.Click(mGame, Player.Homeland.Score_button);

            P_CM_LoadRankInfo_Ntf asked = mGame.Request<P_CM_LoadRankInfo_Ntf>();
            Assert.Equal(1, asked.rankBegin.GetValue());
            Assert.Equal(101, asked.rankEnd.GetValue());
            UI_Ranking_Data screen = Player.Screen<UI_Ranking_Data>(UI_Manager.UI_ObjectType.ResObject_Ranking);
            Assert.True(screen.gameObject.activeSelf);
            Assert.Equal(3, screen.Grid_Rank.transform.childCount);
            UI_Ranking_List_Sub first = screen.Grid_Rank.transform.GetChild(0).GetComponent<UI_Ranking_List_Sub>();
            Assert.Equal("1", first.Label_Rank.text);
            Assert.Equal("Aldric", first.Label_Name.text);
            Assert.Equal("3200", first.Label_Power.text);
        }

        [Fact]
        public void TheScreenShowsOnlyTheRanksOfTheLastNotice()
        {
            Player.Click(mGame, Player.Homeland.Score_button);
            Player.Click(mGame, Player.Screen<UI_Ranking_Data>(UI_Manager.UI_ObjectType.ResObject_Ranking).Button_Close);
            P_MC_ArenaRankInfo_Ntf one = new P_MC_ArenaRankInfo_Ntf();
            // Only the entry at index 1 is sent, so the first row must show that entry's name.
            one.vecArenaRankInfo.Add(GameServer.Replies.World.ArenaRanks[1]);
            mGame.Send(one);
            mGame.RunFrames(3);

            UI_Ranking_Data screen = Player.Screen<UI_Ranking_Data>(UI_Manager.UI_ObjectType.ResObject_Ranking);
            Assert.True(screen.gameObject.activeSelf);
            Assert.Equal("Brenna", screen.Grid_Rank.transform.GetChild(0).GetComponent<UI_Ranking_List_Sub>().Label_Name.text);
            // The rows from the earlier three-entry list stay as children, so child 1 exists; it
            // is hidden because the notice held a single rank.
            Assert.False(screen.Grid_Rank.transform.GetChild(1).gameObject.activeSelf);
        }
    }
}
