/*
 * Handles the server's answer to a request to view another player's base. A nonzero code returns
 * at once and leaves all stored state untouched. On zero, it copies the defender's identity,
 * level, score, defense level, resource counts and technology list from baseData into UserInfoMgr,
 * along with the land and building lists from landData. It then sets the next view type to Viewer
 * and loads the homeland scene in viewer mode. After the scene change is requested, it puts the
 * next view type back to Owner.
 */
using UnityEngine;

using inch.dramevo;


namespace ObraDor
{
    /// <summary>
    /// 查找好友基地返回
    /// </summary>
    public class Process_P_ZC_WatchOtherLandInfo_Ack : Process_Base
    {
        #region Public Methods

        public Process_P_ZC_WatchOtherLandInfo_Ack()
            : base(142, false)
        {
            P_ZC_WatchOtherLandInfo_Ack proto = new P_ZC_WatchOtherLandInfo_Ack();
        }

        public override void OnProcessSerMsg(inch.dramevo.ProtocolBase NetMsg)
        {
            P_ZC_WatchOtherLandInfo_Ack proto = (P_ZC_WatchOtherLandInfo_Ack)NetMsg;

            if (proto.code.GetValue() == 0)
            {
                Debug.Log("WatchOtherLandInfoAck ok.");
            }
            else
            {
                return;
            }


            DefenderBaseData BaseData = proto.baseData;

            GameManager.UserInfoMgr.DefRoleID.SetValue(BaseData.defenderRoleID.GetValue());
            GameManager.UserInfoMgr.DefNickName = BaseData.defenderNickName;
            GameManager.UserInfoMgr.DefUserLevel = BaseData.defenderLevel.GetValue();
            GameManager.UserInfoMgr.DefScore = (int)BaseData.defenderScore.GetValue();
            GameManager.UserInfoMgr.DefCastleDefLevel = BaseData.defenderDefLevel.GetValue();
            GameManager.UserInfoMgr.DefSnatchRes1Num = BaseData.defenderRes1Num.GetValue();
            GameManager.UserInfoMgr.DefSnatchRes2Num = BaseData.defenderRes2Num.GetValue();
            GameManager.UserInfoMgr.DefTechnologyInfo = BaseData.vecTechnologyInfos;

            GameManager.UserInfoMgr.SetNextViewerType(HomelandViewerType.Viewer);
            DefenderLandData LandData = proto.landData;
            GameManager.UserInfoMgr.DefLandInfo = LandData.vecDefenderLandInfo;
            GameManager.UserInfoMgr.DefBuildingBInfo = LandData.vecDefenderBuildingInfo;


            // This check relies on SetNextViewerType above having set NextViewerType, so the scene
            // change runs only when that setter stored Viewer.
            if (GameManager.UserInfoMgr.NextViewerType == HomelandViewerType.Viewer)
            {
                GameHomeland.CurrentViewerType = HomelandViewerType.Viewer;
                GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand,LoadingUITypeEnum.Normal, false);
                //如果是进入他人基地，下次进入时是自己基地
                GameManager.UserInfoMgr.SetNextViewerType(HomelandViewerType.Owner);
            }
        }
        #endregion
    }
}
