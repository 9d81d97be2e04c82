/*
 * Static and instance helpers that look up UI_Alliance_PalyerList_Data on a target object and
 * forward each call to it unchanged. Each helper does nothing when the target is null; otherwise
 * the target must carry that component. SetCameraDepth, Display, Disappear, Open and Close are
 * static, while the close-button, sizing, item and show-list setters need an instance of this
 * component.
 */
using UnityEngine;

public class UI_Alliance_PalyerList_Manager : MonoBehaviour {
	public static void SetCameraDepth(GameObject TargetObject,int Depth)
	{
		// A null target is skipped silently, so the caller gets no sign that nothing was set.
		if(TargetObject != null)
			TargetObject.GetComponent<UI_Alliance_PalyerList_Data>().SetCameraDepth(Depth);
	}
	/*============================================================
	 * 设定 关闭按钮 
	 * -- fun_par:功能
	 *============================================================*/
	public  void SetButton_Close(GameObject TargetObject,GameObject fun_target,string fun_name,int fun_par)
	{
		if(TargetObject != null)
			TargetObject.GetComponent<UI_Alliance_PalyerList_Data>().SetButton_Close(fun_target,fun_name,fun_par);
	}
	//=============================================================
	//=============================================================
	public void Set_AllianceListLength(GameObject TargetObject,int number)
	{
		if(TargetObject != null)
			TargetObject.GetComponent<UI_Alliance_PalyerList_Data>().Set_AllianceListLength(number);
	}
	/*============================================================
	 * 设定工会申请成员容器
	 * -- index:指定位置
	 * -- IsSelf:是否为本人
	 * -- PlayerName:玩家名称
	 * -- PlayerIconID:玩家Icon
	 * -- PlayerPoint:玩家Point
	 * -- Player_Level:玩家Level
	 * -- ApplyFun_Target:承认Button
	 * -- ApplyFun_fun_name:承认功能
	 * -- ApplyFun_par:承认功能ID
	 * -- RefuseFun_Target:拒绝Button
	 * -- RefuseFun_fun_name:拒绝功能
	 * -- RefuseFun_par:拒绝功能ID
	 *============================================================*/
	public  void Set_Alliance_PalyerListItemData(GameObject TargetObject,int index,bool IsSelf,string PlayerName,int PlayerIconID,int PlayerPoint,int Player_Level,GameObject Apply_fun_target,string Apply_fun_name,int Apply_fun_par,GameObject Refuse_fun_target,string Refuse_fun_name,int Refuse_fun_par)
	{
		// The twelve item arguments pass straight through; the apply and refuse handlers each take
		// a target, a method name and an int parameter.
		if(TargetObject != null)
			TargetObject.GetComponent<UI_Alliance_PalyerList_Data>().Set_Alliance_PalyerListItemData(index,IsSelf,PlayerName,PlayerIconID,PlayerPoint,Player_Level,Apply_fun_target,Apply_fun_name,Apply_fun_par,Refuse_fun_target,Refuse_fun_name,Refuse_fun_par);
	}
	/*============================================================
	 * 呼叫工会申请成员容器显示 
	 *============================================================*/
	public void ShowAllianceList(GameObject TargetObject)
	{
		if(TargetObject != null)
			TargetObject.GetComponent<UI_Alliance_PalyerList_Data>().ShowAllianceList();
	}
	/*============================================================
	 * 视窗渐现  
	 *============================================================*/
	public static void Display(GameObject TargetObject)
	{
		if(TargetObject != null)
			TargetObject.GetComponent<UI_Alliance_PalyerList_Data>().Display();
	}
	/*============================================================
	 * 视窗渐隐  
	 *============================================================*/
	public static void Disappear(GameObject TargetObject)
	{
		if(TargetObject != null)
			TargetObject.GetComponent<UI_Alliance_PalyerList_Data>().Disappear();
	}
	/*============================================================
	 * 视窗浮现  
	 *============================================================*/
	public static void Open(GameObject TargetObject)
	{
		if(TargetObject != null)
			TargetObject.GetComponent<UI_Alliance_PalyerList_Data>().Open();
	}
	/*============================================================
	 * 视窗消失  
	 *============================================================*/
	public static void Close(GameObject TargetObject)
	{
		// Close destroys the window object, unlike Disappear, which only deactivates it.
		if(TargetObject != null)
			TargetObject.GetComponent<UI_Alliance_PalyerList_Data>().Close();
	}
}
