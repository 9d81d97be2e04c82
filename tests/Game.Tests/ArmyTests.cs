/*
 * Exercises the army's buildings and screens through the running game. Each test reaches a screen
 * by the building list (OpenBuilding), a tap on the building (TapBuilding) or the world map,
 * clicks button functions by name and then checks the request the client sent, the client's user
 * info and, where the server keeps it, GameServer.Replies. A few frames after each click let the
 * screen change; RunUntil waits where a value arrives only with a reply. Dispose drops canned
 * answers and resets the homeland after every test.
 */
using System;
using System.Linq;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The army's jobs from the stand-in server's homeland: its house (slot 9) trains soldiers from
    /// the barracks' stock; a tap on the warehouse or the attack technology opens it; the lineup's
    /// Back from an instance saves the lineup, which the server keeps.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class ArmyTests : IDisposable
    {
        private readonly LiveGame game;

        public ArmyTests(LiveGame game)
        {
            this.game = game;
        }

        public void Dispose()
        {
            game.Server.Answers.Clear();
            game.ResetHomeland();
        }

        [Fact]
        public void LineupBack_SavesTheLineupAndGoesBackToTheWorldMap()
        {
            WarPath.Defenders(1, 25500, 6500);
            WarPath.OpenWorldMap(game);
            Assert.NotNull(WarPath.TapStage(game, 1));
            WarPath.Enter(game);
            Assert.True(game.Click("SelectHeroFromHome"));
            // Two frames let the lineup screen open before its Back is clicked.
            game.RunFrames(2);

            Assert.True(game.Click("GoBack", 0));
            // Waits up to 1200 frames for the world map state and its controller.
            Assert.True(game.RunUntil(() => GameManager.GameState == GameStateEnum.GameState_GameWorldmap && GameWorldmap.gCtl != null, 1200));
            P_CZ_SaveCombatArmyTemplate_Req saved = game.Request<P_CZ_SaveCombatArmyTemplate_Req>();
            // The saved lineup holds exactly one army entry; its unit index is the hero checked
            // below.
            ushort hero = Assert.Single(saved.vecArmyInfo).unitIndex.GetValue();
            // The save is followed by a request to use the template.
            Assert.NotNull(game.Request<P_CZ_UseCombatArmyTemplate_Req>());
            // Server and client both keep that one hero as the lineup.
            Assert.Equal(hero, Assert.Single(GameServer.Replies.World.CombatTemplate).unitIndex.GetValue());
            Assert.Equal(hero, Assert.Single(GameManager.UserInfoMgr.LastUseCombatArmyTemplate).unitIndex.GetValue());
        }

        /// <summary>
        /// The homeland's building list, and in it the building of that type.
        /// </summary>
        private void OpenBuilding(BuildingDetailType_Enum type)
        {
            // Opens the list, gives it two frames, then clicks the building's row by its type as
            // an int; three frames let its screen open.
            Assert.True(game.Click("OpenBuildingList"));
            game.RunFrames(2);
            Assert.True(game.Click("ClickBuilding", (int)type));
            game.RunFrames(3);
        }

        /// <summary>
        /// A tap on the homeland's building of that type (idle: its screen opens).
        /// </summary>
        private void TapBuilding(BuildingDetailType_Enum type)
        {
            // Taps the first building of that type the homeland controller finds.
            Player.Tap(game, GameHomeland.gCtl.GetFirstBuildingByType(type));
            game.RunFrames(2);
        }

        [Fact]
        public void House_TrainsASoldierFromTheBarracksStock()
        {
            game.SetResources(5000, 3000, 500);
            OpenBuilding(BuildingDetailType_Enum.BuildingDType_House);
            UI_Build_Barracks_Data house = (UI_Build_Barracks_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Build_House);
            Assert.True(house.gameObject.activeSelf);
            // Cleared so that the recruit's request is the one found.
            game.Received.Clear();

            Assert.True(game.Click("RecruitSoldier", (int)GameServer.World.Soldier));
            game.RunFrames(3);
            Assert.Equal(GameServer.World.Soldier, game.Request<P_CZ_EmployUnit_Req>().unitIndex.GetValue());
            // The recruit takes 50 gold from the 5000 set above.
            Assert.Equal(4950u, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.Equal(2, GameManager.UserInfoMgr.GetAtkUnitPool(GameServer.World.Soldier).UnitNum);
        }

        [Fact]
        public void Warehouse_ListsTheBagSellsAnItemAndUsesAnExpItemOnAHero()
        {
            TapBuilding(BuildingDetailType_Enum.BuildingDType_Warehouse);
            UI_Build_Store_Data store = (UI_Build_Store_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Build_Store);
            Assert.True(store.gameObject.activeSelf);

            // The iron sold for its price (10 gold each): the server takes it out of the bag and
            // the list shows what is left.
            Player.BagEntry(5001).gameObject.SendMessage("OnClick");
            game.RunFrames(2);
            Assert.Equal("Iron", store.Update.Item_Name.text);
            Assert.True(game.Click("ShowSellItemWnd"));
            game.RunFrames(2);
            Assert.True(game.Click("SellItem"));
            game.RunFrames(2);
            P_CZ_SellItem_Req sell = game.Request<P_CZ_SellItem_Req>();
            // The iron lies at bag position 1.
            Assert.Equal(1, sell.pos.GetValue());
            // The sold count comes from the request: with 10 iron before, the bag keeps 10 minus
            // that count.
            Assert.True(game.RunUntil(() => GameManager.UserInfoMgr.getUserItemCount(5001) == 10u - sell.count.GetValue()));
            // The server's bag, summed over every stack of 5001, holds the same.
            Assert.Equal(10 - sell.count.GetValue(), GameServer.Replies.World.Bag().Values.Where(i => i.typeID.GetValue() == 5001).Sum(i => i.count.GetValue()));
            Assert.Equal(GameServer.Replies.Gold + 10u * sell.count.GetValue(), GameManager.UserInfoMgr.MyResources.Res1);

            // An EXP item used on hero 2041 from the hero screen it opens: its 100 experience
            // make the hero Lv.2 (ExpInfoC: Lv.1 needs 100).
            Player.BagEntry(8001).gameObject.SendMessage("OnClick");
            game.RunFrames(2);
            // Using the EXP item switches to the hero screen.
            Assert.True(game.Click("UseExpItem"));
            game.RunFrames(3);
            UI_Hero_Data tavern = (UI_Hero_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Hero);
            Assert.True(tavern.gameObject.activeSelf);
            // The hero's index in the gallery gives the name of its list entry, Hero_ plus that
            // index.
            int row = HeroControl.GetInstance().GetHeroGallery().FindIndex(unit => unit.isOneOfGrp(GameServer.World.HeroIndex));
            UI_HeroList_Sub entry = tavern.Update_HeroList.HeroListGrid.transform.Find("Hero_" + row).GetComponent<UI_HeroList_Sub>();
            // Pressed for one frame, the plus button sets the amount to use; the release and the
            // click then send the use, which spends one item below.
            entry.Button_UseExpItem_Plus.gameObject.SendMessage("OnPress", true);
            game.RunFrames(1);
            entry.Button_UseExpItem_Plus.gameObject.SendMessage("OnPress", false);
            entry.Button_UseExpItem.gameObject.SendMessage("OnClick");
            P_CZ_UseExpItem_Req use = game.Request<P_CZ_UseExpItem_Req>();
            Assert.Equal(8001u, use.itemID.GetValue());
            // The item goes to the hero's instance id, not its unit index.
            Assert.Equal(GameServer.World.HeroInstance, use.heroID.GetValue());
            // One item is spent, and the hero's experience reaches 100.
            Assert.True(game.RunUntil(() => GameManager.UserInfoMgr.getUserItemCount(8001) == GameServer.World.ExpItems - 1u));
            Assert.True(game.RunUntil(() => GameManager.UserInfoMgr.GetHeroInfoByInstanceID(GameServer.World.HeroInstance).experience.GetValue() == 100));
            Assert.Equal(2, GameManager.UserInfoMgr.GetHeroInfoByInstanceID(GameServer.World.HeroInstance).unitLevel.GetValue());
            // The list entry's label follows the level change.
            Assert.True(game.RunUntil(() => entry.LvLabel.text == "Lv.2"));
        }

        [Fact]
        public void AttackTechnology_ResearchesTheSoldierAndItsSkillForTheirItems()
        {
            TapBuilding(BuildingDetailType_Enum.BuildingDType_AttackTechnology);
            UI_Build_Train_Data train = (UI_Build_Train_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Build_Train);
            Assert.True(train.gameObject.activeSelf);
            Assert.Equal("Shield wall", train.Label_SkillName.text);

            // The soldier's research: 3 of its 5 fragments, and the second level.
            Assert.True(game.Click("ShowUnitUpgradeConfirm"));
            game.RunFrames(2);
            Assert.True(game.Click("Upgrade_Science"));
            game.RunFrames(2);
            P_CZ_UpgradeUnitTechnology_Req tech = game.Request<P_CZ_UpgradeUnitTechnology_Req>();
            Assert.Equal(GameServer.World.Soldier, tech.unitIndex.GetValue());
            // The request carries the level the soldier is at, 1; the reply takes it to 2.
            Assert.Equal(1, tech.unitlevel.GetValue());
            Assert.True(game.RunUntil(() => GameManager.UserInfoMgr.GetMyUnitLevel(GameServer.World.Soldier) == 2));
            // 5 fragments - 3 = 2 left.
            Assert.True(game.RunUntil(() => GameManager.UserInfoMgr.getUserItemCount(6101) == 2u));

            // Its skill: 2 of the 5 skill stones.
            Assert.True(game.Click("ShowSkillUpgradeConfirm"));
            game.RunFrames(2);
            Assert.True(game.Click("Upgrade_Skill"));
            game.RunFrames(2);
            // Level 1 again, the skill's present level.
            Assert.Equal(1, game.Request<P_CZ_UpgradeUnitSkill_Req>().skillLevel.GetValue());
            Assert.True(game.RunUntil(() => GameManager.UserInfoMgr.GetUnitSkillLevel(GameServer.World.Soldier) == 2));
            // 5 stones - 2 = 3 left.
            Assert.True(game.RunUntil(() => GameManager.UserInfoMgr.getUserItemCount(6102) == 3u));

            // The server keeps both: the homeland entered again has them.
            Assert.True(game.Click("CloseSelf"));
            // Entering again loads the levels from the server, so a match shows that they were
            // kept.
            Assert.True(game.EnterHomeland());
            Assert.True(game.RunUntil(() => GameManager.UserInfoMgr.GetMyUnitLevel(GameServer.World.Soldier) == 2
                && GameManager.UserInfoMgr.GetUnitSkillLevel(GameServer.World.Soldier) == 2));
        }

        [Fact]
        public void UnitCard_ShowsTheSoldiersNameRaceSkillAndFigures()
        {
            OpenBuilding(BuildingDetailType_Enum.BuildingDType_AttackTechnology);
            // Opens the card for the soldier, by its index.
            Assert.True(game.Click("ShowUnitInfoUI", (int)GameServer.World.Soldier));
            game.RunFrames(3);
            UI_Unitinfo_Data card = (UI_Unitinfo_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_UnitInfo);
            Assert.True(card.gameObject.activeSelf);
            // Name, hit points and race are checked only by their start, content and end, leaving
            // room for what the labels add around them.
            Assert.StartsWith("Soldier", card.Update.unitname.text);
            Assert.Contains("100", card.Update.unithp.text);
            Assert.EndsWith("Infantry", card.Update.unitrace.text);
            Assert.Equal("Shield wall", card.Update.unitskillname.text);
        }

        [Fact]
        public void Warehouse_SharesAPieceOfEquipmentToTheChat()
        {
            OpenBuilding(BuildingDetailType_Enum.BuildingDType_Warehouse);
            // The equipment comes first in the list, and is shown.
            Assert.True(game.Click("ShowConfirmWnd"));
            // Two frames for the confirm window before sharing.
            game.RunFrames(2);
            // Cleared so that the chat request found is the share's.
            game.Received.Clear();
            Assert.True(game.Click("ShareEquip"));
            game.RunFrames(2);
            P_CZ_ZoneChat_Req share = game.Request<P_CZ_ZoneChat_Req>();
            Assert.Equal("Look at my equipment!", share.content.text.GetValue());
            // The message carries exactly one data item: the equipment, type 3001.
            Assert.Equal(3001u, Assert.Single(share.content.dataItems).body.item.itemData.typeID.GetValue());
        }

        [Fact]
        public void LineupScreen_ForADuelTakesOneHeroAndItsBackReturnsToTheColony()
        {
            // The finally puts back the homeland's base screen even when an assert fails, so later
            // tests do not start inside the colony screen.
            try
            {
                // Boss holds the homeland (the world's set-up); the colony screen's resist page opens
                // the lineup.
                Assert.True(GameManager.UserInfoMgr.IsColonized);
                // The base screen first, so the colony button can be clicked.
                HomelandUIMnger.ShowHomelandBaseUI();
                game.RunFrames(1);
                Assert.True(game.Click("ShowColonyUI", (int)UI_Type_Colony.PageResist));
                // The resist page needs the governor, which is filled in later.
                Assert.True(game.RunUntil(() => GameManager.UserInfoMgr.ColonizerInfo.Governor != null));
                Assert.True(game.Click("ClickResistButton"));
                game.RunFrames(3);

                UI_Config_Data lineup = ArmyTemplateGUICtrl.ConfigGameObject.GetComponent<UI_Config_Data>();
                Assert.True(lineup.gameObject.activeSelf);
                UI_Config_Sub_HeroList[] rows = lineup.GetComponentsInChildren<UI_Config_Sub_HeroList>();
                // Two heroes are offered for the duel.
                Assert.Equal(2, rows.Length);
                Assert.True(game.Click("TrySendHeroToTemplate", (int)GameServer.World.Roy));
                game.RunFrames(2);
                UI_Config_Sub_HeroShow slot = lineup.GetComponentsInChildren<UI_Config_Sub_HeroShow>()[0];
                // The first slot shows the hero's main info and holds Roy.
                Assert.True(slot.Hero_MainInfo.activeSelf);
                Assert.Equal(GameServer.World.Roy, slot.HeroID);

                game.Received.Clear();
                Assert.True(game.Click("CombatArmyTemplateUI_BackBtn"));
                game.RunFrames(3);
                // Unity's == reports a destroyed object as null while Assert.Null would not, so
                // the closed lineup is checked this way.
                Assert.True(lineup == null);
                // Back leads to the colony screen, not the homeland base.
                Assert.True(HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Build_Colony).gameObject.activeSelf);
                // A duel's lineup stays with the client.
                Assert.Null(game.Request<P_CZ_SaveCombatArmyTemplate_Req>());
            }
            finally
            {
                // Restores the base screen and gives it two frames.
                HomelandUIMnger.ShowHomelandBaseUI();
                game.RunFrames(2);
            }
        }
    }
}
