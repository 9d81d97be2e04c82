using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The colonies as a player sees them: the HUD's colony button, the colony screen's pages. The
    /// stand-in server answers (Boss of its fixed world colonizes the player's homeland).
    /// </summary>
    [Collection(LiveGame.Name)]
    public class ColonyTests
    {
        private readonly LiveGame mGame;

        public ColonyTests(LiveGame game)
        {
            mGame = game;
        }

        [Fact]
        public void AColonizedPlayerSeesTheGovernorOfHisHomeland()
        {
            try
            {
                // Boss takes the homeland: the server's notice, then the colony data.
                P_MC_Colonized_Ntf colonized = new P_MC_Colonized_Ntf();
                ColonizedInfo by = GameServer.Replies.World.ColonizeByBoss();
                colonized.charID.SetValue(by.charID.GetValue());
                colonized.heroID.SetValue(by.heroID.GetValue());
                colonized.startTime.SetValue(by.startTime.GetValue());
                mGame.Send(colonized);
                Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.IsColonized));
                mGame.Send(GameServer.Replies.ColonyData());
                Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.ColonizerInfo.Info.heroType.GetValue() == GameServer.World.GovernorType));

                HomelandUIMnger.ShowHomelandBaseUI();
                mGame.RunFrames(1);
                Assert.True(mGame.Click("ShowColonyUI", (int)UI_Type_Colony.PageResist));
                mGame.RunFrames(2);
                UI_Build_Colony_Data colony = HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Build_Colony) as UI_Build_Colony_Data;
                Assert.True(colony != null && colony.gameObject.activeSelf);
                Assert.True(mGame.RunUntil(() => colony.Update.L_Hero_Strength.text == "1500"));
                Assert.NotNull(mGame.Request<P_CZ_WatchColonizedHero_Req>());
                Assert.Equal("5", colony.Update.L_Hero_Level.text);
                Assert.Equal(GameServer.World.GovernorID, GameManager.UserInfoMgr.ColonizerInfo.Governor.heroInstanceId.GetValue());
            }
            finally
            {
                // The homeland is free again: the server's colony data.
                GameServer.Replies.World.ColonizedBy = null;
                mGame.Send(GameServer.Replies.ColonyData());
                HomelandUIMnger.ShowHomelandBaseUI();
                mGame.RunFrames(2);
            }
        }
    }
}
