using UnityEngine;
using inch.dramevo;
using Dalravia.chsfunc;
using UnityEngine.UI;


/// <summary>
/// Opens the alliance donation panel.
/// </summary>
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
