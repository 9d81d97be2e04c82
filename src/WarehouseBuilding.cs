/*
 * Runs the armoury building, which stores equipment; its function opens the build store screen
 * without hiding the parent.
 */
using inch.dramevo;
using ICSharpCode.SharpZipLib.GZip;

/// <summary>
/// 军备库，存放装备
/// </summary>
public class WarehouseBuilding : BaseGameBuilding
{
    public WarehouseBuilding(uint idValue) : base(idValue)
    {
        mBuildingType = (int)BuildingDetailType_Enum.BuildingDType_Warehouse;
    }

    public override void ShowFunction(bool bFromUI)
    {
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Build_Store, UIOpenOption.None);
    }
}
