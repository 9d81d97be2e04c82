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
