/*
 * Handles arena replies and notifications from the server. Each class registers its
 * OnProcessSerMsg for one protocol id through the Process_Base constructor. Each handler casts the
 * incoming message and usually treats code 0 as success. It then updates GameManager.UserInfoMgr,
 * broadcasts a named HomelandUIMnger event, or both. The defense lineup relies on a shared changed
 * flag: Process_P_MC_SavedArenaArmyData_Ntf sets it, Process_P_MC_QueryArenaData_Ack resaves the
 * lineup while it is set, and Process_P_ZC_SaveArenaArmy_Ack clears it and queries again.
 */
using System.Collections.Generic;
using inch.dramevo;
using Message;

// 竞技场接收的消息

namespace ObraDor
{
    /// <summary>
    /// 系统公告通知
    /// </summary>
    public class Process_P_MC_SysNotice_Brd : Process_Base
    {
        public Process_P_MC_SysNotice_Brd()
            : base(Proto_P_MC.Proto_P_MC_SynNotice_Brd, false)
        {
            // The message object is created and dropped, so only its constructor's side effects
            // matter here; every handler constructor below repeats this pattern.
            new P_MC_SysNotice_Brd();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_SysNotice_Brd msg = NetMsg as P_MC_SysNotice_Brd;
        }
    }
    /// <summary>
    /// 查询竞技场信息回复
    /// </summary>
    public class Process_P_MC_QueryArenaData_Ack : Process_Base
    {
        public Process_P_MC_QueryArenaData_Ack()
            : base(Proto_P_MC.Proto_P_MC_QUERY_ARENA_DATA_ACK, false)
        {
            new P_MC_QueryArenaData_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_QueryArenaData_Ack msg = NetMsg as P_MC_QueryArenaData_Ack;
            UserInfoManager mgr = GameManager.UserInfoMgr;
            // A nonzero code leaves rank data unchanged and broadcasts nothing.
            if (msg.code.GetValue() == 0)
            {
                // While the defend-army flag is set, the lineup is resent instead of rank data
                // being shown. Trace: flag true, so the save is sent; the save ack arrives with
                // code 0, which clears the flag and calls QueryArenaData(false); this ack then
                // arrives again, takes the first branch, stores rankData and broadcasts.
                if(!mgr.GetDefendArmyChanged())
                {
                    // Rank data is stored before the broadcast so OnQueryArenaDataAck listeners
                    // read the new values.
                    GameManager.UserInfoMgr.SetArenaRankData(msg.rankData);
                    HomelandUIMnger.BroadCast("OnQueryArenaDataAck");
                }
                else
                {
                    Message_Arena.SaveArenaArmy(mgr.ArenaDefense);
                }
            }
        }
    }
    /// <summary>
    /// 防守阵型数据推送
    /// </summary>
    public class Process_P_ZC_QueryArenaArmy_Ack : Process_Base
    {
        public Process_P_ZC_QueryArenaArmy_Ack()
            : base(Proto_P_GC.Proto_P_ZC_QUERY_ARENA_ARMY_ACK, false)
        {
            new P_ZC_QueryArenaArmy_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_QueryArenaArmy_Ack msg = NetMsg as P_ZC_QueryArenaArmy_Ack;
            // A null units list is ignored, so the previously stored defense is kept.
            if (msg.code.GetValue() == 0 && msg.units != null)
            {
                GameManager.UserInfoMgr.SetArenaDefense(msg.units);
            }
        }
    }
    /// <summary>
    /// 查看玩家信息数据返回
    /// </summary>

    public class Process_P_MC_QueryOpponentDetailData_Ack : Process_Base
    {
        public Process_P_MC_QueryOpponentDetailData_Ack()
            : base(Proto_P_MC.Proto_P_MC_QUERY_OPPONENT_DETAIL_DATA_ACK, false)
        {
            new P_MC_QueryOpponentDetailData_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_QueryOpponentDetailData_Ack msg = NetMsg as P_MC_QueryOpponentDetailData_Ack;
            if (msg.code.GetValue() == 0)
            {
                // Only a successful reply opens the detail view, with detailData passed as the
                // event argument.
                HomelandUIMnger.BroadCast("OpenPlayerDetailUI", msg.detailData);
            }
        }
    }

