/*
 * Runs the smithy building: it sets its type, adds a forging button to the homeland button list
 * while upgrading, and opens the smithy screen (hiding the parent) as its function.
 */
using UnityEngine;
using ICSharpCode.SharpZipLib.GZip;
using inch.dramevo;

/// <summary>
/// 打造工坊
/// </summary>
public class SmithyBuilding : BaseGameBuilding
{
    public SmithyBuilding(uint idValue) : base(idValue)
    {
        mBuildingType = (int)BuildingDetailType_Enum.BuildingDType_Smithy;
    }

    public override void GetIn()
    {
        base.GetIn();

        // Even during an upgrade the smithy's forging function stays reachable from button slot 1.
        if (nowStatus == BuildingStateType_Enum.BuildingStateType_Upgrade)
        {
            GameObject hlAny = HomelandUIMnger.UiOwnerHomeLand;
            UI_HomeLand_Manager.SetButtonList_ButtonInfo(
                hlAny, 1,
                hlAny, "ShowBuildingFunction", mBuildingType, BuildingActBtnName.Forging, UI_Type_Resources.None, 0
                );
        }
    }

    public override void UpdateMe(float timePassed)
    {
        base.UpdateMe(timePassed);
    }

    public override void ShowFunction(bool bFromUI)
    {
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Smithy, 0, UIOpenOption.HideParent);
    }
}
