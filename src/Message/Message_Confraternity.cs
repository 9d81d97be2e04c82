/*
 * Sends alliance requests: create, disband, list, join, leave, membership replies, rank and
 * setting changes, lookups, army contribution, treasure maps and secret ruins. Each method builds
 * one request, copies its arguments into it and passes it to GameManager.NetMgr.SendNetMessage.
 * Only ConfraternityContributeArmy keeps state: after the send it stores its caller's parameter in
 * ConfraternityContributeArmyAckParam for code outside these methods. Only
 * RemoveConfraternityContributeArmy can return without sending.
 */
using inch.dramevo;
using System.Collections.Generic;

namespace Message
{
    public struct Message_Confraternity
    {
        static public object ConfraternityContributeArmyAckParam = null;

        static public void CreateConfraternity(string name, uint iconID, UI_Type_AllianceType type)
        {
            P_CM_CreateConfraternity_Req obj = new P_CM_CreateConfraternity_Req();
            obj.name.SetValue(name);
            obj.icon.SetValue(iconID);
            // The alliance type enum is narrowed to a byte and sent as the autoJoin setting.
            obj.autoJoin.SetValue((byte)type);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void DisbandConfraternity()
        {
            P_CM_DisbandConfraternity_Req obj = new P_CM_DisbandConfraternity_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void ListConfraternity()
        {
            P_CM_ListConfraternity_Req obj = new P_CM_ListConfraternity_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void ListConfraternityMember()
        {
            P_CM_ListConfraternityMember_Req obj = new P_CM_ListConfraternityMember_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void JoinConfraternity(uint confraternityID)
        {
            P_CM_JoinConfraternity_Req obj = new P_CM_JoinConfraternity_Req();
            obj.id.SetValue(confraternityID);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void LeaveConfraternity()
        {
            P_CM_LeaveConfraternity_Req obj = new P_CM_LeaveConfraternity_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void ListJoinConfraternity()
        {
            P_CM_ListJoinConfraternity_Req obj = new P_CM_ListJoinConfraternity_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void ReplyJoinConfraternity(uint charID, bool accept)
        {
            P_CM_ReplyJoinConfraternity_Req obj = new P_CM_ReplyJoinConfraternity_Req();
            obj.charID.SetValue(charID);
            // Acceptance goes out as 1 and refusal as 0.
            obj.accept.SetValue(accept ? (byte)1 : (byte)0);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void EjectConfraternity(uint charID)
        {
            P_CM_EjectConfraternity_Req obj = new P_CM_EjectConfraternity_Req();
            obj.charID.SetValue(charID);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void ModifyConfraternityGradation(uint charID, byte gradation)
        {
            P_CM_ModifyConfraternityGradation_Req obj = new P_CM_ModifyConfraternityGradation_Req();
            obj.charID.SetValue(charID);
            obj.gradation.SetValue(gradation);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void ModifyConfraternityAutoJoin(byte type)
        {
            P_CM_ModifyConfraternityAutoJoin_Req obj = new P_CM_ModifyConfraternityAutoJoin_Req();
            obj.autoJoin.SetValue(type);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void ChangeConfraternityLeader(uint charID)
        {
            P_CM_ChangeConfraternityLeader_Req obj = new P_CM_ChangeConfraternityLeader_Req();
            obj.charID.SetValue(charID);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void ModifyConfraternityDesc(string desc)
        {
            P_CM_ModifyConfraternityDesc_Req obj = new P_CM_ModifyConfraternityDesc_Req();
            obj.desc.SetValue(desc);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void ModifyConfraternityNotice(string notice)
        {
            P_CM_ModifyConfraternityNotice_Req obj = new P_CM_ModifyConfraternityNotice_Req();
            obj.notice.SetValue(notice);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void ModifyConfraternityIcon(uint iconID)
        {
            P_CM_ModifyConfraternityIcon_Req obj = new P_CM_ModifyConfraternityIcon_Req();
            obj.icon.SetValue(iconID);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void QueryConfraternityByName(string name)
        {
            P_CM_QueryConfraternity_Req obj = new P_CM_QueryConfraternity_Req();
            // Name lookups send id 0 with the name, while QueryConfraternityByID sends the id with
            // a null name, so one request type serves both.
            obj.id.SetValue(0);
            obj.name.SetValue(name);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }


        static public void QueryConfraternityByID(ConfraternityID id)
        {
            P_CM_QueryConfraternity_Req obj = new P_CM_QueryConfraternity_Req();
            obj.id.SetValue(id.GetValue());
            obj.name.SetValue(null);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void StartContributeArmy(List<ConfraternityContributeArmyItem> requirements)
        {
            P_CM_StartConfraternityContributeArmy_Req obj = new P_CM_StartConfraternityContributeArmy_Req();
            // AddRange fills the request's own list from requirements, so later changes to the
            // caller's list don't reach it.
            obj.items.AddRange(requirements);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void TakeConfraternityContributeArmy()
        {
            P_CM_TakeConfraternityContributeArmy_Req obj = new P_CM_TakeConfraternityContributeArmy_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void ConfraternityContributeArmy(uint charID, List<ConfraternityContributeArmyItem> items, object parameter)
        {
            P_CZ_ConfraternityContributeArmy_Req obj = new P_CZ_ConfraternityContributeArmy_Req();
            obj.charID.SetValue(charID);
            // The request gets a new list holding the same items, so later adds or removes on the
            // caller's list don't reach it.
            obj.items = new List<ConfraternityContributeArmyItem>(items);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
            // Overwritten on every call, so with two contributions in flight only the later
            // parameter remains.
            ConfraternityContributeArmyAckParam = parameter;
        }

        static public void ListConfraternityContributeArmyInfo()
        {
            P_CM_ListConfraternityContributeArmyInfo_Req obj = new P_CM_ListConfraternityContributeArmyInfo_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void RemoveConfraternityContributeArmy(List<BYTE> deadAllyArmyIndices)
        {
            // An empty list sends nothing, and a null list throws a NullReferenceException at this
            // check.
            if (deadAllyArmyIndices.Count == 0)
            {
                return;
            }

            P_CM_RemoveConfraternityContributeArmy_Req obj = new P_CM_RemoveConfraternityContributeArmy_Req();
            // The caller's list object is put on the request, not copied.
            obj.armyIndexs = deadAllyArmyIndices;
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void LoadTreasureMapUsage()
        {
            P_CZ_TreasureMapLoad_Req obj = new P_CZ_TreasureMapLoad_Req();
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void UseTreasureMap(uint id)
        {
            P_CZ_UseConfraternityTreasureMap_Req obj = new P_CZ_UseConfraternityTreasureMap_Req();
            // The id is sent in the itemType field.
            obj.itemType.SetValue(id);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        static public void EnterSecretRuin(List<HeroID> heroIdList, ulong ruinId)
        {
            P_CZ_EnterConfraternitySecretRuins_Req obj = new P_CZ_EnterConfraternitySecretRuins_Req();
            // The hero list is assigned by reference, and the ruin id is sent as a 64-bit value.
            obj.vecHeroID = heroIdList;
            obj.id.SetValue(ruinId);
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }
    }
}