    /// <summary>
    /// 竞技场对战记录查询结果返回
    /// </summary>
    public class Process_P_MC_QueryArenaRecord_Ack : Process_Base
    {
        public Process_P_MC_QueryArenaRecord_Ack()
            : base(Proto_P_MC.Proto_P_MC_QUERY_ARENA_RECORD_ACK, false)
        {
            new P_MC_QueryArenaRecord_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_QueryArenaRecord_Ack msg = NetMsg as P_MC_QueryArenaRecord_Ack;
            // Records are broadcast without checking a result code.
            HomelandUIMnger.BroadCast("OpenRecordUI", msg.records);
        }
    }
    /// <summary>
    /// 设置展示武将返回
    /// </summary>

    public class Process_P_ZC_SetArenaShowedHero_Ack : Process_Base
    {
        public Process_P_ZC_SetArenaShowedHero_Ack()
            : base(Proto_P_GC.Proto_P_ZC_SET_ARENA_SHOWED_HERO_ACK, false)
        {
            new P_ZC_SetArenaShowedHero_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_SetArenaShowedHero_Ack msg = NetMsg as P_ZC_SetArenaShowedHero_Ack;
            if (msg.code.GetValue() == 0)
            {
                HomelandUIMnger.BroadCast("OnChangeHeadIconSuccess");
            }
        }
    }
    /// <summary>
    /// 竞技场对手匹配结果返回
    /// </summary>

    public class Process_P_MC_MatchArenaOpponents_Ack : Process_Base
    {
        public Process_P_MC_MatchArenaOpponents_Ack()
            : base(Proto_P_MC.Proto_P_MC_MATCH_ARENA_OPPONENTS_ACK, false)
        {
            new P_MC_MatchArenaOpponents_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_MatchArenaOpponents_Ack msg = NetMsg as P_MC_MatchArenaOpponents_Ack;
            if (msg.code.GetValue() == 0)
            {
                // The opponents are stored before the broadcast so listeners read the new list.
                GameManager.UserInfoMgr.SetArenaOpponents(msg.opponents);
                HomelandUIMnger.BroadCast("OnMatchArenaOpponentsAck");
            }
        }
    }

    public class Process_P_MC_ArenaRankChange_Ntf : Process_Base
    {
        public Process_P_MC_ArenaRankChange_Ntf()
            : base(Proto_P_MC.Proto_P_MC_ARENA_RANK_CHANGE_NTF, false)
        {
            new P_MC_ArenaRankChange_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_ArenaRankChange_Ntf msg = NetMsg as P_MC_ArenaRankChange_Ntf;
            // Writes only the rank value into the existing SelfArenaRank object, and there is no
            // code check.
            GameManager.UserInfoMgr.SelfArenaRank.rank.SetValue(msg.rank.GetValue());
            HomelandUIMnger.BroadCast("OnArenaRankChange");
        }
    }
    /// <summary>
    /// 竞技场商城物品数量及竞技场点数通知
    /// </summary>

    public class Process_P_MC_OpenArenaShop_Ack : Process_Base
    {
        public Process_P_MC_OpenArenaShop_Ack()
            : base(Proto_P_MC.Proto_P_MC_OPEN_ARENA_SHOP_ACK, false)
        {
            new P_MC_OpenArenaShop_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_OpenArenaShop_Ack msg = NetMsg as P_MC_OpenArenaShop_Ack;
            // Only the arena point value is forwarded, and the message is not checked for a code.
            HomelandUIMnger.BroadCast("OnOpenArenaShopAck", msg.arenaPoint.GetValue());
        }
    }
    /// <summary>
    /// 购买竞技场物品回复
    /// </summary>

