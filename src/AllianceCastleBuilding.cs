/*
 * Alliance castle station whose function pushes the alliance building panel and ignores bFromUI.
 */
using UnityEngine;
using inch.dramevo;


public class AllianceCastleBuilding : AllianceGameBuilding
{
	public AllianceCastleBuilding(ConfraternityStationType cst):base(cst)
	{

	}

	public override void ShowFunction(bool bFromUI)
	{
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Alliance_Building, UIOpenOption.None);
	}
}
