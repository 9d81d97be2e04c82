/*
 * Drives the unlocked-achievement icon picker. Most methods forward to the
 * UI_Achieve_Unlock_Update held in Update, while ShowImp opens the screen and fills it from
 * AchievementController. ShowAchList writes unlocked rows first and locked ones after them, skips
 * entries whose diamond reward is zero, and sets the title counter. Clicking an unlocked row calls
 * OnClickAchieveBar, which stores the chosen icon, sends it to the server and updates the homeland
 * player icon.
 */
using UnityEngine;
using System;
using System.Collections;

public class UI_Achieve_Unlock_Data : UI_Base_Data{
	public UI_Achieve_Unlock_Update Update;
	public Camera Cam;
	
	public void SetCameraDepth( int Depth){
		Cam.depth = Depth;
	}
	
	public void SetButton_Close( GameObject fun_target, string fun_name , int fun_par){
		Update.SetButton_Close(fun_target, fun_name, fun_par);
	}

	public void SetAchList( int index, int Icon_id, int NameID , bool unlock){
		Update.SetAchList(index, Icon_id, NameID , unlock);
	}

	public void SetAchList_Using(int index){
		Update.SetAchList_Using(index);
	}

	public void SetAch_UnLockNumber( int unlock , int max){
		Update.SetAch_UnLockNumber(unlock, max);
	}
	
	public void SetUnitList_Button( int index, GameObject fun_target, string fun_name , object fun_par){
		Update.SetUnitList_Button(index, fun_target, fun_name , fun_par);
	}

	public void SetAchList_Cancel_select( int index){
		Update.SetAchList_Cancel_select(index);
	}
	
	public void Display(){
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
		this.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Display and Open behave the same. Disappear also resets the list camera and only deactivates
	/// the object, while Close destroys the whole object.
	/// </summary>
	public void Disappear(){
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);
		Update.RestUI();
		this.gameObject.SetActive(false);
	}

	public void Open(){
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
		this.gameObject.SetActive(true);
	}
	
	public void Close(){
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);
		Destroy(this.gameObject);
	}
	
	public override void Initialize (){
			// Wires the close button to send "CloseSelf" to this same object with parameter 0.
			SetButton_Close( this.gameObject, "CloseSelf", 0);
	}
	
	protected override void ShowImp (){
		Open();
		ShowAchList();
	}

	protected override void HideImp (){
		Close();
	}

	private void ShowAchList(){
		System.Collections.Generic.SortedList< UInt16, AchievementClientData > list = AchievementController.GetInstance().GetAchievementList();
		System.Collections.Generic.LinkedList< AchievementController.FinAchievement > unlockList = AchievementController.GetInstance().GetFinishedAchievements(false);
		
		int unlockCount = 0;
		int achListIndex = 0;
		// Both loops share achListIndex, so locked rows start right after the last unlocked one.
		// For example, 3 unlocked and 5 locked entries fill rows 0-2 and 3-7, and the title gets 3
		// and 8.
		foreach( AchievementController.FinAchievement achievement in unlockList) {
			if( 0 == achievement.diamondCount){
				// 報酬ダイヤ０のものは表示無し。
			 	continue;
			}
			int icon_id = (int)achievement.unLockIconID;
			SetAchList( achListIndex, icon_id , (int)achievement.nameID , true);
			// The FinAchievement itself is the button parameter, and OnClickAchieveBar receives it
			// back.
			SetUnitList_Button( achListIndex, this.gameObject, "OnClickAchieveBar", achievement);
			achListIndex++;
			unlockCount++;
		}
		
		int unlockcannoCount = 0;
		foreach (System.Collections.Generic.KeyValuePair< UInt16, AchievementClientData > kvp in list){
			if( 0 == kvp.Value.GetReward()){
				// 報酬ダイヤ０のものは表示無し。
				continue;
			}

			SetAchList( achListIndex, kvp.Value.GetShowIconID() , (int)kvp.Value.GetNameID(),false);
			// Gets an empty function name and 0 as the parameter, for rows whose collider
			// SetAchList has just disabled.
			SetUnitList_Button( achListIndex, this.gameObject, "", 0);
			achListIndex++;
			unlockcannoCount++;
		}
		
		// Rows past the 30th are dropped by Update but are still counted here.
		SetAch_UnLockNumber( unlockCount, unlockcannoCount + unlockCount);
	}

	private void OnClickAchieveBar( AchievementController.FinAchievement ach){
		// The local icon id, the server request and the homeland icon are all updated from the
		// same unLockIconID in one pass.
		GameManager.UserInfoMgr.AchievementIconId = (int)ach.unLockIconID;
		
		// サーバー送信
		inch.dramevo.P_CZ_SetCharAchievementIcon_Req p = new inch.dramevo.P_CZ_SetCharAchievementIcon_Req();
		p.achievementID.SetValue(ach.id);
		GameManager.NetMgr.SendNetMessage(p, false,false);
		
		UI_HomeLand_Data data = (UI_HomeLand_Data)HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_HomeLand);
		data.SetPlayerIcon( (int)ach.unLockIconID );
	}
}