    public class Process_P_ZC_BuyArenaGoods_Ack : Process_Base
    {
        public Process_P_ZC_BuyArenaGoods_Ack()
            : base(Proto_P_GC.Proto_P_ZC_BUY_ARENA_GOODS_ACK, false)
        {
            new P_ZC_BuyArenaGoods_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_BuyArenaGoods_Ack msg = NetMsg as P_ZC_BuyArenaGoods_Ack;
            if (msg.code.GetValue() == 0)
            {
                HomelandUIMnger.BroadCast("OnBuyArenaItemSuccess");
            }
        }
    }

    /// <summary>
    /// 重置挑战CD时间返回
    /// </summary>

    public class Process_P_ZC_ResetArenaCooldown_Ack : Process_Base
    {
        public Process_P_ZC_ResetArenaCooldown_Ack()
            : base(Proto_P_GC.Proto_P_ZC_RESET_ARENA_COOLDOWN_ACK, false)
        {
            new P_ZC_ResetArenaCooldown_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_ResetArenaCooldown_Ack msg = NetMsg as P_ZC_ResetArenaCooldown_Ack;
            if (msg.code.GetValue() == 0)
            {
                // Diamonds are deducted locally only on success, using the cost left in
                // Message_Arena.diamondCost before the request. Zeroing the field afterwards keeps
                // a later ack from deducting the same cost again. On failure the stored cost stays
                // as it was.
                HomelandUIMnger.BroadCast("OnResetArenaCooldownSuccess");
                UserInfoManager mgr = GameManager.UserInfoMgr;
                mgr.DiamondSpendNoCheck(Message_Arena.diamondCost, true);
                Message_Arena.diamondCost = 0;
            }
        }
    }

    /// <summary>
    /// 购买挑战次数返回
    /// </summary>

    public class Process_P_ZC_PurchaseArenaTime_Ack : Process_Base
    {
        public Process_P_ZC_PurchaseArenaTime_Ack()
            : base(Proto_P_GC.Proto_P_ZC_PURCHASE_ARENA_TIME_ACK, false)
        {
            new P_ZC_PurchaseArenaTime_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_PurchaseArenaTime_Ack msg = NetMsg as P_ZC_PurchaseArenaTime_Ack;
            if (msg.code.GetValue() == 0)
            {
                HomelandUIMnger.BroadCast("OnPurchaseArenaTimeSuccess");
                UserInfoManager mgr = GameManager.UserInfoMgr;
                // Reads and clears Message_Battle.diamondCost, not the Message_Arena field that
                // the cooldown reset uses.
                mgr.DiamondSpendNoCheck(Message_Battle.diamondCost, true);
                Message_Battle.diamondCost = 0;
            }
        }
    }

    /// <summary>
    /// 请求进入竞技场战斗返回
    /// </summary>
    public class Process_P_ZC_EnterArenaBattle_Ack : Process_Base
    {
        public Process_P_ZC_EnterArenaBattle_Ack()
            : base(Proto_P_GC.Proto_P_ZC_ENTER_ARENA_BATTLE_ACK, false)
        {
            new P_ZC_EnterArenaBattle_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_EnterArenaBattle_Ack msg = NetMsg as P_ZC_EnterArenaBattle_Ack;
            // Code 0 starts the battle. Codes 110, 111 and 112 each broadcast their own UI event
            // and leave the battle status as it is. Any other code clears the battle status.
            if (msg.code.GetValue() == 0)
            {
                Message_Arena.StartArenaBattle();
            }
            else if(msg.code.GetValue() == 110)
            {
                HomelandUIMnger.BroadCast("OnArenaInFighting");
            }
            else if (msg.code.GetValue() == 111)
            {
                HomelandUIMnger.BroadCast("OnArenaOpponnetRankChanged");
            }
            else if (msg.code.GetValue() == 112)
            {
                HomelandUIMnger.BroadCast("OnArenaSelfBeFighting");
            }
            else
            {
                Message_Arena.ClearArenaBattleStatus();
            }
        }
    }

