/*
 * Holds the mail window's tab, help and close buttons and their labels, and lets an outside
 * controller bind each button's click to a target object, method name and parameter through
 * UI_Manager.SetButtonFunction. Awake binds the help button to ShowHelp_List on this object and
 * places it beside the title, and SetButtonHelp can later replace that binding. The three
 * Show...Table methods only change which tab looks selected and reset the list camera's position;
 * they do not fill any list contents.
 */
using UnityEngine;
//Mail_Level1(郵件1層)的預製物 UI_Mail_Data_New 的掛載Script
public class UI_Mail_Main_Data : MonoBehaviour {
	public Camera Camera_Main;
	public UICamera Camera_List;
	public UIButtonMessage_Plus Button_Close;
	public UIButtonMessage_Plus Button_Attack;
	public UILabel Label_Attack;
	public UIButtonMessage_Plus Button_Defense;
	public UILabel Label_Defense;
	public UIButtonMessage_Plus Button_LatestReplay;
	public UILabel Label_LatestReplay;
	public UIButtonMessage_Plus Button_Help;
	public UILabel Title;
	public GameObject GameObject_NoInfo;//沒有郵件時顯示的組件
	
	void Awake()
	{
		//help
		UI_Manager.SetButtonFunction(Button_Help, this.gameObject, "ShowHelp_List", 0);
		// The button is offset from the title's local position by half its width and a quarter of
		// its height, using integer division. A title at (0, 300) with width 200 and height 40
		// puts the button at (100, 310).
		Button_Help.transform.localPosition = new Vector3(Title.transform.localPosition.x + Title.width / 2, Title.transform.localPosition.y + Title.height / 4, Title.transform.localPosition.z);
	}
	
	/// <summary>
	/// 顯示幫助頁面
	/// </summary>
	void ShowHelp_List()
	{
		// The help object returned by Create_Help is passed to each of the following calls, which
		// display it, load the Replay help content and then call SetCam with 0.
		GameObject uicam = UI_Manager.getInstance().Create_Help();
		UI_Help_Manager.Display(uicam);
		UI_Help_Manager.LoadHelp(uicam, UI_Type_Help.Replay);
		UI_Help_Manager.SetCam(uicam, 0);
	}
	
	/// <summary>
	/// 更改沒有資訊顯示物件的Active
	/// </summary>
	public void SetNoInfoActive(bool val)
	{
		GameObject_NoInfo.gameObject.SetActive(val);
	}
	/// <summary>
	/// 設定功能按鍵
	/// </summary>
	/// <param name="funTarget">目標物件</param>
	/// <param name="funName">觸發方法</param>
	/// <param name="funPara">方法參數</param>
	public void SetButtonAttack(GameObject funTarget, string funName, object funPara)
	{
		UI_Manager.SetButtonFunction(Button_Attack, funTarget, funName, funPara);
	}
	
	/// <summary>
	/// 設定功能按鍵
	/// </summary>
	/// <param name="funTarget">目標物件</param>
	/// <param name="funName">觸發方法</param>
	/// <param name="funPara">方法參數</param>
	public void SetButtonDefense(GameObject funTarget, string funName, object funPara)
	{
		UI_Manager.SetButtonFunction(Button_Defense, funTarget, funName, funPara);
	}
	
	/// <summary>
	/// 設定功能按鍵
	/// </summary>
	/// <param name="funTarget">目標物件</param>
	/// <param name="funName">觸發方法</param>
	/// <param name="funPara">方法參數</param>
	public void SetButtonLatestReplay(GameObject funTarget, string funName, object funPara)
	{
		UI_Manager.SetButtonFunction(Button_LatestReplay, funTarget, funName, funPara);
	}

	/// <summary>
	/// 設定功能按鍵
	/// </summary>
	/// <param name="funTarget">目標物件</param>
	/// <param name="funName">觸發方法</param>
	/// <param name="funPara">方法參數</param>
	public void SetButtonHelp(GameObject funTarget, string funName, object funPara)
	{
		UI_Manager.SetButtonFunction(Button_Help, funTarget, funName, funPara);
	}

	/// <summary>
	/// 重設攝影機位置
	/// </summary>
	void ResetCamPos()
	{
		// The list camera moves down as the screen gets taller than 768. A height of 868 gives y =
		// (868 - 768) * -0.45 = -45, and a shorter screen gives a positive y.
		Camera_List.transform.localPosition = new Vector3 (0f, (UI_Manager.getInstance().GetScreenHeight(Camera_Main)-768)*-0.45f, 0);
	}

	/// <summary>
	/// 顯示攻擊資料列表
	/// </summary>
	public void ShowAttackTable()
	{
		// The selected tab's label turns white while the other two take the same tan color. All
		// three Show methods then check that tab's checkbox and reset the camera, in the same
		// order.
		Label_Attack.color = Color.white;
		Label_Defense.color = new Color(0.788f,0.67f,0.529f);
		Label_LatestReplay.color = new Color(0.788f,0.67f,0.529f);
		Button_Attack.GetComponent<UICheckbox_Plus>().isChecked = true;
		ResetCamPos();
	}
	
	/// <summary>
	/// 顯示防禦資料列表
	/// </summary>
	public void ShowDefenseTable()
	{
		Label_Defense.color = Color.white;
		Label_Attack.color = new Color(0.788f,0.67f,0.529f);
		Label_LatestReplay.color = new Color(0.788f,0.67f,0.529f);
		Button_Defense.GetComponent<UICheckbox_Plus>().isChecked = true;
		ResetCamPos();
	}
	
	/// <summary>
	/// 顯示最近戰報列表
	/// </summary>
	public void ShowLatestReplayTable()
	{
		Label_LatestReplay.color = Color.white;
		Label_Attack.color = new Color(0.788f,0.67f,0.529f);
		Label_Defense.color = new Color(0.788f,0.67f,0.529f);
		Button_LatestReplay.GetComponent<UICheckbox_Plus>().isChecked = true;
		ResetCamPos();
	}
	
	/// <summary>
	/// 設定關閉視窗按鈕
	/// </summary>
	/// <param name="funTarget">目標物件</param>
	/// <param name="funName">觸發方法</param>
	/// <param name="funPara">方法參數</param>
	public void SetButton_Close(GameObject funTarget, string funName, int funPara)
	{
		UI_Manager.SetButtonFunction(Button_Close, funTarget, funName, funPara);
	}
}
