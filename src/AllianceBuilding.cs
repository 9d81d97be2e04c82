/*
 * Alliance hall building. In the upgrade state it adds a view-alliance button to slot 1 of the
 * homeland panel. Its function opens the alliance main panel for a player in an alliance, or the
 * alliance list for a player without one.
 */
using UnityEngine;


public class AllianceBuilding : BaseGameBuilding
{
    public   enum AllienceStatusEnum
    {
        ASE_MAIN = 0,
        ASE_LIST,
        ASE_PLAYERLIST,
        ASE_SEARCH,
        ASE_COUNT,
    }



	public AllianceBuilding(uint id)
		: base(id)
	{
        mBuildingType = (int)BuildingDetailType_Enum.BuildingDType_Alliance;
	}
        
	public override void GetIn()
	{
		base.GetIn();
		if (nowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade)
		{

			GameObject ownUI = HomelandUIMnger.UiOwnerHomeLand;
			UI_HomeLand_Manager.SetButtonList_ButtonInfo(ownUI, 1,
				ownUI, "ShowBuildingFunction", mBuildingType, BuildingActBtnName.ViewAlliance, UI_Type_Resources.None, 0);
		}
	}

	public override void ShowFunction(bool bFromUI)
    {
        // Membership is read from the user's alliance info on every call, so the chosen panel
        // follows the current state.
        bool bHasConfraternity = GameManager.UserInfoMgr.GetUserAllianceInfo().hasConfraternity;

        var ui_object = bHasConfraternity ? UI_Manager.UI_ObjectType.ResObject_Alliance_Main : UI_Manager.UI_ObjectType.ResObject_Alliance_List;

        // Opened from the UI, the previous step is hidden and shows again when the panel closes.
        HomelandUIMnger.Push(ui_object, 0, bFromUI ? UIOpenOption.HideParent : UIOpenOption.None);
	}
}
