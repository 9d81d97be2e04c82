/*
 * Alliance donation station whose function pushes the donation panel and ignores bFromUI.
 */
using UnityEngine;
using inch.dramevo;


public class AllianceDonateBuilding : AllianceGameBuilding
{
	public AllianceDonateBuilding(ConfraternityStationType cst):base(cst)
	{

	}

	public override void ShowFunction(bool bFromUI)
	{
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Alliance_Donation, UIOpenOption.None);
	}
}