    /// <summary>
    /// 竞技场开始战斗返回
    /// </summary>

    public class Process_P_ZC_StartArenaBattle_Ack : Process_Base
    {
        public Process_P_ZC_StartArenaBattle_Ack()
            : base(Proto_P_GC.Proto_P_ZC_START_ARENA_BATTLE_ACK, false)
        {
            new P_ZC_StartArenaBattle_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_StartArenaBattle_Ack msg = NetMsg as P_ZC_StartArenaBattle_Ack;
            if (msg.code.GetValue() == 0)
            {
                //切换至战斗场景
                GameAttack.battleType = BattleType.Arena; //设置这是竞技场战斗
                GameManager.ChangeScene(GameStateEnum.GameState_GameAttack, LoadingUITypeEnum.Normal, false);
            }
        }
    }

    /// <summary>
    /// 竞技场战斗数据返回
    /// </summary>
    public class Process_P_ZC_ArenaOpponentBattleData_Ntf : Process_Base
    {
        public Process_P_ZC_ArenaOpponentBattleData_Ntf()
            : base(Proto_P_GC.Proto_P_ZC_ARENA_OPPONENT_BATTLE_DATA_NTF, false)
        {
            new P_ZC_ArenaOpponentBattleData_Ntf();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_ArenaOpponentBattleData_Ntf msg = NetMsg as P_ZC_ArenaOpponentBattleData_Ntf;

            UserInfoManager usrInfoMgr = GameManager.UserInfoMgr;
            // The hero list is emptied first so it holds only this message's heroes. Only the
            // heroInfo of each entry is kept; the items are not stored.
            usrInfoMgr.ServerDefenceHeroInfo.Clear();
            if (msg.heros.Count > 0)
            {
                msg.heros.ForEach((HeroAndItemInfo ele) =>
                {
                    usrInfoMgr.ServerDefenceHeroInfo.Add(ele.heroInfo);
                });
            }
            else
            {
                usrInfoMgr.ServerDefenceHeroInfo.Clear();
            }

            // An empty units list clears the stored army. Otherwise the message's units replace
            // the stored army and DefLandID is reset to 0.
            if (msg.units.Count == 0){
                usrInfoMgr.ServerDefenceArmyInfoMainLand.Clear();
            }
            else{
                usrInfoMgr.ServerDefenceArmyInfoMainLand = msg.units;
                usrInfoMgr.DefLandID = 0;
            }

            // Technology and alliance science are replaced on every message, even when empty.
            usrInfoMgr.DefTechnologyInfo = msg.unitTecnology;
            usrInfoMgr.DefAllianceTechList = msg.vecScience;
        }

    }

    /// <summary>
    /// 通报竞技场战斗结果
    /// </summary>

    public class Process_P_ZC_ArenaBattleResult_Ntf : Process_Base
    {
        public Process_P_ZC_ArenaBattleResult_Ntf()
            : base(Proto_P_GC.Proto_P_ZC_ARENA_BATTLE_RESULT_NTF, false)
        {
            new P_ZC_ArenaBattleResult_Ntf();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_ArenaBattleResult_Ntf msg = NetMsg as P_ZC_ArenaBattleResult_Ntf;
            // The result value is forwarded as it is, with no code check.
            HomelandUIMnger.BroadCast("OnArenaBattleResultNtf", msg.result.GetValue());
        }
    }

