/*
 * Airship building: in the upgrade state its homeland panel gets a war button in slot 1, and that
 * button's function starts attack preparation through the homeland controller.
 */
using UnityEngine;

public class AirShipBuilding : BaseGameBuilding
{

	private float nowYRot;
	public AirShipBuilding(uint idValue)
		: base(idValue)
	{
		mBuildingType = (int)BuildingDetailType_Enum.BuildingDType_Airship;
		nowYRot = -90;
	}
	public override void GetIn()
	{
		base.GetIn();
		if (nowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade)
		{
			GameObject ownUI = HomelandUIMnger.UiOwnerHomeLand;
			UI_HomeLand_Manager.SetButtonList_ButtonInfo(ownUI, 1, ownUI, "ShowBuildingFunction",
				mBuildingType, BuildingActBtnName.AirShipWar, UI_Type_Resources.None, 0);
		}
	}
	public override void ShowFunction(bool bFromUI)
	{
		GameHomeland.gCtl.PrepareAttack(bFromUI);
	}

}
