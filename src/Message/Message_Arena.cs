/*
 * Sends arena requests and keeps static state that spans several calls. EnterArenaBattle sends the
 * entry request and then remembers the opponent's id and nickname. StartArenaBattle reuses that id
 * as the defender, so it has to follow an entry, and ClearArenaBattleStatus resets both fields.
 * QueryArenaData and ResetArenaCooldown store their argument in a public static before sending,
 * for code outside these methods to read.
 */
using System.Collections.Generic;
using inch.dramevo;

namespace Message
{
    public struct Message_Arena
    {
        static public string attackingOpponentName = string.Empty;
        static public bool QueryArenaFromUI = false;
        static public int diamondCost = 0;
        /// <summary>
        /// Zero means no opponent is chosen. StartArenaBattle sends whatever value is held,
        /// including zero after a clear.
        /// </summary>
        static private uint attackingCharID = 0;

        static public void QueryArenaData(bool fromUI)
        {
            QueryArenaFromUI = fromUI;
            P_CM_QueryArenaData_Req obj = new P_CM_QueryArenaData_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void MatchArenaOpponents()
        {
            P_CM_MatchArenaOpponents_Req obj = new P_CM_MatchArenaOpponents_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void QueryArenaRecord()
        {
            P_CM_QueryArenaRecord_Req obj = new P_CM_QueryArenaRecord_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void QueryOpponentDetailData(uint charId)
        {
            P_CM_QueryOpponentDetailData_Req obj = new P_CM_QueryOpponentDetailData_Req();
            obj.charID.SetValue(charId);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void SetArenaHeroFacia(ushort heroUnitIndex)
        {
            P_CZ_SetArenaShowedHero_Req obj = new P_CZ_SetArenaShowedHero_Req();
            obj.heroUnitIndex.SetValue(heroUnitIndex);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void QueryArenaScorePoints()
        {
            // Score points are requested through the shop-open request.
            P_CM_OpenArenaShop_Req obj = new P_CM_OpenArenaShop_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void BuyArenaGoods(ushort goodsID, ushort count)
        {
            P_CZ_BuyArenaGoods_Req obj = new P_CZ_BuyArenaGoods_Req();
            obj.GoodsID.SetValue(goodsID);
            obj.count.SetValue(count);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void PurchaseArenaTime()
        {
            P_CZ_PurchaseArenaTime_Req obj = new P_CZ_PurchaseArenaTime_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void ResetArenaCooldown(int cost)
        {
            diamondCost = cost;
            P_CZ_ResetArenaCooldown_Req obj = new P_CZ_ResetArenaCooldown_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void ClearArenaBattleStatus()
        {
            attackingCharID = 0;
            attackingOpponentName = string.Empty;
        }
        static public void EnterArenaBattle(ArenaOpponentBirefData data)
        {
            uint opponentCharID = data.charID.GetValue();
            P_CZ_EnterArenaBattle_Req obj = new P_CZ_EnterArenaBattle_Req();
            obj.opponentCharID.SetValue(opponentCharID);
            GameManager.NetMgr.SendNetMessage(obj, false, false);

            // Set after the send, so both fields describe the latest entry request whatever its
            // reply.
            attackingCharID = opponentCharID;
            attackingOpponentName = data.charNickName.GetValue();
        }

        static public void StartArenaBattle()
        {
            P_CZ_StartArenaBattle_Req obj = new P_CZ_StartArenaBattle_Req();
            // Uses the id saved by the last EnterArenaBattle rather than taking one as an
            // argument.
            obj.defenderID.SetValue(attackingCharID);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void SaveArenaArmy(List<UnitDefendInfo> units)
        {
            P_CZ_SaveArenaArmy_Req obj = new P_CZ_SaveArenaArmy_Req();
            // The caller's list is put on the request itself, not copied.
            obj.units = units;
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void QueryArenaArmy()
        {
            P_CZ_QueryArenaArmy_Req obj = new P_CZ_QueryArenaArmy_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }
    }
}
