/*
 * Runs the house building. In the upgrade state, GetIn re-points button 1 to the house view.
 * ShowFunction pushes the house screen, resetting the UI stack unless it was opened from the UI.
 * UiHouseUI fetches the house UI object the first time it is asked for and keeps it in a static
 * field shared by all houses.
 */
using System;
using UnityEngine;
using inch.dramevo;

/// <summary>
/// 房屋
/// </summary>
public class HouseBuilding : BaseGameBuilding
{
    public static uint NowOperateHouseID = 0;         //当前要升级的房屋ID
    static private GameObject uiHouseUI;

    public HouseBuilding(UInt32 idValue)
        : base(idValue)
    {
        mBuildingType = (int)BuildingDetailType_Enum.BuildingDType_House;
    }

    public override void GetIn()
    {
        base.GetIn();

        if (nowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade)
        {
            GameObject obj = HomelandUIMnger.UiOwnerHomeLand;
            UI_HomeLand_Manager.SetButtonList_ButtonInfo(obj, 1, obj, "ShowBuildingFunction", mBuildingType, BuildingActBtnName.HouseView, UI_Type_Resources.None, 0);
        }
    }

    public static GameObject UiHouseUI
    {
        get
        {
            // Fetched again whenever the cached object is null, which by Unity's equality also
            // covers a destroyed object.
            if (uiHouseUI == null)
            {
                uiHouseUI = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Build_House);
            }
            return uiHouseUI;
        }
    }

    public void UpdatePopNum()
    {
        if (GameHomeland.gCtl.FlagUpdatePop && buildingInfoUiIndex != -1)
        {
            UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
        }
    }

    public override void UpdateMe(float timePassed)
    {
        base.UpdateMe(timePassed);

        UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
    }

    protected override void OnLevelUp()
    {
        base.OnLevelUp();
    }

    // 显示建筑物的功能
    public override void ShowFunction(bool bFromUI)
    {
        // Opened from the UI, the screen goes on top of the current stack; otherwise the stack is
        // reset.
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Build_House, 0,
            bFromUI ? UIOpenOption.None : UIOpenOption.ResetStack);
    }
}
