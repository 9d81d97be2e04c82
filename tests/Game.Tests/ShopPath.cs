using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The shops' way in: a building's screen opened from the homeland's building list.
    /// </summary>
    public static class ShopPath
    {
        public static T OpenBuilding<T>(LiveGame game, BuildingDetailType_Enum building, UI_Manager.UI_ObjectType screen) where T : UI_Base_Data
        {
            Player.Click(game, Player.Homeland.Button_Open_BuildingList);
            foreach (UI_HomeLand_BuildingList_Sub entry in Player.Homeland.BuildingSubList)
            {
                if (entry.gameObject.activeSelf && entry.Button.Par.Obj is int type && type == (int)building)
                {
                    Player.Click(game, entry.Button);
                }
            }
            return Player.Screen<T>(screen);
        }

        /// <summary>
        /// A raid on the stand-in's rival won with Roy, then his homeland to plunder (the raids'
        /// way: the attack, the match, the lineup, the battle, the result).
        /// </summary>
        public static void Plunder(LiveGame game)
        {
            WarPath.GiveRoy(game);
            Assert.True(game.Click("PrepareAttack"));
            game.RunFrames(2);
            Assert.True(game.Click("ClickAttackButton"));
            Assert.True(game.RunUntil(() => game.Button("AttackEnemy") != null, 60));
            Assert.True(game.Click("AttackEnemy"));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameAttack && GameAttack.gCtl != null
                && Object.FindObjectOfType<UI_ChooseLineup_Data>() != null, 1200));
            game.RunFrames(3);
            Assert.True(game.Click("SelectHeroFromHome"));
            game.RunFrames(2);
            Assert.True(game.Click("SelectButtonAttack"));
            game.RunFrames(2);
            Assert.True(game.Click("OnClickYesBtn"));
            Assert.True(game.RunUntil(() => GameAttack.gCtl.GetBeInBattle(), 60));
            game.RunFrames(3);
            WarPath.DeployRoy(game, new Vector3(8f, 0f, 6f));
            Assert.True(WarPath.Fight(game, () => Object.FindObjectOfType<UI_Account_Data>() != null, 3800));
            WarPath.Fight(game, () => false, 80);
            Assert.True(game.Click("CloseAccountScore"));
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameHomeLand
                && Object.FindObjectOfType<UI_Plunder_Data>() != null, 1200));
        }
    }
}
