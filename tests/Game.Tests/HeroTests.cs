using System;
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The hero and equipment jobs through the live game: the tavern's hero screen (exchange, the
    /// hero page's skill, gifts, evolve and equipment) and the smithy (forge). The test plays the
    /// server: it answers the requests the screens send and pushes the player's heroes and items.
    /// Hero 2041 is the one a player exchanges (its group stays unowned until the exchange test);
    /// the other tests give the player hero 2051 in the state they need.
    /// </summary>
    [Collection(LiveGame.Name)]
    public class HeroTests : IDisposable
    {
        private const uint ExchangedHero = 601;
        private const uint OwnedHero = 602;
        private const ushort HeroA = 2041;
        private const ushort HeroB = 2051;

        private readonly LiveGame mGame;

        public HeroTests(LiveGame game)
        {
            mGame = game;
            SetGold(GameServer.Replies.Gold);
        }

        public void Dispose()
        {
            HomelandUIMnger.ShowHomelandBaseUI();
            mGame.RunFrames(3);
            SetGold(GameServer.Replies.Gold);
        }

        [Fact]
        public void HeroJob_ExchangesAHeroForItsStonesAndRaisesItsActiveSkill()
        {
            SetItems(Stack(1, 6041, 10));
            UI_Hero_Data tavern = OpenTavern();
            int row = Row(HeroA);
            Assert.False(Gallery[row].owned);

            Click(ListEntry(tavern, row).AddStoneBtn);
            Click(Confirm.COWndYesBtn);
            Assert.Equal(1u, mGame.Request<P_CZ_ExchangeHero_Req>().exchangeIndex.GetValue());

            mGame.Send(new P_ZC_ExchangeHero_Ack());
            SetItems(Stack(1, 6041, 0));
            mGame.Send(HeroChange(NewHero(ExchangedHero, HeroA, 1, 1)));
            FillHeroPacket(ExchangedHero, Equip(0, 7101));
            Assert.True(mGame.RunUntil(() => UnityEngine.Object.FindObjectOfType<UI_GetHero_Data>() != null));

            row = Row(HeroA);
            Assert.True(Gallery[row].owned);
            Assert.True(ListEntry(tavern, row).LevelObj.activeSelf);
            Assert.Equal("0/20", ListEntry(tavern, row).StoneLabel.text);

            Click(ListEntry(tavern, row).HeroHeadBtn);
            Click(tavern.Update_HeroInfo.Button_Skill);
            Assert.Equal("300", tavern.Label_SkillCost.text);
            Click(tavern.Button_SkillLvUp.GetComponent<UIButtonMessage_Plus>());
            Assert.Equal(ExchangedHero, mGame.Request<P_CZ_UpgradeActiveSkill_Req>().heroID.GetValue());

            mGame.Send(new P_ZC_UpgradeActiveSkill_Ack());
            Assert.True(mGame.RunUntil(() => Hero(ExchangedHero).activeSkillLevel.GetValue() == 2));
            Assert.Equal(GameServer.Replies.Gold - 300, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.Equal("Lv.2", tavern.Label_SkillLv.text);
        }

        [Fact]
        public void EquipmentJob_ForgesASwordAtTheSmithyAndPutsItOnAHero()
        {
            OwnHero(NewHero(OwnedHero, HeroB, 1, 1));
            SetItems(Scroll(2, 4001, 1), Stack(3, 5001, 2));
            UI_Smithy_Data smithy = OpenSmithy();
            Click(smithy.Update_Main.Button_Forge);
            Assert.Equal("100", smithy.Update_Forge.Eq_Cost.text);
            Click(smithy.Update_Forge.Button_Create);
            Assert.Equal(1u, mGame.Request<P_CZ_SynthesizeEquip_Req>().equipSynthID.GetValue());

            SetItems(Scroll(2, 4001, 0), Stack(3, 5001, 0), Equip(5, 3001));
            mGame.Send(new P_ZC_SynthesizeEquip_Ack());
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.MyResources.Res1 == GameServer.Replies.Gold - 100));
            Assert.Single(UserEquipPacket.getInstance().getEquipList(EquipTypeEnum.ET_SWORD));
            HomelandUIMnger.ShowHomelandBaseUI();
            mGame.RunFrames(3);

            UI_Hero_Data tavern = OpenTavern();
            Click(ListEntry(tavern, Row(HeroB)).HeroHeadBtn);
            Click(tavern.Update_HeroInfo.Button_Equip);
            UI_HeroEquip_SlotSub swordSlot = tavern.Update_HeroEquip.EquipSlotArray[(int)EquipTypeEnum.ET_SWORD];
            Click(swordSlot.NoneButton);
            Click(SelectEntry(tavern, 0).EquipButton);
            Click(tavern.Update_HeroEquip.SelectEquipUIChangeBtn);
            P_CZ_WearEquip_Req wear = mGame.Request<P_CZ_WearEquip_Req>();
            Assert.Equal(OwnedHero, wear.heroID.GetValue());
            Assert.Equal(5, wear.srcPos.GetValue());

            SetItems(Gone(Equip(5, 3001)));
            SetHeroItems(OwnedHero, Equip(1, 3001));
            mGame.Send(new P_ZC_WearEquip_Ack());
            Assert.True(mGame.RunUntil(() => swordSlot.EquipObj.activeSelf));
            Assert.Equal("Sword", swordSlot.EquipName.text);
            Assert.False(tavern.Update_HeroEquip.SelectEquipUI.activeSelf);
            Assert.Empty(UserEquipPacket.getInstance().getEquipList(EquipTypeEnum.ET_SWORD));
        }

        [Fact]
        public void StarButton_RefusesWithTooFewStonesAndAtTheTopStar()
        {
            OwnHero(NewHero(OwnedHero, HeroB, 1, 1));
            SetItems(Stack(4, 6051, 19));
            UI_Hero_Data tavern = OpenTavern();
            int requests = mGame.Received.Count;

            Click(ListEntry(tavern, Row(HeroB)).AddStoneBtn);
            Assert.Equal("Not enough stones.", Confirm.OKWndContent.text);
            Click(Confirm.OKWndOkBtn);

            // At the top star the button is off.
            Hero top = NewHero(OwnedHero, HeroB, 1, 1);
            top.starLevel.SetValue(3);
            OwnHero(top);
            SetItems(Stack(4, 6051, 99));
            Assert.False(ListEntry(tavern, Row(HeroB)).AddStoneBtn.enabled);
            Click(ListEntry(tavern, Row(HeroB)).AddStoneBtn);
            Assert.DoesNotContain(mGame.Received.GetRange(requests, mGame.Received.Count - requests),
                msg => msg.ID == P_CZ_UpgradeStarLevel_Req.PROTO_ID || msg.ID == P_CZ_ExchangeHero_Req.PROTO_ID);
        }

        [Fact]
        public void StarUp_CostsTheStonesOfTheHerosStarAndShowsTheStarTheServerGives()
        {
            OwnHero(NewHero(OwnedHero, HeroB, 1, 1));
            SetItems(Stack(4, 6051, 25));
            UI_Hero_Data tavern = OpenTavern();
            Click(ListEntry(tavern, Row(HeroB)).AddStoneBtn);
            UI_Hero_Star_Data star = (UI_Hero_Star_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_HeroStar);
            Assert.Equal("x20", star.CostLabel.text);
            Assert.Equal(64, star.HeroStar.width);
            Click(star.Button_Yes);
            Assert.Equal(OwnedHero, mGame.Request<P_CZ_UpgradeStarLevel_Req>().heroID.GetValue());

            Hero starred = NewHero(OwnedHero, HeroB, 1, 1);
            starred.starLevel.SetValue(2);
            SetItems(Stack(4, 6051, 5));
            mGame.Send(HeroChange(starred));
            mGame.Send(new P_ZC_UpgradeStarLevel_Ack());
            UI_HeroList_Sub entry = ListEntry(tavern, Row(HeroB));
            Assert.True(mGame.RunUntil(() => entry.StarsSprite.width == 64));
            Assert.Equal("5/40", entry.StoneLabel.text);
        }

        [Fact]
        public void SkillAndGifts_WaitForTheHerosStageAndTheGoldAndAGiftRisesOnTheReply()
        {
            OwnHero(NewHero(OwnedHero, HeroB, 1, 2));
            UI_Hero_Data tavern = OpenTavern();
            Click(ListEntry(tavern, Row(HeroB)).HeroHeadBtn);
            Click(tavern.Update_HeroInfo.Button_Skill);
            int requests = mGame.Received.Count;

            // Skill level 2 needs the second stage; the second gift too; the first costs 200 gold.
            UILabel warning = Warning;
            Click(tavern.Button_SkillLvUp.GetComponent<UIButtonMessage_Plus>());
            Assert.Equal("The skill needs the hero to advance.", warning.text);
            warning = Warning;
            Click(tavern.Button_UpgradeSkill[1].GetComponent<UIButtonMessage_Plus>());
            Assert.Equal("The hero's stage is too low.", warning.text);
            SetGold(199);
            warning = Warning;
            Click(tavern.Button_UpgradeSkill[0].GetComponent<UIButtonMessage_Plus>());
            Assert.Equal("Not enough resources", warning.text);
            Assert.DoesNotContain(mGame.Received.GetRange(requests, mGame.Received.Count - requests),
                msg => msg.ID == P_CZ_UpgradeActiveSkill_Req.PROTO_ID || msg.ID == P_CZ_HeroGiftChange_Req.PROTO_ID);

            SetGold(1000);
            Click(tavern.Button_UpgradeSkill[0].GetComponent<UIButtonMessage_Plus>());
            Click(Confirm.COWndYesBtn);
            P_CZ_HeroGiftChange_Req gift = mGame.Request<P_CZ_HeroGiftChange_Req>();
            Assert.Equal(HeroB, gift.heroTypeIndex.GetValue());
            Assert.Equal(1, gift.gift.GiftID.GetValue());
            Assert.Equal(1, gift.gift.GiftLevel.GetValue());

            mGame.Send(new P_ZC_HeroGiftChange_Ack());
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.MyResources.Res1 == 800));
            Assert.Equal(1, GameManager.UserInfoMgr.GetHeroGiftLevleByUnitIndexAndGiftID(HeroB, 1));
            Assert.Equal("Lv.1", tavern.Label_TalentLv[0].text);
        }

        [Fact]
        public void Evolve_NeedsTheHerosLevelThenRunsInTheTavernUntilTheEvolvedHeroComes()
        {
            OwnHero(NewHero(OwnedHero, HeroB, 9, 1));
            UI_Hero_Data tavern = OpenTavern();
            Click(ListEntry(tavern, Row(HeroB)).HeroHeadBtn);
            Assert.False(tavern.Update_Advance.ButtonCollider.enabled);
            Click(tavern.Update_Advance.AdvanceButton);
            Assert.Null(mGame.Request<P_CZ_EvolveHero_Req>());

            OwnHero(NewHero(OwnedHero, HeroB, 10, 1));
            Click(tavern.Update_HeroList.BackButton);
            Click(ListEntry(tavern, Row(HeroB)).HeroHeadBtn);
            Assert.True(tavern.Update_Advance.ButtonCollider.enabled);
            Click(tavern.Update_Advance.AdvanceButton);
            Click(Confirm.YNWndYesBtn);
            Assert.Equal(HeroB, mGame.Request<P_CZ_EvolveHero_Req>().heroIndex.GetValue());
            P_ZC_EvolveHero_Ack started = new P_ZC_EvolveHero_Ack();
            started.heroIndex.SetValue(HeroB);
            mGame.Send(started);
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.GetEvolvingHeroIndex() == HeroB));
            Assert.Equal(GameServer.Replies.Gold - 1000, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.False(tavern.Update_Advance.ButtonCollider.enabled);

            // The evolve takes 600 seconds; then the client asks for the evolved hero.
            float maxDelta = Time.maximumDeltaTime;
            Time.maximumDeltaTime = 601f;
            EngineHost.RunFrame(601f);
            Time.maximumDeltaTime = maxDelta;
            Assert.True(mGame.RunUntil(() => mGame.Request<P_CZ_CompleteHeroEvolve_Req>() != null));
            P_CZ_CompleteHeroEvolve_Req complete = mGame.Request<P_CZ_CompleteHeroEvolve_Req>();
            Assert.Equal(HeroB, complete.oldHeroIndex.GetValue());
            Assert.Equal(HeroB + 1, complete.newHeroIndex.GetValue());
            mGame.Send(HeroChange(NewHero(OwnedHero, (ushort)(HeroB + 1), 10, 1)));
            mGame.Send(new P_ZC_CompleteHeroEvolve_Ack());
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.GetEvolvingHeroIndex() == 0));
            Assert.Equal("Head_2052_Middle", tavern.Update_HeroList.HeroHead.spriteName);
        }

        [Fact]
        public void EquipmentSlot_OffersTheBagsEquipmentOfItsTypeAndTakesOffWhatTheHeroWears()
        {
            OwnHero(NewHero(OwnedHero, HeroB, 1, 1));
            SetHeroItems(OwnedHero, Equip(1, 3002));
            UI_Hero_Data tavern = OpenTavern();
            Click(ListEntry(tavern, Row(HeroB)).HeroHeadBtn);
            Click(tavern.Update_HeroInfo.Button_Equip);
            UI_HeroEquip_SlotSub swordSlot = tavern.Update_HeroEquip.EquipSlotArray[(int)EquipTypeEnum.ET_SWORD];
            Assert.Equal("Long sword", swordSlot.EquipName.text);

            Click(swordSlot.EquipButton);
            UILabel warning = Warning;
            Click(tavern.Update_HeroEquip.ToolbarChangeBtn);
            Assert.Equal("No equipment to wear.", warning.text);
            Assert.False(tavern.Update_HeroEquip.SelectEquipUI.activeSelf);

            Click(swordSlot.EquipButton);
            Click(tavern.Update_HeroEquip.ToolbarUnloadBtn);
            P_CZ_TakeOffEquip_Req takeOff = mGame.Request<P_CZ_TakeOffEquip_Req>();
            Assert.Equal(OwnedHero, takeOff.heroID.GetValue());
            Assert.Equal(1, takeOff.equipPos.GetValue());
            SetHeroItems(OwnedHero, Gone(Equip(1, 3002)));
            SetItems(Equip(7, 3002));
            mGame.Send(new P_ZC_TakeOffEquip_Ack());
            Assert.True(mGame.RunUntil(() => swordSlot.NoneObj.activeSelf));
            SetItems(Gone(Equip(7, 3002)));
        }

        [Fact]
        public void Strengthen_IsRefusedWithoutTheGoldAndChargedOnlyWhenTheServerAgrees()
        {
            SetItems(Equip(8, 3001), Equip(9, 3002));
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
            Click(page.Button_Strengthen);
            Assert.Equal("Not enough resources", warning.text);
            Assert.Null(mGame.Request<P_CZ_EnhenceEquip_Req>());

            SetGold(2000);
            Click(fodder.EquipButton);
            Click(fodder.EquipButton);
            Click(page.Button_Strengthen);
            P_CZ_EnhenceEquip_Req enhance = mGame.Request<P_CZ_EnhenceEquip_Req>();
            Assert.Equal(8, enhance.destEquipPos.body.characterPacket.pos.GetValue());
            Assert.Equal(9, Assert.Single(enhance.srcEquipPos).body.characterPacket.pos.GetValue());

            P_ZC_EnhenceEquip_Ack refused = new P_ZC_EnhenceEquip_Ack();
            refused.code.SetValue((ushort)Proto_Error_Enum.PEE_FAIL);
            mGame.Send(refused);
            mGame.RunFrames(5);
            Assert.Equal(2000u, GameManager.UserInfoMgr.MyResources.Res1);

            mGame.Send(new P_ZC_EnhenceEquip_Ack());
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.MyResources.Res1 == 800));
            SetItems(Gone(Equip(8, 3001)), Gone(Equip(9, 3002)));
        }

        [Fact]
        public void LeadershipWash_PaysOnTheReplyAndKeepsTheWashedSkillsOnlyWhenSaved()
        {
            Hero hero = NewHero(OwnedHero, HeroB, 1, 1);
            hero.leadershipSkillVec.Add(Leadership(1, 1, 1));
            hero.leadershipSkillVec.Add(Leadership(2, 2, 1));
            OwnHero(hero);
            SetItems(Stack(10, 7001, 1));
            UI_Hero_Data tavern = OpenTavern();
            Click(ListEntry(tavern, Row(HeroB)).HeroHeadBtn);
            Click(tavern.Update_HeroInfo.Button_Leader);
            UI_Hero_Update_HeroLeader leader = tavern.Update_HeroLeader;
            Click(leader.Passive_button_wash);
            Click(leader.pop_reset_normal_button);
            Assert.Equal("500", leader.pop_save_button_reset_label.text);

            // The first skill is locked (for a lucky stone), so the wash keeps it.
            Click(leader.AbilityListB_Grid.transform.GetChild(0).GetComponent<UI_Hero_Update_HeroLeader_subL>().Button);
            Assert.Equal("x1", leader.LockCost.text);
            Click(leader.pop_save_button_reset);
            P_CZ_HeroPassiveSkillReset_Req wash = mGame.Request<P_CZ_HeroPassiveSkillReset_Req>();
            Assert.Equal(HeroB, wash.heroTypeIndex.GetValue());
            Assert.Equal(1, wash.lockSlotID.GetValue());
            Assert.Equal(1, wash.costType.GetValue());

            P_ZC_HeroPassiveSkillReset_Ack washed = new P_ZC_HeroPassiveSkillReset_Ack();
            washed.heroTypeIndex.SetValue(HeroB);
            washed.PSkillVec.Add(Leadership(1, 1, 1));
            washed.PSkillVec.Add(Leadership(2, 2, 3));
            mGame.Send(washed);
            Assert.True(mGame.RunUntil(() => leader.pop_save_button_save.gameObject.activeSelf));
            Assert.Equal(GameServer.Replies.Gold - 500, GameManager.UserInfoMgr.MyResources.Res1);
            Assert.Equal(1, Hero(OwnedHero).leadershipSkillVec[1].skillLevel.GetValue());

            Click(leader.pop_save_button_save);
            Assert.Equal(1, mGame.Request<P_CZ_HeroVerifyPassiveSkillReset_Req>().isVerify.GetValue());
            P_ZC_HeroVerifyPassiveSkillReset_Ack saved = new P_ZC_HeroVerifyPassiveSkillReset_Ack();
            saved.heroTypeIndex.SetValue(HeroB);
            mGame.Send(saved);
            Assert.True(mGame.RunUntil(() => !leader.PopuUp.activeSelf));
            Assert.Equal(3, Hero(OwnedHero).leadershipSkillVec[1].skillLevel.GetValue());
        }

        [Fact]
        public void ExclusiveSkill_NeedsItsStageAndRisesWithTheServersHero()
        {
            OwnHero(NewHero(OwnedHero, HeroB, 1, 1));
            SetItems(Stack(11, 7002, 12));
            UI_Hero_Data tavern = OpenTavern();
            Click(ListEntry(tavern, Row(HeroB)).HeroHeadBtn);
            Click(tavern.Update_HeroInfo.Button_ExclusiveEquip);
            UI_Hero_ExclusiveEquip page = tavern.Update_ExclusiveEquip;
            Assert.Equal("5", page.LvupCost[0].text);

            // The second skill needs the second stage.
            UILabel warning = Warning;
            Click(page.SkillLvupBtns[1]);
            Assert.Equal("The hero's stage is too low.", warning.text);
            Assert.Null(mGame.Request<P_CZ_UpgradeExEquipPassiveSkill_Req>());

            Click(page.SkillLvupBtns[0]);
            P_CZ_UpgradeExEquipPassiveSkill_Req upgrade = mGame.Request<P_CZ_UpgradeExEquipPassiveSkill_Req>();
            Assert.Equal(OwnedHero, upgrade.heroInstanceID.GetValue());
            Assert.Equal(1, upgrade.slotID.GetValue());
            Hero raised = NewHero(OwnedHero, HeroB, 1, 1);
            PassiveSkillData skill = new PassiveSkillData();
            skill.slotID.SetValue(1);
            skill.skillID.SetValue(2);
            skill.skillLevel.SetValue(1);
            raised.exEquipPassiveSkills.Add(skill);
            mGame.Send(HeroChange(raised));
            SetItems(Stack(11, 7002, 7));
            mGame.Send(new P_ZC_UpgradeExEquipPassiveSkill_Ack());
            Assert.True(mGame.RunUntil(() => page.UnlockObjs[0].activeSelf));
            Assert.True(page.MaxIcon[0].gameObject.activeSelf);
        }

        #region the player and the server
        private static List<HeroControl.Hero_Gallery_Unit> Gallery
        {
            get { return HeroControl.GetInstance().GetHeroGallery(); }
        }

        private static int Row(ushort unitIndex)
        {
            return Gallery.FindIndex(unit => unit.isOneOfGrp(unitIndex));
        }

        private static Hero Hero(uint instanceId)
        {
            return GameManager.UserInfoMgr.GetHeroInfoByInstanceID(instanceId);
        }

        private void Click(Component button)
        {
            button.gameObject.SendMessage("OnClick");
            mGame.RunFrames(3);
        }

        private UI_Hero_Data OpenTavern()
        {
            UI_HomeLand_Data homeland = (UI_HomeLand_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_HomeLand);
            Click(homeland.Update_Interface.Button_Hero);
            UI_Hero_Data tavern = (UI_Hero_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Hero);
            Assert.True(tavern.gameObject.activeSelf);
            return tavern;
        }

        private UI_Smithy_Data OpenSmithy()
        {
            UI_HomeLand_Update_Interface homeland = ((UI_HomeLand_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_HomeLand)).Update_Interface;
            Click(homeland.Button_Open_BuildingList);
            foreach (UI_HomeLand_BuildingList_Sub entry in homeland.BuildingSubList)
            {
                if (entry.gameObject.activeSelf && entry.Button.Par.Obj is int type && type == (int)BuildingDetailType_Enum.BuildingDType_Smithy)
                {
                    Click(entry.Button);
                    break;
                }
            }
            UI_Smithy_Data smithy = (UI_Smithy_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Smithy);
            Assert.True(smithy.gameObject.activeSelf);
            return smithy;
        }

        private static UI_HeroList_Sub ListEntry(UI_Hero_Data tavern, int row)
        {
            return tavern.Update_HeroList.HeroListGrid.transform.Find("Hero_" + row).GetComponent<UI_HeroList_Sub>();
        }

        private static UI_HeroEquip_SlotSub SelectEntry(UI_Hero_Data tavern, int index)
        {
            return tavern.Update_HeroEquip.SelectEquipGrid.transform.Find("Equip_" + index).GetComponent<UI_HeroEquip_SlotSub>();
        }

        private static UI_HeroEquip_SlotSub StrengthenEntry(UI_Smithy_Update_Strengthen page, string name)
        {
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
                UILabel warning = GameManager._GMgr.UI_ScreenMessage.GetComponent<UI_ScreenMessage_Data>().Component_Update.Label_Error;
                warning.text = string.Empty;
                return warning;
            }
        }

        private static UI_ConfirmWnd_Update Confirm
        {
            get { return ((UI_ConfirmWnd_Data)HomelandUIMnger.GetUIData(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd)).WndUpdate; }
        }

        private void SetGold(uint gold)
        {
            P_ZC_GMAddRes_Ack set = new P_ZC_GMAddRes_Ack();
            set.resType.SetValue((byte)UI_Type_Resources.Gold);
            set.resNum.SetValue(gold);
            mGame.Send(set);
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.MyResources.Res1 == gold));
        }

        /// <summary>
        /// The server sets the player's bag at these positions (a count of 0 empties one).
        /// </summary>
        private void SetItems(params Item[] items)
        {
            SetPacketItems(ItemPacketType.IPT_CHARACTER, GameManager.UserInfoMgr.MyCharID, items);
        }

        private void SetHeroItems(uint heroInstanceId, params Item[] items)
        {
            SetPacketItems(ItemPacketType.IPT_HERO, heroInstanceId, items);
        }

        private void SetPacketItems(ItemPacketType type, uint id, Item[] items)
        {
            foreach (Item item in items)
            {
                P_ZC_ItemChanged_Ntf changed = new P_ZC_ItemChanged_Ntf();
                changed.bag.type.SetValue((byte)type);
                changed.bag.id.SetValue(id);
                changed.infos.Add(item);
                mGame.Send(changed);
            }
            Assert.True(mGame.RunUntil(() => Array.TrueForAll(items, item => InPacket(type, id, item))));
        }

        private static bool InPacket(ItemPacketType type, uint id, Item item)
        {
            Item held = ItemPacketPool.getInstance().findPackage((byte)type, id).getItemAt(item.pos.GetValue());
            return item.count.GetValue() == 0 ? held == null : held != null && held.typeID.GetValue() == item.typeID.GetValue() && held.count.GetValue() == item.count.GetValue();
        }

        /// <summary>
        /// The hero's item packet, which the client asks for when it gets a hero (the server answers
        /// it empty), filled with items.
        /// </summary>
        private void FillHeroPacket(uint heroInstanceId, params Item[] items)
        {
            Assert.True(mGame.RunUntil(() => GameManager.UserInfoMgr.getHeroItemPacket(heroInstanceId) != null));
            SetHeroItems(heroInstanceId, items);
        }

        /// <summary>
        /// The player owns the hero, in the state given, with its exclusive equipment.
        /// </summary>
        private void OwnHero(Hero hero)
        {
            uint instanceId = hero.heroInstanceId.GetValue();
            bool had = Hero(instanceId) != null;
            mGame.Send(HeroChange(hero));
            Assert.True(mGame.RunUntil(() => Hero(instanceId) != null && Hero(instanceId).unitIndex.GetValue() == hero.unitIndex.GetValue()
                && Hero(instanceId).unitLevel.GetValue() == hero.unitLevel.GetValue()));
            if (!had)
            {
                FillHeroPacket(instanceId, Equip(0, 7101));
            }
        }

        private static Hero NewHero(uint instanceId, ushort unitIndex, byte level, byte activeSkillLevel)
        {
            Hero hero = new Hero();
            hero.heroInstanceId.SetValue(instanceId);
            hero.unitIndex.SetValue(unitIndex);
            hero.unitLevel.SetValue(level);
            hero.starLevel.SetValue(1);
            hero.activeSkillLevel.SetValue(activeSkillLevel);
            hero.hasBattleAttribute.SetValue(1);
            hero.battleAttribute.attack.SetValue(120);
            hero.battleAttribute.maxHP.SetValue(900);
            return hero;
        }

        private static LeadershipAttr Leadership(byte slot, ushort skill, byte level)
        {
            LeadershipAttr attr = new LeadershipAttr();
            attr.slotID.SetValue(slot);
            attr.skillID.SetValue(skill);
            attr.skillLevel.SetValue(level);
            return attr;
        }

        private static P_ZC_HeroInfoChange_Ntf HeroChange(Hero hero)
        {
            P_ZC_HeroInfoChange_Ntf change = new P_ZC_HeroInfoChange_Ntf();
            change.heroInfo = hero;
            return change;
        }

        private static Item Stack(ushort pos, uint typeId, ushort count)
        {
            Item item = new Item();
            item.pos.SetValue(pos);
            item.typeID.SetValue(typeId);
            item.count.SetValue(count);
            item.data.category.SetValue((byte)ItemCategory.IC_NORMAL);
            return item;
        }

        private static Item Scroll(ushort pos, uint typeId, ushort count)
        {
            Item item = Stack(pos, typeId, count);
            item.data.category.SetValue((byte)ItemCategory.IC_SCROLL);
            item.data.body.scroll = new ItemData.BODY.Scroll();
            return item;
        }

        private static Item Equip(ushort pos, uint typeId)
        {
            Item item = Stack(pos, typeId, 1);
            item.data.category.SetValue((byte)ItemCategory.IC_EQUIPMENT);
            item.data.body.equipment = new ItemData.BODY.Equipment();
            item.data.body.equipment.level.SetValue(1);
            return item;
        }

        private static Item Gone(Item item)
        {
            item.count.SetValue(0);
            return item;
        }
        #endregion
    }
}
