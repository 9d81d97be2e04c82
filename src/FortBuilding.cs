/*
 * Runs the fort building used for PVP defense. In the normal state, selecting it builds its own
 * one-button menu that leads to troop deployment. Its function switches the homeland into the PVP
 * defense scene. The deploy button is shown after setup once the level is above 0, and again after
 * each level-up.
 */
using System;
using UnityEngine;
using inch.dramevo;
using FenreBex;

/// <summary>
/// 防御(威望)建筑  PVP防卫战
/// </summary>
public class FortBuilding : BaseGameBuilding
{
    public FortBuilding(UInt32 idValue)
        : base(idValue)
    {
        mBuildingType = (int)BuildingDetailType_Enum.BuildingDType_Fort;
    }

    public override void SetupMe(BuildingInfo bInfo, BuildingUpgradeInfo bUpInfo)
    {
        base.SetupMe(bInfo, bUpInfo);

        // fortress的level是从1开始的
        if (level > 0)
        {
            HomelandUIMnger.ShowDeployButton();
        }

    }
    /// <summary>
    /// The normal state skips base.GetIn and builds the button list itself: it starts the list with
    /// the building's table icon, adds one deploy button and opens the list. Other states use the
    /// base menu, and the upgrade state re-points button 1 to deploy.
    /// </summary>
    public override void GetIn()
    {

        GameObject obj = HomelandUIMnger.UiOwnerHomeLand;

        if (nowStatus == BuildingStateType_Enum.BuildingStateType_Normal)
        {
            BuildingInfoC_Reader infoReader = DataReaderClassEx<BuildingInfoC,BuildingInfoC_Reader>.getInstance();
            int icon = infoReader.getInfo(mBuildingType).IconID.GetValue();
            UI_HomeLand_Manager.SetButtonList_Init(obj, 1, icon);

            UI_HomeLand_Manager.SetButtonList_ButtonInfo(obj, 1, obj, "ShowBuildingFunction", mBuildingType, BuildingActBtnName.FortDeploy, UI_Type_Resources.None, 0);
            UI_HomeLand_Manager.SetButtonList_Open(obj);

            // While guide actions are queued, any touch tips on screen are cleared.
            if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
            {
                UITouchTipsManager.getInstance().Clear_All_Tips();
            }


            // Reports that the defend-army UI is shown.
            JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_DEFENDARMY, true);
        }
        else
        {
            base.GetIn();

            if (nowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade)
            {
                UI_HomeLand_Manager.SetButtonList_ButtonInfo(obj, 1, obj, "ShowBuildingFunction", mBuildingType, BuildingActBtnName.FortDeploy, UI_Type_Resources.None, 0);
            }
        }
    }

    // 显示建筑物的功能
    public override void ShowFunction(bool bFromUI)
    {
        GameHomeland.gCtl.Change2DefenceScene(true, UI_Defense_Data.DEFENSE_TYPE.DT_PVP);
    }

    protected override void OnLevelUp()
    {
        base.OnLevelUp();

        HomelandUIMnger.ShowDeployButton();

    }
    /// <summary>
    /// Only the build, upgrade and normal states respond. The new marker for this building type is
    /// removed locally and saved to the server, the new icon is detached, and then GetIn runs. Any
    /// other state returns false.
    /// </summary>
    public override bool ClickMe()
    {
        if (nowStatus == BuildingStateType_Enum.BuildingStateType_Build ||
            nowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade ||
            nowStatus == BuildingStateType_Enum.BuildingStateType_Normal)
        {
            NewStatusMgr.GetInstance().PopNewStatus(inch.dramevo.CustomDataTypeEnum.CDTE_BUILDING_NEW, (uint)mBuildingType);
            NewStatusMgr.GetInstance().SaveNewDataToSrv(inch.dramevo.CustomDataTypeEnum.CDTE_BUILDING_NEW);
            DettachBuildingNewIcon();
            GetIn();
            return true;
        }
        return false;
    }
    public override void UnselectMeImp()
    {
        // Deselecting the fort drops all queued guide actions.
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().ClearAllAction();
        }
    }

}
