using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The colonies as a player sees them: a won raid's plunder view and its colony button, the HUD's
    /// colony button, the colony screen's pages. The stand-in server answers (Boss of its fixed
    /// world colonizes the player's homeland).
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
        public void AfterAWonRaidRoyGovernsTheRivalsHomelandAndIsRecalledFromTheColonyScreen()
        {
            try
            {
                // The raid on the rival, won by Roy.
                WarPath.Plunder(mGame);

                // The plunder homeland loads the saved lineup, the raid's: the colony screen offers
                // its heroes, and the embassy lets Roy stay as governor.
                mGame.RunFrames(10);
                Assert.Equal(WarPath.Roy, Assert.Single(GameManager.UserInfoMgr.LastUseCombatArmyTemplate).unitIndex.GetValue());
                // The colony screens throw nothing (their hero previews, the colonies' progress,
                // the notice of the colony's end).
                Assert.DoesNotContain("Exception", WarPath.Errors(() =>
                {
                    mGame.Received.Clear();
                    Assert.True(mGame.Click("ClickColonyButton"));
                    mGame.RunFrames(2);
                    Assert.True(mGame.Click("ClickHeroButton", (int)WarPath.Roy));
                    Assert.True(mGame.Click("ClickColonizeButton"));
                    Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.ColonyInfos.Count == 1));
                    Assert.Equal(WarPath.RoyInstance, mGame.Request<P_CZ_Colonize_Req>().heroID.GetValue());
                    Assert.Equal(WarPath.RoyInstance, Assert.Single(GameServer.Replies.World.Colonies).heroID.GetValue());

                    Assert.True(WarPath.Fight(mGame, () => mGame.Button("ClickReturnButton").collider.enabled, 200));
                    Assert.True(mGame.Click("ClickReturnButton"));
                    Assert.True(mGame.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameHomeLand
                        && mGame.Button("ShowColonyUI") != null, 1200));

                    // The colony screen's list: the governor called home.
                    Assert.True(mGame.Click("ShowColonyUI", (int)UI_Type_Colony.PageResist));
                    mGame.RunFrames(2);
                    Assert.True(mGame.Click("OnClickPage1"));
                    mGame.RunFrames(1);
                    Assert.True(mGame.Click("OnClickRecallBtn", 0));
                    mGame.RunFrames(2);
                    Assert.True(mGame.Click("OnClickYesToRecall", 0));
                    Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.ColonyInfos[0].IsExpired));
                    Assert.Equal(WarPath.RoyInstance, mGame.Request<P_CM_RevokeColonize_Req>().ColonizeHeroID.GetValue());
                    Assert.Empty(GameServer.Replies.World.Colonies);
                }));
            }
            finally
            {
                mGame.Server.Answers.Clear();
                GameHomeland.CurrentViewerType = HomelandViewerType.Owner;
                mGame.ResetHomeland();
                mGame.Send(GameServer.Replies.ColonyData());
                mGame.RunFrames(2);
            }
        }

        [Fact]
        public void AColonizedPlayerSeesTheGovernorOfHisHomeland()
        {
            try
            {
                // Boss holds the homeland (the world's set-up): the colony data of the login says so.
                Assert.True(GameManager.UserInfoMgr.IsColonized);
                Assert.Equal("Boss", GameManager.UserInfoMgr.ColonizerInfo.Info.nickName.GetValue());
                Assert.Equal(GameServer.World.GovernorType, GameManager.UserInfoMgr.ColonizerInfo.Info.heroType.GetValue());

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
                HomelandUIMnger.ShowHomelandBaseUI();
                mGame.RunFrames(2);
            }
        }
    }
}
