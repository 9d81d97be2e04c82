/*
 * Alliance shop station whose function pushes the alliance shop panel and ignores bFromUI.
 */
using UnityEngine;
using inch.dramevo;


public class AllianceShopBuilding : AllianceGameBuilding
{
	public AllianceShopBuilding(ConfraternityStationType cst):base(cst)
	{

	}

	public override void ShowFunction(bool bFromUI)
	{
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Alliance_Shop, UIOpenOption.None);
	}
}
