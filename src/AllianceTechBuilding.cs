/*
 * Alliance tech station whose function pushes the alliance tech panel and ignores bFromUI.
 */
using UnityEngine;
using inch.dramevo;


public class AllianceTechBuilding : AllianceGameBuilding
{
	public AllianceTechBuilding(ConfraternityStationType cst):base(cst)
	{

	}

	public override void ShowFunction(bool bFromUI)
	{
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Alliance_Tech, UIOpenOption.None);
	}
}
