using System;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// A new player's way in (the stand-in's GAME_NEW_PLAYER setting): no guide progress, so the
    /// first guide stage runs the first chapter's tutorial battle on map 103 (Roy placed, his skill
    /// cast twice), and back in the homeland the next stage points the player at the attack button.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class TutorialTests : IDisposable
    {
        private readonly LiveGame game;

        public TutorialTests(LiveGame game)
        {
            this.game = game;
        }

        public void Dispose()
        {
            // The player as before: the guide done, as the stand-in says on the way in.
            game.Server.Answers.Clear();
            GameServer.Replies.Reset();
            UITouchTipsManager.getInstance().Clear_All_Tips();
            FenreBex.QuestGuider.getInstance().ClearActionQueue();
            Guide_Controller.RequestGuideData();
            game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameHomeLand && GameHomeland.gCtl != null, 1200);
            game.EnterHomeland();
        }

        /// <summary>
        /// The next main guide stage the client last saved.
        /// </summary>
        private int SavedStage()
        {
            return BitConverter.ToInt32(game.Request<P_CZ_SaveGuideData_Req>().data.GetValue().ToArray(), 0);
        }

        [Fact]
        public void ANewPlayerFightsTheTutorialBattleAndIsThenGuidedToTheAttackButton()
        {
            // A new session's client (its guide state reset, as on logging in, no defenders of an
            // earlier battle and no heroes: the homeland's loading lists them, so Roy is lent) and
            // a new player, once the homeland's own answers are in (its defence's answer clears
            // the defenders' list).
            game.RunFrames(10);
            GameServer.Replies.World.NewPlayer = true;
            Guide_Controller.ResetGuideData();
            GameManager.UserInfoMgr.updateHeroInfo(new System.Collections.Generic.List<Hero>());
            GameManager.UserInfoMgr.ServerDefenceArmyInfoMainLand = new System.Collections.Generic.List<UnitDefendInfo>();
            game.Received.Clear();
            Guide_Controller.RequestGuideData();

            // Stage 1 is saved as passed and the tutorial battle opens on map 103, Roy lent for it,
            // the talk figure telling the player what to do.
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameAttack && GameAttack.gCtl != null
                && UnityEngine.Object.FindObjectOfType<UI_Talk3D_Data>() != null && GameAttack.gCtl.GetDataUpdateTimes() > 0, 1200));
            Assert.Equal(BattleType.Tutorial, GameAttack.battleType);
            Assert.NotNull(GameObject.Find("Battlefield(Clone)"));
            HeroAllInfo roy;
            Assert.True(GameManager.UserInfoMgr.getHeroAllInfoByUnitIndex(WarPath.Roy, out roy));
            Assert.Equal("[5D370C]The enemy is at the gates! Put Roy on the field.[-]", UnityEngine.Object.FindObjectOfType<UI_Talk3D_Data>().Text.text);
            Assert.Equal(1, SavedStage());

            // The tutorial's defenders (InstanceDefInfo's row 512, sent by the stand-in with the
            // guide data) stand on the field.
            Assert.Equal(4, WarPath.Units(SideTypeEnum.SideType_Defence).Count);

            // The talk ends on a tap; the hand points at Roy's icon, and Roy is picked and placed.
            Assert.True(game.Click("EndDialogue", 1));
            Assert.True(game.RunUntil(() => GameObject.Find("Tip_Hand") != null, 600));
            // Dropped beyond the deploy zone (the enemy's side) he is refused with its warning.
            WarPath.DeployRoy(game, new Vector3(40f, 0f, 6f));
            Assert.Equal("Place your troops inside the deploy zone.", game.ErrorMessage());
            Assert.Null(GameAttack.gCtl.GetHeroOnField(WarPath.Roy));
            WarPath.DeployRoy(game, new Vector3(6f, 0f, 6f));
            Assert.NotNull(GameAttack.gCtl.GetHeroOnField(WarPath.Roy));

            // Each time his skill is ready the talk says so, and a tap on his icon casts it; after
            // the second cast the enemy falls, the homeland opens, stage 2 is saved and the hand
            // points at the attack button.
            for (int talk = 2; talk <= 3; talk++)
            {
                Assert.True(WarPath.Fight(game, () => game.Button("EndDialogue", talk) != null, 400));
                Assert.True(game.Click("EndDialogue", talk));
                Assert.True(game.RunUntil(() => GameObject.Find("Tip_Hand") != null, 600));
                Assert.True(game.Click("SelectUnitFromGUI"));
            }
            Assert.True(WarPath.Fight(game, () => GameManager.GameState == GameStateEnum.GameState_GameHomeLand && GameHomeland.gCtl != null
                && GameObject.Find("Tip_Hand") != null, 1200));
            Assert.Empty(WarPath.Units(SideTypeEnum.SideType_Defence));
            Assert.Equal(2, SavedStage());
            Assert.False(Guide_Controller.IsMainGuideDone);
            Assert.Equal(2, BitConverter.ToInt32(GameServer.Replies.World.GuideData.ToArray(), 0));
        }
    }
}
