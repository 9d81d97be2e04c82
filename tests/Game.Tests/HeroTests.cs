/*
 * Drives the tavern's hero screen and the smithy by sending OnClick straight to their buttons,
 * then checks both the requests the client sends and what it holds once the server replies. The
 * constructor sets the gold to the server's figure through a GM resource ack, and Dispose shows
 * the base UI and resets the homeland, so every test starts from the same player and gold. A test
 * that needs a state play doesn't reach soon changes GameServer.Replies.World through ServerHolds,
 * which enters the homeland again before a screen is opened. A refusal is made by putting a
 * failure ack in Server.Answers for one request and removing it right after the click. Rows, slots
 * and labels are found by the hero's gallery row, the offer's entry index or the equipment's
 * displayed name.
 */
using System;
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The hero and equipment jobs through the live game: the tavern's hero screen (exchange, the
    /// hero page's skill, gifts, evolve and equipment) and the smithy (forge, strengthen), answered
    /// by the stand-in server. Its player holds Roy and hero 2041 (instance 7002, with its
    /// exclusive equipment and two leadership skills) and in the bag the founding item, 10 iron,
    /// 50 EXP items, 30 of 2041's stones, the swords 3001 and 3002, the sword scroll, 10 of 2051's
    /// stones and 5 rune stones; a test of a state that play doesn't reach soon sets the server's
    /// player (ServerHolds) and enters the homeland again. Each test ends with the server's player
    /// anew.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class HeroTests : IDisposable
    {
        private const uint HeroAInstance = GameServer.World.HeroInstance;
        private const ushort HeroA = GameServer.World.HeroIndex;
        /// <summary>
        /// A hero the player doesn't own at the start; its stones in the bag are what the first
        /// test exchanges for it.
        /// </summary>
        private const ushort HeroB = 2051;

        private readonly LiveGame mGame;

        public HeroTests(LiveGame game)
        {
            mGame = game;
            // Sums such as Gold - 300 and Gold - 500 start from this figure, whatever gold an
            // earlier test left.
            SetGold(GameServer.Replies.Gold);
        }

        public void Dispose()
        {
            // The base UI comes first, so no hero or smithy screen of this test is left open when
            // the homeland is reset.
            HomelandUIMnger.ShowHomelandBaseUI();
            mGame.RunFrames(3);
            mGame.ResetHomeland();
        }

        [Fact]
        public void HeroJob_ExchangesAHeroForItsStonesAndRaisesItsActiveSkill()
        {
            UI_Hero_Data tavern = OpenTavern();
            int row = Row(HeroB);
            Assert.False(Gallery[row].owned);

            // On a hero not owned, the stone button offers the exchange; the confirm window's yes
            // sends it.
            Click(ListEntry(tavern, row).AddStoneBtn);
            Click(Confirm.COWndYesBtn);
            Assert.Equal(2u, mGame.Request<P_CZ_ExchangeHero_Req>().exchangeIndex.GetValue());
            Assert.True(mGame.RunUntil(() => UnityEngine.Object.FindObjectOfType<UI_GetHero_Data>() != null));

            // The row is looked up again after the reply instead of reusing the index read before
            // the exchange.
            row = Row(HeroB);
            Assert.True(Gallery[row].owned);
            // The stone item 6051 is used up, and the row now counts stones toward the next star,
            // 0 of 20.
            Assert.Equal(0u, GameManager.UserInfoMgr.getUserItemCount(6051));
            Assert.True(ListEntry(tavern, row).LevelObj.activeSelf);
            Assert.Equal("0/20", ListEntry(tavern, row).StoneLabel.text);
            uint exchanged = HeroByIndex(HeroB).heroInstanceId.GetValue();
            // The exchanged hero's item packet comes after the hero itself, so the test waits for
            // its first item before opening the hero's pages.
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.getHeroItemPacket(exchanged)?.getItemAt(0) != null));

            Click(ListEntry(tavern, row).HeroHeadBtn);
            Click(tavern.Update_HeroInfo.Button_Skill);
            Assert.Equal("300", tavern.Label_SkillCost.text);
            Click(tavern.Button_SkillLvUp.GetComponent<UIButtonMessage_Plus>());
            Assert.Equal(exchanged, mGame.Request<P_CZ_UpgradeActiveSkill_Req>().heroID.GetValue());

            Assert.True(mGame.RunUntil(() => Hero(exchanged).activeSkillLevel.GetValue() == 2));
            // The skill's 300 gold is paid on the reply, leaving the server's gold less 300.
            Assert.Equal(GameServer.Replies.Gold - 300, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.Equal("Lv.2", tavern.Label_SkillLv.text);
        }

        [Fact]
        public void EquipmentJob_ForgesASwordAtTheSmithyAndPutsItOnAHero()
        {
            UI_Smithy_Data smithy = OpenSmithy();
            Click(smithy.Update_Main.Button_Forge);
            // The forge costs 100 gold, and equipSynthID 1 is the forge rule the click sends for
            // the sword.
            Assert.Equal("100", smithy.Update_Forge.Eq_Cost.text);
            Click(smithy.Update_Forge.Button_Create);
            Assert.Equal(1u, mGame.Request<P_CZ_SynthesizeEquip_Req>().equipSynthID.GetValue());

            // The scroll and 2 iron for a third sword, which takes the scroll's place.
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.MyResources.Res1 == GameServer.Replies.Gold - 100));
            // Three swords: 3001 and 3002 held at the start, and the forged one.
            Assert.Equal(3, UserEquipPacket.getInstance().getEquipList(EquipTypeEnum.ET_SWORD).Count);
            // 10 iron at the start, less the forge's 2: 8.
            Assert.Equal(8u, GameManager.UserInfoMgr.getUserItemCount(5001));
            Assert.Equal(0u, GameManager.UserInfoMgr.getUserItemCount(4001));
            HomelandUIMnger.ShowHomelandBaseUI();
            mGame.RunFrames(3);

            UI_Hero_Data tavern = OpenTavern();
            // Entry 2 of the sword offer is the forged sword, and the wear's srcPos 9 is the bag
            // position it took from the scroll.
            UI_HeroEquip_SlotSub swordSlot = PutOnHeroA(tavern, 2);
            P_CZ_WearEquip_Req wear = mGame.Request<P_CZ_WearEquip_Req>();
            Assert.Equal(HeroAInstance, wear.heroID.GetValue());
            Assert.Equal(9, wear.srcPos.GetValue());

            Assert.True(mGame.RunUntil(() => swordSlot.EquipObj.activeSelf));
            Assert.Equal("Sword", swordSlot.EquipName.text);
            Assert.False(tavern.Update_HeroEquip.SelectEquipUI.activeSelf);
            // The worn sword no longer counts among the bag's swords: three less one.
            Assert.Equal(2, UserEquipPacket.getInstance().getEquipList(EquipTypeEnum.ET_SWORD).Count);
        }

        [Fact]
        public void StarButton_IsOffAtTheTopStar()
        {
            ServerHolds(world =>
            {
                // Star 3 with 99 in bag entry 3 leaves the top star as the only reason the button
                // can be off.
                world.FindHero(HeroAInstance).starLevel.SetValue(3);
                world.Bag()[3].count.SetValue(99);
            });
            UI_Hero_Data tavern = OpenTavern();
            // Only messages sent after this count are searched, so the requests of entering the
            // homeland again don't matter.
            int requests = mGame.Received.Count;
            Assert.False(ListEntry(tavern, Row(HeroA)).AddStoneBtn.enabled);
            Click(ListEntry(tavern, Row(HeroA)).AddStoneBtn);
            // The click is sent even though the button is disabled, and neither a star upgrade nor
            // an exchange may follow it.
            Assert.DoesNotContain(mGame.Received.GetRange(requests, mGame.Received.Count - requests),
                msg => msg.ID == P_CZ_UpgradeStarLevel_Req.PROTO_ID || msg.ID == P_CZ_ExchangeHero_Req.PROTO_ID);
        }

        [Fact]
        public void StarUp_CostsTheStonesOfTheHerosStarAndShowsTheStarTheServerGives()
        {
            UI_Hero_Data tavern = OpenTavern();
            Click(ListEntry(tavern, Row(HeroA)).AddStoneBtn);
            UI_Hero_Star_Data star = (UI_Hero_Star_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_HeroStar);
            // The first star up costs 20 stones, as the star window shows.
            Assert.Equal("x20", star.CostLabel.text);
            Assert.Equal(64, star.HeroStar.width);
            Click(star.Button_Yes);
            Assert.Equal(HeroAInstance, mGame.Request<P_CZ_UpgradeStarLevel_Req>().heroID.GetValue());

            // 30 stones less 20, and the second star.
            UI_HeroList_Sub entry = ListEntry(tavern, Row(HeroA));
            // The stone label shows the 10 left against the 40 the next star needs, and both parts
            // are waited for because the label updates after the hero does.
            Assert.True(mGame.RunUntil(() => Hero(HeroAInstance).starLevel.GetValue() == 2 && entry.StoneLabel.text == "10/40"));
            Assert.Equal(64, entry.StarsSprite.width);

            // The third star needs 40: with the 10 left it is refused, nothing asked.
            mGame.Received.Clear();
            Click(entry.AddStoneBtn);
            Assert.Equal("Not enough stones.", Confirm.OKWndContent.text);
            // The refusal is the client's own: the OK window states the reason, and no request
            // goes out.
            Click(Confirm.OKWndOkBtn);
            Assert.Null(mGame.Request<P_CZ_UpgradeStarLevel_Req>());
            Assert.Equal(2, Hero(HeroAInstance).starLevel.GetValue());
        }

        [Fact]
        public void SkillAndGifts_WaitForTheHerosStageAndTheGoldAndAGiftRisesOnTheReply()
        {
            // The active skill is set to level 2 on the server, so the next level up is the one
            // that needs the second stage.
            ServerHolds(world => world.FindHero(HeroAInstance).activeSkillLevel.SetValue(2));
            UI_Hero_Data tavern = OpenTavern();
            Click(ListEntry(tavern, Row(HeroA)).HeroHeadBtn);
            Click(tavern.Update_HeroInfo.Button_Skill);
            int requests = mGame.Received.Count;

            // Skill level 2 needs the second stage; the second gift too; the first costs 200 gold.
            UILabel warning = Warning;
            // Warning empties the label each time it is read, so it is read anew before each click
            // and every assert sees only that click's message.
            Click(tavern.Button_SkillLvUp.GetComponent<UIButtonMessage_Plus>());
            Assert.Equal("The skill needs the hero to advance.", warning.text);
            warning = Warning;
            Click(tavern.Button_UpgradeSkill[1].GetComponent<UIButtonMessage_Plus>());
            Assert.Equal("The hero's stage is too low.", warning.text);
            // 199 is one gold short of the first gift's 200.
            SetGold(199);
            warning = Warning;
            Click(tavern.Button_UpgradeSkill[0].GetComponent<UIButtonMessage_Plus>());
            Assert.Equal("Not enough resources", warning.text);
            // All three refusals are the client's: neither a skill upgrade nor a gift change went
            // out.
            Assert.DoesNotContain(mGame.Received.GetRange(requests, mGame.Received.Count - requests),
                msg => msg.ID == P_CZ_UpgradeActiveSkill_Req.PROTO_ID || msg.ID == P_CZ_HeroGiftChange_Req.PROTO_ID);

            SetGold(1000);
            // With 1000 gold the first gift is offered, and the confirm window's yes sends the
            // change.
            Click(tavern.Button_UpgradeSkill[0].GetComponent<UIButtonMessage_Plus>());
            Click(Confirm.COWndYesBtn);
            P_CZ_HeroGiftChange_Req gift = mGame.Request<P_CZ_HeroGiftChange_Req>();
            Assert.Equal(HeroA, gift.heroTypeIndex.GetValue());
            // Gift 1 at level 1: the first gift's first level.
            Assert.Equal(1, gift.gift.GiftID.GetValue());
            Assert.Equal(1, gift.gift.GiftLevel.GetValue());

            // 1000 less the gift's 200 is the 800 the reply leaves.
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.MyResources.Res1 == 800));
            Assert.Equal(1, GameManager.UserInfoMgr.GetHeroGiftLevleByUnitIndexAndGiftID(HeroA, 1));
            Assert.Equal("Lv.1", tavern.Label_TalentLv[0].text);
        }

        [Fact]
        public void Evolve_NeedsTheHerosLevelThenRunsInTheTavernUntilTheEvolvedHeroComes()
        {
            // At Lv.1 the advance (Lv.10) is refused.
            UI_Hero_Data tavern = OpenTavern();
            Click(ListEntry(tavern, Row(HeroA)).HeroHeadBtn);
            // The advance button's collider is off at Lv.1, but Click sends OnClick straight to
            // the button, so the client's own check is what refuses it.
            Assert.False(tavern.Update_Advance.ButtonCollider.enabled);
            mGame.Received.Clear();
            UILabel warning = Warning;
            Click(tavern.Update_Advance.AdvanceButton);
            Assert.Equal("Not enough resources", warning.text);
            Assert.Null(mGame.Request<P_CZ_EvolveHero_Req>());
            HomelandUIMnger.ShowHomelandBaseUI();
            mGame.RunFrames(3);

            // 45 of the warehouse's EXP items (4500 experience) raise the hero to Lv.10.
            UseExpItems(45);
            // Unit level 10 after the uses is the advance's level.
            Assert.Equal(10, Hero(HeroAInstance).unitLevel.GetValue());
            HomelandUIMnger.ShowHomelandBaseUI();
            mGame.RunFrames(3);
            tavern = OpenTavern();
            Click(ListEntry(tavern, Row(HeroA)).HeroHeadBtn);
            // At Lv.10 the advance's collider is on.
            Assert.True(tavern.Update_Advance.ButtonCollider.enabled);
            Click(tavern.Update_Advance.AdvanceButton);
            Click(Confirm.YNWndYesBtn);
            Assert.Equal(HeroA, mGame.Request<P_CZ_EvolveHero_Req>().heroIndex.GetValue());
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.GetEvolvingHeroIndex() == HeroA));
            // The advance costs 1000 gold, paid on the reply.
            Assert.Equal(GameServer.Replies.Gold - 1000, GameManager.UserInfoMgr.MyResources.Res1);
            // While the hero evolves the advance button stays off.
            Assert.False(tavern.Update_Advance.ButtonCollider.enabled);

            // The evolve takes 600 seconds; then the client asks for the evolved hero.
            float maxDelta = Time.maximumDeltaTime;
            // One 601-second frame carries the game past the evolve's 600 seconds. Unity caps a
            // frame's deltaTime at maximumDeltaTime, so it is raised for this frame and put back
            // after, leaving later frames at their usual step.
            Time.maximumDeltaTime = 601f;
            EngineHost.RunFrame(601f);
            Time.maximumDeltaTime = maxDelta;
            Assert.True(mGame.RunUntil(() => mGame.Request<P_CZ_CompleteHeroEvolve_Req>() != null));
            P_CZ_CompleteHeroEvolve_Req complete = mGame.Request<P_CZ_CompleteHeroEvolve_Req>();
            Assert.Equal(HeroA, complete.oldHeroIndex.GetValue());
            // The evolved hero's index is the old one plus 1, 2042, whose middle head the hero
            // list then shows.
            Assert.Equal(HeroA + 1, complete.newHeroIndex.GetValue());
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.GetEvolvingHeroIndex() == 0));
            Assert.Equal("Head_2042_Middle", tavern.Update_HeroList.HeroHead.spriteName);
        }

        [Fact]
        public void EquipmentSlot_OffersTheBagsEquipmentOfItsTypeAndTakesOffWhatTheHeroWears()
        {
            UI_Hero_Data tavern = OpenTavern();
            Click(ListEntry(tavern, Row(HeroA)).HeroHeadBtn);
            Click(tavern.Update_HeroInfo.Button_Equip);
            // No badge is held: its slot has nothing to wear.
            UILabel warning = Warning;
            // The badge slot is clicked by its empty-slot button, as a hero wearing no badge shows
            // it.
            Click(tavern.Update_HeroEquip.EquipSlotArray[(int)EquipTypeEnum.ET_BADGE].NoneButton);
            Assert.Equal("No equipment to wear.", warning.text);
            Assert.False(tavern.Update_HeroEquip.SelectEquipUI.activeSelf);

            // The sword slot offers the two swords held: the sword is worn, then the long sword in
            // its place (the sword back in the bag).
            UI_HeroEquip_SlotSub swordSlot = tavern.Update_HeroEquip.EquipSlotArray[(int)EquipTypeEnum.ET_SWORD];
            Click(swordSlot.NoneButton);
            // Entry 0 of the first offer is the sword; once the sword is worn, entry 0 of the
            // change offer is the long sword.
            Click(SelectEntry(tavern, 0).EquipButton);
            Click(tavern.Update_HeroEquip.SelectEquipUIChangeBtn);
            Assert.True(mGame.RunUntil(() => swordSlot.EquipObj.activeSelf));
            Assert.Equal("Sword", swordSlot.EquipName.text);
            Click(swordSlot.EquipButton);
            Click(tavern.Update_HeroEquip.ToolbarChangeBtn);
            Click(SelectEntry(tavern, 0).EquipButton);
            Click(tavern.Update_HeroEquip.SelectEquipUIChangeBtn);
            Assert.True(mGame.RunUntil(() => swordSlot.EquipName.text == "Long sword"));
            // The one sword left in the bag is 3001, the sword taken back from the hero.
            Assert.Equal(3001u, Assert.Single(UserEquipPacket.getInstance().getEquipList(EquipTypeEnum.ET_SWORD)).typeID.GetValue());

            Click(swordSlot.EquipButton);
            Click(tavern.Update_HeroEquip.ToolbarUnloadBtn);
            P_CZ_TakeOffEquip_Req takeOff = mGame.Request<P_CZ_TakeOffEquip_Req>();
            Assert.Equal(HeroAInstance, takeOff.heroID.GetValue());
            // equipPos 1 is the sword slot's place on the hero.
            Assert.Equal(1, takeOff.equipPos.GetValue());
            Assert.True(mGame.RunUntil(() => swordSlot.NoneObj.activeSelf));
            // Both swords are in the bag again once the long sword comes off.
            Assert.Equal(2, UserEquipPacket.getInstance().getEquipList(EquipTypeEnum.ET_SWORD).Count);
        }

        [Fact]
        public void Strengthen_IsRefusedWithoutTheGoldAndChargedOnlyWhenTheServerAgrees()
        {
            // 1199 is one gold short of the strengthen's 1200.
            SetGold(1199);
            UI_Smithy_Data smithy = OpenSmithy();
            Click(smithy.Update_Main.ButtonStrengthen);
            UI_Smithy_Update_Strengthen page = smithy.UpdateStrengthen;
            UI_HeroEquip_SlotSub target = StrengthenEntry(page, "Sword");
            UI_HeroEquip_SlotSub fodder = StrengthenEntry(page, "Long sword");
            Click(target.EquipButton);
            Click(fodder.EquipButton);
            // The long sword feeds 120 experience at 10 gold each: the sword reaches level 2.
            Assert.Equal("1200", page.Label_Cost.text);
            Assert.Equal("Lv.3", page.Label_LvAfter.text);

            UILabel warning = Warning;
            mGame.Received.Clear();
            Click(page.Button_Strengthen);
            Assert.Equal("Not enough resources", warning.text);
            // The refusal is the client's: no enhance request went out.
            Assert.Null(mGame.Request<P_CZ_EnhenceEquip_Req>());

            SetGold(2000);
            Click(fodder.EquipButton);
            Click(fodder.EquipButton);
            P_ZC_EnhenceEquip_Ack refused = new P_ZC_EnhenceEquip_Ack();
            refused.code.SetValue((ushort)Proto_Error_Enum.PEE_FAIL);
            mGame.Server.Answers[P_CZ_EnhenceEquip_Req.PROTO_ID] = refused;
            Click(page.Button_Strengthen);
            mGame.Server.Answers.Remove(P_CZ_EnhenceEquip_Req.PROTO_ID);
            P_CZ_EnhenceEquip_Req enhance = mGame.Request<P_CZ_EnhenceEquip_Req>();
            // 7 and 8 are the bag positions of the sword and the long sword, the target and the
            // fodder.
            Assert.Equal(7, enhance.destEquipPos.body.characterPacket.pos.GetValue());
            Assert.Equal(8, Assert.Single(enhance.srcEquipPos).body.characterPacket.pos.GetValue());
            mGame.RunFrames(5);
            // The refused strengthen leaves the 2000 untouched: the gold is charged only on an
            // accepting reply.
            Assert.Equal(2000u, GameManager.UserInfoMgr.MyResources.Res1);

            // Asked again, the server agrees: the long sword is gone into the sword.
            Click(page.Button_Strengthen);
            // 2000 less 1200 is 800.
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.MyResources.Res1 == 800));
            // The long sword, 3002, is gone from the bag.
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.getUserItemCount(3002) == 0u));
        }

        [Fact]
        public void Strengthen_ListsTheSwordTheSecondHeroWears()
        {
            UI_Hero_Data tavern = OpenTavern();
            // Entry 0 of the offer is the sword.
            UI_HeroEquip_SlotSub swordSlot = PutOnHeroA(tavern, 0);
            Assert.True(mGame.RunUntil(() => swordSlot.EquipObj.activeSelf));
            Assert.Equal("Sword", swordSlot.EquipName.text);
            HomelandUIMnger.ShowHomelandBaseUI();
            mGame.RunFrames(3);

            // Roy, the first hero, wears nothing; the sword hero 2041 wears is still listed.
            UI_Smithy_Data smithy = OpenSmithy();
            Click(smithy.Update_Main.ButtonStrengthen);
            Assert.NotNull(StrengthenEntry(smithy.UpdateStrengthen, "Sword"));
        }

        [Fact]
        public void LeadershipWash_PaysOnTheReplyAndKeepsTheWashedSkillsOnlyWhenSaved()
        {
            // One item 7001 is put in bag entry 12, from which the lock's cost of one is paid.
            ServerHolds(world => world.Bag()[12] = GameServer.World.Stack(12, 7001, 1));
            UI_Hero_Data tavern = OpenTavern();
            Click(ListEntry(tavern, Row(HeroA)).HeroHeadBtn);
            Click(tavern.Update_HeroInfo.Button_Leader);
            UI_Hero_Update_HeroLeader leader = tavern.Update_HeroLeader;
            Click(leader.Passive_button_wash);
            Click(leader.pop_reset_normal_button);
            // The normal wash costs 500 gold.
            Assert.Equal("500", leader.pop_save_button_reset_label.text);

            // The first skill is locked (for a lucky stone), so the wash keeps it.
            Click(leader.AbilityListB_Grid.transform.GetChild(0).GetComponent<UI_Hero_Update_HeroLeader_subL>().Button);
            Assert.Equal("x1", leader.LockCost.text);
            Click(leader.pop_save_button_reset);
            P_CZ_HeroPassiveSkillReset_Req wash = mGame.Request<P_CZ_HeroPassiveSkillReset_Req>();
            Assert.Equal(HeroA, wash.heroTypeIndex.GetValue());
            // lockSlotID 1 is the first skill, the one locked.
            Assert.Equal(1, wash.lockSlotID.GetValue());
            Assert.Equal(1, wash.costType.GetValue());

            Assert.True(mGame.RunUntil(() => leader.pop_save_button_save.gameObject.activeSelf));
            // The 500 gold is taken when the wash's reply comes, before anything is saved.
            Assert.Equal(GameServer.Replies.Gold - 500, GameManager.UserInfoMgr.MyResources.Res1);
            // The second skill's level stays at 1 until the save: the washed levels are only
            // offered.
            Assert.Equal(1, Hero(HeroAInstance).leadershipSkillVec[1].skillLevel.GetValue());

            Click(leader.pop_save_button_save);
            // isVerify 1 keeps the wash: the locked first skill stays at 1 and the second takes
            // the washed 2.
            Assert.Equal(1, mGame.Request<P_CZ_HeroVerifyPassiveSkillReset_Req>().isVerify.GetValue());
            Assert.True(mGame.RunUntil(() => !leader.PopuUp.activeSelf));
            Assert.Equal(1, Hero(HeroAInstance).leadershipSkillVec[0].skillLevel.GetValue());
            Assert.Equal(2, Hero(HeroAInstance).leadershipSkillVec[1].skillLevel.GetValue());
        }

        [Fact]
        public void ExclusiveSkill_NeedsItsStageAndRisesWithTheServersHero()
        {
            UI_Hero_Data tavern = OpenTavern();
            Click(ListEntry(tavern, Row(HeroA)).HeroHeadBtn);
            Click(tavern.Update_HeroInfo.Button_ExclusiveEquip);
            UI_Hero_ExclusiveEquip page = tavern.Update_ExclusiveEquip;
            // The first skill's upgrade costs 5 rune stones, all that the bag holds.
            Assert.Equal("5", page.LvupCost[0].text);

            // The second skill needs the second stage.
            UILabel warning = Warning;
            // Cleared so that only a request of the click below could show.
            mGame.Received.Clear();
            Click(page.SkillLvupBtns[1]);
            Assert.Equal("The hero's stage is too low.", warning.text);
            Assert.Null(mGame.Request<P_CZ_UpgradeExEquipPassiveSkill_Req>());

            Click(page.SkillLvupBtns[0]);
            P_CZ_UpgradeExEquipPassiveSkill_Req upgrade = mGame.Request<P_CZ_UpgradeExEquipPassiveSkill_Req>();
            Assert.Equal(HeroAInstance, upgrade.heroInstanceID.GetValue());
            // slotID 1 is the first skill, the one whose stage is reached.
            Assert.Equal(1, upgrade.slotID.GetValue());
            Assert.True(mGame.RunUntil(() => page.UnlockObjs[0].activeSelf));
            Assert.True(page.MaxIcon[0].gameObject.activeSelf);
            // The 5 rune stones (7002) are spent by the upgrade.
            Assert.Equal(0u, GameManager.UserInfoMgr.getUserItemCount(7002));

            // The 5 rune stones are spent: the smithy's upgrade of the equipment (5 and 500 gold)
            // is refused, nothing asked or paid.
            HomelandUIMnger.ShowHomelandBaseUI();
            mGame.RunFrames(3);
            UI_Smithy_Data smithy = OpenSmithy();
            Click(smithy.Update_Main.Button_Improved);
            mGame.Received.Clear();
            // With the stones spent, the create button's collider is off and mGame.Click returns
            // false for the improve's upgrade.
            Assert.False(smithy.Update_Forge.Button_Create.collider.enabled);
            Assert.False(mGame.Click("ImprovePage_Upgrade"));
            Assert.Null(mGame.Request<P_CZ_UpgradeExclusiveEquip_Req>());
            Assert.Equal(GameServer.Replies.Gold, GameManager.UserInfoMgr.MyResources.Res1);
            // The hero's exclusive equipment is still 7101.
            Assert.Equal(7101u, GameManager.UserInfoMgr.getHeroItemPacket(HeroAInstance).getItemAt(0).typeID.GetValue());
        }

        [Fact]
        public void ARefusedSkillUpgradeOrWearIsAskedAgain()
        {
            UI_Hero_Data tavern = OpenTavern();
            Click(ListEntry(tavern, Row(HeroA)).HeroHeadBtn);
            Click(tavern.Update_HeroInfo.Button_Skill);
            P_ZC_UpgradeActiveSkill_Ack refusedSkill = new P_ZC_UpgradeActiveSkill_Ack();
            refusedSkill.code.SetValue((ushort)Proto_Error_Enum.PEE_FAIL);
            // A failure ack is sent in place of the upgrade's usual reply, and only for this one
            // click.
            mGame.Server.Answers[P_CZ_UpgradeActiveSkill_Req.PROTO_ID] = refusedSkill;
            Click(tavern.Button_SkillLvUp.GetComponent<UIButtonMessage_Plus>());
            mGame.Server.Answers.Remove(P_CZ_UpgradeActiveSkill_Req.PROTO_ID);
            mGame.RunFrames(3);
            // The refused upgrade leaves the hero at skill level 1.
            Assert.Equal(1, Hero(HeroAInstance).activeSkillLevel.GetValue());
            mGame.Received.Clear();
            Click(tavern.Button_SkillLvUp.GetComponent<UIButtonMessage_Plus>());
            // The same button asks again, and the server's usual reply raises the skill to 2.
            Assert.NotNull(mGame.Request<P_CZ_UpgradeActiveSkill_Req>());
            Assert.True(mGame.RunUntil(() => Hero(HeroAInstance).activeSkillLevel.GetValue() == 2));

            Click(tavern.Update_HeroInfo.Button_Equip);
            UI_HeroEquip_SlotSub swordSlot = tavern.Update_HeroEquip.EquipSlotArray[(int)EquipTypeEnum.ET_SWORD];
            P_ZC_WearEquip_Ack refusedWear = new P_ZC_WearEquip_Ack();
            refusedWear.code.SetValue((ushort)Proto_Error_Enum.PEE_FAIL);
            mGame.Server.Answers[P_CZ_WearEquip_Req.PROTO_ID] = refusedWear;
            Click(swordSlot.NoneButton);
            Click(SelectEntry(tavern, 0).EquipButton);
            Click(tavern.Update_HeroEquip.SelectEquipUIChangeBtn);
            mGame.Server.Answers.Remove(P_CZ_WearEquip_Req.PROTO_ID);
            mGame.RunFrames(3);
            // The refused wear leaves the sword slot empty.
            Assert.False(swordSlot.EquipObj.activeSelf);
            mGame.Received.Clear();
            // The offer is still open, so its change button asks again for the sword at bag
            // position 7.
            Click(tavern.Update_HeroEquip.SelectEquipUIChangeBtn);
            Assert.Equal(7, mGame.Request<P_CZ_WearEquip_Req>().srcPos.GetValue());
            Assert.True(mGame.RunUntil(() => swordSlot.EquipObj.activeSelf));
        }

        [Fact]
        public void SmithyStore_MeltsASwordAndSplitsAScrollIntoIron()
        {
            UI_Smithy_Data smithy = OpenSmithy();
            Click(smithy.Update_Main.Button_Store);
            Assert.True(mGame.Click("ComfirmDismantle"));
            mGame.RunFrames(3);
            Assert.True(mGame.Click("DoDismantle"));
            mGame.RunFrames(3);
            P_CZ_SplitEquip_Req melt = mGame.Request<P_CZ_SplitEquip_Req>();
            // The sword at bag position 7, melted by rule 3.
            Assert.Equal(7, melt.splitItemPos.GetValue());
            Assert.Equal(3u, melt.splitID.GetValue());
            // The sword is gone for 2 iron (its melt rule).
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.getUserItemCount(5001) == 12u));
            // Only the long sword, 3002, is left among the swords.
            Assert.Equal(3002u, Assert.Single(UserEquipPacket.getInstance().getEquipList(EquipTypeEnum.ET_SWORD)).typeID.GetValue());

            Assert.True(mGame.Click("CloseStorePage"));
            mGame.RunFrames(3);
            Click(smithy.Update_Main.Button_Forge);
            Assert.True(mGame.Click("ComfirmSplitScroll"));
            mGame.RunFrames(3);
            Assert.True(mGame.Click("ShowSplitScrollConfirm"));
            mGame.RunFrames(3);
            P_CZ_SplitEquip_Req split = mGame.Request<P_CZ_SplitEquip_Req>();
            // The scroll at bag position 9, split by rule 2, adds one iron: 12 to 13.
            Assert.Equal(9, split.splitItemPos.GetValue());
            Assert.Equal(2u, split.splitID.GetValue());
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.getUserItemCount(5001) == 13u));
            Assert.Equal(0u, GameManager.UserInfoMgr.getUserItemCount(4001));
        }

        [Fact]
        public void SmithyImprove_UpgradesTheHerosExclusiveEquipment()
        {
            UI_Smithy_Data smithy = OpenSmithy();
            Click(smithy.Update_Main.Button_Improved);
            Assert.True(mGame.Click("ImprovePage_Upgrade"));
            mGame.RunFrames(3);
            P_CZ_UpgradeExclusiveEquip_Req upgrade = mGame.Request<P_CZ_UpgradeExclusiveEquip_Req>();
            Assert.Equal(HeroAInstance, upgrade.heroID.GetValue());
            // equipSynthID 11 is the rule the improve sends for the hero's exclusive equipment.
            Assert.Equal(11u, upgrade.equipSynthID.GetValue());
            // The rule's rune stones and gold for the next exclusive equipment.
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.getHeroItemPacket(HeroAInstance).getItemAt(0).typeID.GetValue() == 7102));
            // The 7101 equipment has become 7102 for the 5 rune stones (7002), with 500 gold paid
            // as well.
            Assert.Equal(0u, GameManager.UserInfoMgr.getUserItemCount(7002));
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.MyResources.Res1 == GameServer.Replies.Gold - 500));
        }

        [Fact]
        public void ItemCard_ShowsTheSmithysMaterial()
        {
            OpenSmithy();
            Assert.True(mGame.Click("ShowMatInfo", 5001));
            mGame.RunFrames(3);
            UI_Iteminfo_Data card = (UI_Iteminfo_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_ItemInfo);
            Assert.True(card.gameObject.activeSelf);
            // 5001 is iron, as the item card names it.
            Assert.Equal("Iron", card.Component_Update.CU.Cu_Sub.Name_Label.text);
            Assert.Equal("Iron for the smithy.", card.Component_Update.CU.CU_Desc.text);
        }

        #region the player and the server
        private static List<HeroControl.Hero_Gallery_Unit> Gallery
        {
            // Read anew on each use, so a change a reply makes to the gallery shows at once.
            get { return HeroControl.GetInstance().GetHeroGallery(); }
        }

        private static int Row(ushort unitIndex)
        {
            // The gallery row whose entry holds the unit index, or -1 when none does, as FindIndex
            // gives.
            return Gallery.FindIndex(unit => unit.isOneOfGrp(unitIndex));
        }

        private static Hero Hero(uint instanceId)
        {
            return GameManager.UserInfoMgr.GetHeroInfoByInstanceID(instanceId);
        }

        private void Click(Component button)
        {
            // SendMessage reaches the button's object directly, so a disabled collider doesn't
            // stop the click: refusals seen in the tests come from the client's own checks. Three
            // frames let the screen and any reply settle.
            button.gameObject.SendMessage("OnClick");
            mGame.RunFrames(3);
        }

        private UI_Hero_Data OpenTavern()
        {
            UI_HomeLand_Data homeland = (UI_HomeLand_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_HomeLand);
            // The tavern opens from the homeland interface's hero button, and the assert proves
            // its screen came up.
            Click(homeland.Update_Interface.Button_Hero);
            UI_Hero_Data tavern = (UI_Hero_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Hero);
            Assert.True(tavern.gameObject.activeSelf);
            return tavern;
        }

        private UI_Smithy_Data OpenSmithy()
        {
            OpenBuilding(BuildingDetailType_Enum.BuildingDType_Smithy);
            UI_Smithy_Data smithy = (UI_Smithy_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Smithy);
            Assert.True(smithy.gameObject.activeSelf);
            return smithy;
        }

        private void OpenBuilding(BuildingDetailType_Enum building)
        {
            UI_HomeLand_Update_Interface homeland = ((UI_HomeLand_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_HomeLand)).Update_Interface;
            Click(homeland.Button_Open_BuildingList);
            foreach (UI_HomeLand_BuildingList_Sub entry in homeland.BuildingSubList)
            {
                // Only a shown entry whose button parameter is the building type's int matches;
                // with no match nothing is clicked, and OpenSmithy's assert then fails.
                if (entry.gameObject.activeSelf && entry.Button.Par.Obj is int type && type == (int)building)
                {
                    Click(entry.Button);
                    break;
                }
            }
        }

        /// <summary>
        /// The warehouse's EXP item used uses times on hero 2041 from the hero screen its Use opens:
        /// a finger put on the hero's plus and lifted, each time until the server has taken one.
        /// </summary>
        private void UseExpItems(int uses)
        {
            OpenBuilding(BuildingDetailType_Enum.BuildingDType_Warehouse);
            Click(Player.BagEntry(8001));
            Assert.True(mGame.Click("UseExpItem"));
            mGame.RunFrames(3);
            UI_Hero_Data tavern = (UI_Hero_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Hero);
            for (int i = 0; i < uses; i++)
            {
                // The count before this use: the loop waits for it to fall by one, so no use
                // starts before the server has answered the last.
                uint held = GameManager.UserInfoMgr.getUserItemCount(8001);
                // The entry is found again on every pass rather than kept from the first.
                UI_HeroList_Sub entry = ListEntry(tavern, Row(HeroA));
                entry.Button_UseExpItem_Plus.gameObject.SendMessage("OnPress", true);
                mGame.RunFrames(1);
                entry.Button_UseExpItem_Plus.gameObject.SendMessage("OnPress", false);
                entry.Button_UseExpItem.gameObject.SendMessage("OnClick");
                Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.getUserItemCount(8001) == held - 1));
            }
        }

        private static UI_HeroList_Sub ListEntry(UI_Hero_Data tavern, int row)
        {
            // Rows are named Hero_ and their gallery row, so this finds the same row as Row.
            return tavern.Update_HeroList.HeroListGrid.transform.Find("Hero_" + row).GetComponent<UI_HeroList_Sub>();
        }

        /// <summary>
        /// On hero 2041's equipment page, the empty sword slot's offer: the sword of this entry put
        /// on. Returns the sword slot.
        /// </summary>
        private UI_HeroEquip_SlotSub PutOnHeroA(UI_Hero_Data tavern, int entry)
        {
            Click(ListEntry(tavern, Row(HeroA)).HeroHeadBtn);
            Click(tavern.Update_HeroInfo.Button_Equip);
            UI_HeroEquip_SlotSub swordSlot = tavern.Update_HeroEquip.EquipSlotArray[(int)EquipTypeEnum.ET_SWORD];
            Click(swordSlot.NoneButton);
            Click(SelectEntry(tavern, entry).EquipButton);
            Click(tavern.Update_HeroEquip.SelectEquipUIChangeBtn);
            return swordSlot;
        }

        private static UI_HeroEquip_SlotSub SelectEntry(UI_Hero_Data tavern, int index)
        {
            // Offer entries are named Equip_ and their index in the offer.
            return tavern.Update_HeroEquip.SelectEquipGrid.transform.Find("Equip_" + index).GetComponent<UI_HeroEquip_SlotSub>();
        }

        private static UI_HeroEquip_SlotSub StrengthenEntry(UI_Smithy_Update_Strengthen page, string name)
        {
            // The first shown entry with that name, or null; the two swords are told apart only by
            // their names.
            foreach (Transform entry in page.Grid_EquipList.transform)
            {
                UI_HeroEquip_SlotSub slot = entry.GetComponent<UI_HeroEquip_SlotSub>();
                if (entry.gameObject.activeSelf && slot.EquipName.text == name)
                {
                    return slot;
                }
            }
            return null;
        }

        /// <summary>
        /// The screen message's warning line, emptied so that what the test does next shows in it.
        /// </summary>
        private static UILabel Warning
        {
            get
            {
                // The screen message's error label, where the client's refusals are written.
                UILabel warning = GameManager._GMgr.UI_ScreenMessage.GetComponent<UI_ScreenMessage_Data>().Component_Update.Label_Error;
                warning.text = string.Empty;
                return warning;
            }
        }

        private static UI_ConfirmWnd_Update Confirm
        {
            // The confirm window in use, whose OK, yes and content parts the tests click and read.
            get { return ((UI_ConfirmWnd_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd)).WndUpdate; }
        }

        private void SetGold(uint gold)
        {
            P_ZC_GMAddRes_Ack set = new P_ZC_GMAddRes_Ack();
            set.resType.SetValue((byte)UI_Type_Resources.Gold);
            set.resNum.SetValue(gold);
            // The GM resource ack sets the gold to this value, and the wait for Res1 to show it
            // lets the next step see the new gold.
            mGame.Send(set);
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.MyResources.Res1 == gold));
        }

        /// <summary>
        /// The server's player holds what change gives it; the homeland is entered again to load it.
        /// </summary>
        private void ServerHolds(Action<GameServer.World> change)
        {
            change(GameServer.Replies.World);
            Assert.True(mGame.EnterHomeland());
            // The heroes' packets come after the heroes.
            mGame.RunFrames(10);
            // The wait for hero 2041's first item means its pages open with the equipment loaded.
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.getHeroItemPacket(HeroAInstance)?.getItemAt(0) != null));
            // The gold is set to the server's figure again after the reload.
            SetGold(GameServer.Replies.Gold);
        }

        private static Hero HeroByIndex(ushort unitIndex)
        {
            HeroAllInfo info;
            // Null when the player holds no hero of that unit index.
            return GameManager.UserInfoMgr.getHeroAllInfoByUnitIndex(unitIndex, out info, false) ? info.serverHeroInfo : null;
        }
        #endregion
    }
}
