/*
 * Sends unit technology and unit skill upgrade requests and applies their success replies to the
 * lists in UserInfoMgr. Both request kinds store the unit index and level in the single private
 * upgradeParam. The matching OK handler reads it back, sets that unit's level to the sent level
 * plus one (adding an entry if the unit has none), zeroes upgradeParam and broadcasts to the
 * homeland UI. Because the slot is shared, a second request sent before a reply overwrites the
 * stored values. LoadTech and LoadUnitSkillData only request the lists.
 */
using System;
using ObraDor;
using inch.dramevo;

namespace Message
{
    public struct Message_Homeland
    {
        #region 科技
        /// <summary>
        /// Unit index and level of the upgrade still waiting for its reply.
        /// </summary>
        private struct UpgradeParam
        {
            public UInt16 unitIndex;
            public byte level;
        }
        private static UpgradeParam upgradeParam;
        public static void UpgradeUnitTechReq(UInt32 buildingInstID, UInt16 unitIndex, byte lv)
        {
            P_CZ_UpgradeUnitTechnology_Req req = new P_CZ_UpgradeUnitTechnology_Req();
            req.instID.SetValue(buildingInstID);
            req.unitIndex.SetValue(unitIndex);
            req.unitlevel.SetValue(lv);
            upgradeParam.unitIndex = unitIndex;
            upgradeParam.level = lv;
            GameManager.NetMgr.SendNetMessage(req);
        }

        public static void OnUpgradeUnitTechOK()
        {
            
            // Finds the unit by index. For example, a request for unit 7 at lv 3 leaves unit 7 at
            // level 4.
            TechnologyInfo info = GameManager.UserInfoMgr.MyTechnologyList.Find(
                s => s.unitIndex.GetValue() == upgradeParam.unitIndex);
            if (info == null)
            {
                TechnologyInfo newInfo = new TechnologyInfo();
                newInfo.unitIndex.SetValue(upgradeParam.unitIndex);
                // The byte cast wraps, so a stored level of 255 is written as 0.
                newInfo.unitLevel.SetValue((byte)(upgradeParam.level + 1));
                GameManager.UserInfoMgr.MyTechnologyList.Add(newInfo);
            }
            else
            {
                info.unitLevel.SetValue((byte)(upgradeParam.level + 1));
            }
            // Clears the stored request once it has been applied.
            upgradeParam.unitIndex = 0;
            upgradeParam.level = 0;
            HomelandUIMnger.BroadCast("OnUpgradeUnitTechOK");
        }
        #endregion

        #region 技能
        /// <summary>
        /// Follows the same flow as UpgradeUnitTechReq, except the level is sent as skillLevel and
        /// confirmed through OnUpgradeUnitSkillOK.
        /// </summary>
        public static void UpgradeUnitSkill(UInt32 buildingInstID, UInt16 unitIndex, byte lv)
        {
            P_CZ_UpgradeUnitSkill_Req req = new P_CZ_UpgradeUnitSkill_Req();
            req.instID.SetValue(buildingInstID);
            req.unitIndex.SetValue(unitIndex);
            req.skillLevel.SetValue(lv);
            upgradeParam.unitIndex = unitIndex;
            upgradeParam.level = lv;
            GameManager.NetMgr.SendNetMessage(req);
        }
        public static void OnUpgradeUnitSkillOK()
        {
            UnitSkillData info = GameManager.UserInfoMgr.UnitSkillData.Find(
                s => s.unitIndex.GetValue() == upgradeParam.unitIndex);
            if (info == null)
            {
                UnitSkillData newInfo = new UnitSkillData();
                newInfo.unitIndex.SetValue(upgradeParam.unitIndex);
                newInfo.skillLevel.SetValue((byte)(upgradeParam.level + 1));
                GameManager.UserInfoMgr.UnitSkillData.Add(newInfo);
            }
            else
            {
                info.skillLevel.SetValue((byte)(upgradeParam.level + 1));
            }
            upgradeParam.unitIndex = 0;
            upgradeParam.level = 0;
            HomelandUIMnger.BroadCast("OnUpgradeUnitSkillOK");
        } 

        public static void LoadUnitSkillData()
        {
            P_CZ_LoadUnitSkillData_Req req = new P_CZ_LoadUnitSkillData_Req();
            GameManager.NetMgr.SendNetMessage(req);
        }
        
        #endregion


        public static void LoadTech()
        {
            P_CZ_GetTechnologyInfo_Req sendMsg = new P_CZ_GetTechnologyInfo_Req();
            GameManager.NetMgr.SendNetMessage(sendMsg);
        }
    }
}
