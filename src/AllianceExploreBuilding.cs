/*
 * Alliance exploration station whose function pushes the secret-area panel and ignores bFromUI.
 */
using UnityEngine;
using inch.dramevo;


public class AllianceExploreBuilding : AllianceGameBuilding
{
	public AllianceExploreBuilding(ConfraternityStationType cst):base(cst)
	{

	}

	public override void ShowFunction(bool bFromUI)
	{
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Alliance_SecretArea, UIOpenOption.None);
	}
}