    /// <summary>
    /// 通知有新对战记录产生
    /// </summary>
    public class Process_P_MC_NewArenaRecord_Ntf : Process_Base
    {
        public Process_P_MC_NewArenaRecord_Ntf()
            : base(Proto_P_MC.Proto_P_MC_NEW_ARENA_RECORD_NOTIFICATION, false)
        {
            new P_MC_NewArenaRecord_Ntf();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_NewArenaRecord_Ntf msg = NetMsg as P_MC_NewArenaRecord_Ntf;
        }
    }
    /// <summary>
    /// 通知有对战记录被删除
    /// </summary>
    public class Process_P_MC_DeleteArenaRecord_Ntf : Process_Base
    {
        public Process_P_MC_DeleteArenaRecord_Ntf()
            : base(Proto_P_MC.Proto_P_MC_DELETE_ARENA_RECORD_NOTIFICATION, false)
        {
            new P_MC_DeleteArenaRecord_Ntf();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_DeleteArenaRecord_Ntf msg = NetMsg as P_MC_DeleteArenaRecord_Ntf;
        }
    }

    /// <summary>
    /// 保存防守阵容返回码
    /// </summary>
    public class Process_P_ZC_SaveArenaArmy_Ack : Process_Base
    {
        public Process_P_ZC_SaveArenaArmy_Ack()
            : base(Proto_P_GC.Proto_P_ZC_SAVE_ARENA_ARMY_ACK, false)
        {
            new P_ZC_SaveArenaArmy_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_SaveArenaArmy_Ack msg = NetMsg as P_ZC_SaveArenaArmy_Ack;
            UserInfoManager mgr = GameManager.UserInfoMgr;
            // Runs only when the save succeeded and the flag is still set. Clearing the flag after
            // QueryArenaData makes the next Process_P_MC_QueryArenaData_Ack store rank data
            // instead of saving again.
            if (msg.code.GetValue() == 0 && mgr.GetDefendArmyChanged())
            {
                Message_Arena.QueryArenaData(false);
                mgr.SetDefendArmyChanged(false);
            }
        }
    }

    /// <summary>
    /// 服务器保存的竞技场阵容数据
    /// </summary>
    public class Process_P_MC_SavedArenaArmyData_Ntf : Process_Base
    {
        public Process_P_MC_SavedArenaArmyData_Ntf()
            : base(Proto_P_MC.Proto_P_MC_SAVED_ARENA_ARMY_DATA_NTF, false)
        {
            new P_MC_SavedArenaArmyData_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_SavedArenaArmyData_Ntf msg = NetMsg as P_MC_SavedArenaArmyData_Ntf;
            // The comparison runs only when the query came from the UI; otherwise the changed flag
            // keeps its value. Heroes are compared first, and unit technology and skills are
            // checked only if no hero difference was found.
            if (Message_Arena.QueryArenaFromUI)
            {
                UserInfoManager mgr = GameManager.UserInfoMgr;
                bool changed = false;
                ArenaArmyData ad = msg.arenaArmy;
                if (!changed)
                {
                    changed = CheckHerosChanged(ad.heros);
                }
                if (!changed)
                {
                    changed = CheckUnitsChanged(ad.unitTecnology, ad.unitSkill);
                }
                mgr.SetDefendArmyChanged(changed);
            }
        }

