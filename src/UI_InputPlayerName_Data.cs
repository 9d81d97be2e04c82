/*
 * Runs the screen where the player picks or types a nickname and sees their icon and ID. Most
 * public methods pass straight through to the Update component, which owns the widgets. Initialize
 * runs first: it caches the sizes of the two random-name tables and hooks the close button and the
 * input box. ShowImp then fills the screen from GameManager.UserInfoMgr and binds the confirm,
 * icon and dice buttons to private methods of this class by name. Showing and hiding also send
 * JokerEventSender UI events.
 */
using System;
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;

public class UI_InputPlayerName_Data : UI_Base_Data
{
	/// <summary>
	/// Widget-side component that every Set/Get wrapper below delegates to; it must be assigned
	/// before any of them is called.
	/// </summary>
	public UI_InputPlayerName_Update Update;

	public Camera Cam;

	/// <summary>
	/// Row count of the name-prefix table, cached in Initialize and used as the exclusive upper
	/// bound for SelectDice.
	/// </summary>
	private int MaxFirstNameCount;

	private int MaxSecondNameCount;

	public void SetCameraDepth(int Depth)
	{
		Cam.depth = ((float)Depth);
	}

	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
	{
		Update.SetButton_Close(fun_target, fun_name, fun_par);
	}

	public void SetButton_Confirm(GameObject fun_target, string fun_name, object fun_par)
	{
		Update.SetButton_Confirm(fun_target, fun_name, fun_par);
	}

	public void SetButton_ChangeIcon(GameObject fun_target, string fun_name, int fun_par)
	{
		Update.SetButton_ChangeIcon(fun_target, fun_name, fun_par);
	}

	public void SetPlayer_Icon(int Icon_ID)
	{
		Update.SetPlayer_Icon(Icon_ID);
	}

	public void SetPlayer_ID(string Player_ID)
	{
		Update.SetPlayer_ID(Player_ID);
	}

	public void SetPlayer_Name(string Name)
	{
		Update.SetPlayer_Name(Name);
	}

	public void SetPlayer_Name2(string Name)
	{
		Update.SetPlayer_Name2(Name);
	}

	public void LockPlayerName()
	{
		Update.LockPlayerName();
	}

	public void HideConfirmBtn()
	{
		Update.HideConfirmBtn();
	}

	public void SetRandomActive(bool isShow)
	{
		Update.SetRandomActive(isShow);
	}

	public void Set_Can_ChangeName(bool changeable)
	{
		Update.Set_Can_ChangeName(changeable);
	}

	public string GetInputName()
	{
		return Update.GetInputName();
	}

	public GameObject GetInputBox_Obj()
	{
		return Update.GetInputBox_Obj();
	}

	public GameObject GetInputButton_Obj()
	{
		return Update.GetInputButton_Obj();
	}

	public Camera GetInputNameCam()
	{
		return Update.GetInputNameCam();
	}

	public GameObject GetButtonConfirm_Obj()
	{
		return Update.GetButtonConfirm_Obj();
	}

	public void SetChangeIconBoxEnabled(bool isEnabled)
	{
		Update.SetChangeIconBoxEnabled(isEnabled);
	}

	public void SetButtonRandom(GameObject TargetObject, string funName, object funPara)
	{
		Update.SetButtonRandom(TargetObject, funName, funPara);
	}

	public void Display()
	{
		// Does the same as Open.
		base.gameObject.SetActive(true);
	}

	public void Disappear()
	{
		// Destroys the whole GameObject, unlike Close, which only deactivates it so it can be
		// reopened.
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public void Open()
	{
		base.gameObject.SetActive(true);
	}

	public void Close()
	{
		base.gameObject.SetActive(false);
	}

	public override void Initialize()
	{
		// SelectDice relies on these counts, so Initialize must run before the dice button can be
		// used.
		MaxFirstNameCount = DataReaderClassEx<TextInfo, String_rndnameprefix_Reader>.getInstance().getData().Count;
		MaxSecondNameCount = DataReaderClassEx<TextInfo, String_rndnamebody_Reader>.getInstance().getData().Count;
		SetButton_Close(base.gameObject, "CloseSelf", 0);
		UIEventListener uIEventListener = UIEventListener.Get(GetInputBox_Obj());
		// Selecting the input box raises the SUT_CHOOSE_INPUTNAME_BOX show event through OnSelect.
		uIEventListener.onSelect = new UIEventListener.BoolDelegate(OnSelect);
	}

	protected override void ShowImp()
	{
		Open();
		ShowInputNameUI();
		// The touch tips are cleared only while the quest guider has queued actions.
		if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
		{
			UITouchTipsManager.getInstance().Clear_All_Tips();
		}
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_NICKNAME_BUTTON, true);
	}