        /// <summary>
        /// Returns true at the first difference between the server's saved heroes and the client's.
        /// Each server hero is looked up on the client by unitIndex and compared field by field.
        /// Its equipment is then matched by typeID and compared affix by affix. An empty server
        /// list returns false.
        /// </summary>
        private bool CheckHerosChanged(List<HeroAndItemInfo> heros)
        {
            UserInfoManager mgr = GameManager.UserInfoMgr;
            HeroAllInfo hai = null;
            foreach (HeroAndItemInfo info in heros)
            {
                ushort unitIndex = info.heroInfo.unitIndex.GetValue();
                uint heroId = info.heroInfo.heroInstanceId.GetValue();

                mgr.getHeroAllInfoByUnitIndex(unitIndex, out hai, false);

                // CompareServerHeroInfo returns true for equal heroes, the opposite sense of this
                // method, hence the negation.
                if (!CompareServerHeroInfo(hai.serverHeroInfo, info.heroInfo))
                {
                    return true;
                }

                ItemPacket ip = mgr.getHeroItemPacket(heroId);
                Item[] clientItems = ip.getAllItem();
                // A null client item array skips the item comparison for this hero. Otherwise the
                // counts must match; for example, three client items against two server items
                // returns true.
                if (clientItems != null)
                {
                    if (clientItems.Length != info.items.Count)
                    {
                        return true;
                    }

                    for (int i = 0; i < clientItems.Length; i++)
                    {
                        uint itemId = clientItems[i].typeID.GetValue();
                        // Items are matched by typeID, so their order in either list does not
                        // matter.
                        Item item = info.items.Find(s => s.typeID.GetValue() == itemId);
                        if (item == null)
                        {
                            return true;
                        }
                        if (!CompareServerEquip(clientItems[i].data.body.equipment.affixs, item.data.body.equipment.affixs))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true only when all of these match: level, state, star level, active skill level,
        /// and all four attribute lists. The checks run in that order and stop at the first
        /// mismatch.
        /// </summary>
        private bool CompareServerHeroInfo(Hero clientHero, Hero serverHero)
        {
            if (clientHero.unitLevel.GetValue() != serverHero.unitLevel.GetValue())
            {
                return false;
            }
            if (clientHero.heroState.GetValue() != serverHero.heroState.GetValue())
            {
                return false;
            }
            if (clientHero.starLevel.GetValue() != serverHero.starLevel.GetValue())
            {
                return false;
            }
            if (clientHero.activeSkillLevel.GetValue() != serverHero.activeSkillLevel.GetValue())
            {
                return false;
            }
            if (!CompareServerGiftAttr(clientHero.giftVec, serverHero.giftVec))
            {
                return false;
            }
            if (!CompareServerLeadershipAttr(clientHero.leadershipSkillVec, serverHero.leadershipSkillVec))
            {
                return false;
            }
            if (!CompareServerHeroSkillAttr(clientHero.skillVec, serverHero.skillVec))
            {
                return false;
            }
            if (!CompareServerPassiveSkillData(clientHero.exEquipPassiveSkills, serverHero.exEquipPassiveSkills))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The counts must match, and each client gift must have a server gift with the same GiftID
        /// and GiftLevel, in any order. For example, client [(5,2),(7,1)] and server [(7,1),(5,2)]
        /// compare equal, but server [(5,3),(7,1)] does not.
        /// </summary>
        private bool CompareServerGiftAttr(List<GiftAttr> clientGiftAttrs, List<GiftAttr> serverGiftAttrs)
        {
            if (clientGiftAttrs.Count != serverGiftAttrs.Count)
            {
                return false;
            }

            for (int i = 0, count = clientGiftAttrs.Count; i < count; i++)
            {
                uint giftId = clientGiftAttrs[i].GiftID.GetValue();
                GiftAttr svAttr = serverGiftAttrs.Find(s => s.GiftID.GetValue() == giftId);
                if (svAttr == null)
                {
                    return false;
                }
                if (clientGiftAttrs[i].GiftLevel.GetValue() != svAttr.GiftLevel.GetValue())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Uses the same count check, id lookup and level comparison as the gift check, keyed by
        /// skillID.
        /// </summary>
        private bool CompareServerLeadershipAttr(List<LeadershipAttr> clientLeadershipAttrs, List<LeadershipAttr> serverLeadershipAttrs)
        {
            if (clientLeadershipAttrs.Count != serverLeadershipAttrs.Count)
            {
                return false;
            }

            for (int i = 0, count = clientLeadershipAttrs.Count; i < count; i++)
            {
                uint skillId = clientLeadershipAttrs[i].skillID.GetValue();
                LeadershipAttr svAttr = serverLeadershipAttrs.Find(s => s.skillID.GetValue() == skillId);
                if (svAttr == null)
                {
                    return false;
                }
                if (clientLeadershipAttrs[i].skillLevel.GetValue() != svAttr.skillLevel.GetValue())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Keyed by skillID. AdditionRate, singleAdditionValue, skillLevel and sumAdditionValue
        /// must all match.
        /// </summary>
        private bool CompareServerHeroSkillAttr(List<HeroSkillAttr> clientHeroSkillAttrs, List<HeroSkillAttr> serverHeroSkillAttrs)
        {
            if (clientHeroSkillAttrs.Count != serverHeroSkillAttrs.Count)
            {
                return false;
            }

            for (int i = 0, count = clientHeroSkillAttrs.Count; i < count; i++)
            {
                uint skillId = clientHeroSkillAttrs[i].skillID.GetValue();
                HeroSkillAttr svAttr = serverHeroSkillAttrs.Find(s => s.skillID.GetValue() == skillId);
                if (svAttr == null)
                {
                    return false;
                }
                if (clientHeroSkillAttrs[i].AdditionRate.GetValue() != svAttr.AdditionRate.GetValue() ||
                    clientHeroSkillAttrs[i].singleAdditionValue.GetValue() != svAttr.singleAdditionValue.GetValue() ||
                    clientHeroSkillAttrs[i].skillLevel.GetValue() != svAttr.skillLevel.GetValue() ||
                    clientHeroSkillAttrs[i].sumAdditionValue.GetValue() != svAttr.sumAdditionValue.GetValue())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Uses the same check keyed by skillID, comparing skillLevel.
        /// </summary>
        private bool CompareServerPassiveSkillData(List<PassiveSkillData> clientPassiveSkillDatas, List<PassiveSkillData> serverPassiveSkillDatas)
        {
            if (clientPassiveSkillDatas.Count != serverPassiveSkillDatas.Count)
            {
                return false;
            }

            for (int i = 0, count = clientPassiveSkillDatas.Count; i < count; i++)
            {
                uint skillId = clientPassiveSkillDatas[i].skillID.GetValue();
                PassiveSkillData svAttr = serverPassiveSkillDatas.Find(s => s.skillID.GetValue() == skillId);
                if (svAttr == null)
                {
                    return false;
                }
                if (clientPassiveSkillDatas[i].skillLevel.GetValue() != svAttr.skillLevel.GetValue())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Equal when both affix lists have the same count and each client affix id appears on the
        /// server side with the same level.
        /// </summary>
        private bool CompareServerEquip(List<AffixData> clientEquip, List<AffixData> serverEquip)
        {
            if (clientEquip.Count != serverEquip.Count)
            {
                return false;
            }

            for (int i = 0, count = clientEquip.Count; i < count; i++)
            {
                uint affixId = clientEquip[i].id.GetValue();
                AffixData svAttr = serverEquip.Find(s => s.id.GetValue() == affixId);
                if (svAttr == null)
                {
                    return false;
                }
                if (clientEquip[i].level.GetValue() != svAttr.level.GetValue())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when the client's unit technology or unit skill levels differ from the
        /// server's saved copy. List sizes are compared first; for example, four client
        /// technologies against five server entries returns true at once. Then each server entry's
        /// level is checked against the client's level for its unitIndex.
        /// </summary>
        private bool CheckUnitsChanged(List<TechnologyInfo> tech, List<UnitSkillData> skill)
        {
            UserInfoManager mgr = GameManager.UserInfoMgr;
            if (mgr.MyTechnologyList.Count != tech.Count)
            {
                return true;
            }
            if (mgr.UnitSkillData.Count != skill.Count)
            {
                return true;
            }

            foreach (TechnologyInfo ti in tech)
            {
                uint unitIndex = ti.unitIndex.GetValue();
                // unitIndex is narrowed to ushort for the client lookup.
                int clientLevel = mgr.GetMyUnitLevel((ushort)unitIndex);
                int serverLevel = ti.unitLevel.GetValue();
                if (clientLevel != serverLevel)
                {
                    return true;
                }
            }
            foreach (UnitSkillData usd in skill)
            {
                uint unitIndex = usd.unitIndex.GetValue();
                int clientLevel = mgr.GetUnitSkillLevel((ushort)unitIndex);
                int serverLevel = usd.skillLevel.GetValue();
                if (clientLevel != serverLevel)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