	protected override void HideImp()
	{
		Close();
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_INTPUTNAME_CONFIRM_BUTTON, false);
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_NICKNAME_BUTTON, false);
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_INPUTNAME_BOX, false);
	}

	private void ShowInputNameUI()
	{
		UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
		SetPlayer_Icon(userInfoMgr.AchievementIconId);
		SetPlayer_ID(userInfoMgr.MyCharID.ToString());
		// The confirm button starts hidden each time the screen is shown.
		HideConfirmBtn();
		bool flag = IsCanChangeNickName();
		// When renaming is not allowed, the current nickname is put in the name field through
		// SetPlayer_Name2, and both the dice button and editing are turned off.
		if (!flag)
		{
			SetPlayer_Name2(userInfoMgr.MyNickName);
		}
		SetRandomActive(flag);
		Set_Can_ChangeName(flag);
		// These strings name the private methods ChangeName, ChangeIcon and SelectDice below, so
		// renaming a method means changing its string here.
		SetButton_Confirm(base.gameObject, "ChangeName", 0);
		SetButton_ChangeIcon(base.gameObject, "ChangeIcon", 0);
		SetButtonRandom(base.gameObject, "SelectDice", 0);
		// The icon box is enabled only after tutorial achievement 501 is finished.
		SetChangeIconBoxEnabled(AchievementController.GetInstance().IsTutorialAchievementFinished(501));
	}

	private void OnSelect(GameObject gobj, bool isSelected)
	{
		if (isSelected)
		{
			JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_INPUTNAME_BOX, true);
		}
	}

	private void ChangeName()
	{
		string inputName = GetInputName();
		// Resubmitting the current nickname shows a warning for 2 seconds and sends no request.
		if (inputName.Equals(GameManager.UserInfoMgr.MyNickName))
		{
			GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.ExistingNickname, 2f);
			return;
		}
		UserInfoManager.ModifyNickNameResult modifyNickNameResult = GameManager.UserInfoMgr.ModifyNickName(inputName);
		TextInfo textInfo = null;
		// A connection failure opens the connect dialog, and three results each load a hint text
		// shown for 1 second. Any other result leaves textInfo null, so nothing is shown.
		switch (modifyNickNameResult)
		{
		case UserInfoManager.ModifyNickNameResult.MNNR_CONN_FAIL:
			GameManager.NetMgr.ShowConnectDlg();
			break;
		case UserInfoManager.ModifyNickNameResult.MNNR_BE_FORBIDDEN:
			textInfo = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(233);
			break;
		case UserInfoManager.ModifyNickNameResult.MNNR_EXCEED_MAX_LENGTH:
			textInfo = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(234);
			break;
		case UserInfoManager.ModifyNickNameResult.MNNR_NO_CONTENT:
			textInfo = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(236);
			break;
		}
		if (textInfo != null)
		{
			string content = textInfo.content.GetValue();
			GameManager._GMgr.ShowScreenErrorMessage(content, 1f);
		}
	}

	/// <summary>
	/// Clears any queued guide actions, sends the confirm-button event, locks the name field and
	/// pops one layer of the homeland UI stack.
	/// </summary>
	private void OnChangeInputNameSuccess()
	{
		if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
		{
			FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().ClearAllAction();
		}
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_INTPUTNAME_CONFIRM_BUTTON, true);
		LockPlayerName();
		HomelandUIMnger.Pop(1);
	}

	private void ChangeIcon()
	{
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_AchieveUnlock, UIOpenOption.HideParent);
	}

	/// <summary>
	/// Returns true as soon as any main or extended quest holds a goal whose type value is 48. Main
	/// quests are checked before extended ones, and with no such goal the result is false.
	/// </summary>
	private bool IsCanChangeNickName()
	{
		QuestController instance = QuestController.GetInstance();
		SortedList<ushort, QuestClientData> questList = instance.GetQuestList(QuestType.QT_MAIN);
		foreach (QuestClientData questClientData in questList.Values)
		{
			for (int i = 0; i < questClientData.GetData().Count; i++)
			{
				if (questClientData.GetData()[i].goals.type.GetValue() == 48)
				{
					return true;
				}
			}
		}
		SortedList<ushort, QuestClientData> questList2 = instance.GetQuestList(QuestType.QT_EXTEND);
		foreach (QuestClientData questClientData2 in questList2.Values)
		{
			for (int j = 0; j < questClientData2.GetData().Count; j++)
			{
				if (questClientData2.GetData()[j].goals.type.GetValue() == 48)
				{
					return true;
				}
			}
		}
		return false;
	}

	private void SelectDice()
	{
		// Random.Range with int arguments excludes its maximum, so the ids run from 1 to count
		// minus one. For example, with 5 prefixes the id is 1, 2, 3 or 4.
		int nameId = UnityEngine.Random.Range(1, MaxFirstNameCount);
		int nameId2 = UnityEngine.Random.Range(1, MaxSecondNameCount);
		string randomFirstName = GetRandomFirstName(nameId);
		string randomSecondName = GetRandomSecondName(nameId2);
		// The prefix and body are joined with no separator and written to the name field.
		SetPlayer_Name(string.Format("{0}{1}", randomFirstName, randomSecondName));
	}

	private string GetRandomFirstName(int id)
	{
		return DataReaderClassEx<TextInfo, String_rndnameprefix_Reader>.getInstance().getInfo(id).content.GetValue();
	}

	private string GetRandomSecondName(int id)
	{
		return DataReaderClassEx<TextInfo, String_rndnamebody_Reader>.getInstance().getInfo(id).content.GetValue();
	}
}
