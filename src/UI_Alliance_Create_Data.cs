/*
 * Drives the alliance-creation window. It binds the window's buttons to its own private handlers
 * by method name, reads the name, slogan and notice fields through the UI_Alliance_Create_Update
 * view, validates them and sends the creation request. ShowImp resets the join mode to
 * NeedApprove. It also binds the create button to Create or to an error message, depending on
 * whether the configured cost is affordable. Create fills the local alliance record and sends only
 * the name, icon and join mode. OnCreateConfraternityAck later sends the slogan and notice, read
 * again from the input fields, and requests the member list.
 */
using UnityEngine;
using System.Collections.Generic;

using inch.dramevo;
using Message;

public class UI_Alliance_Create_Data : UI_Base_Data
{
    /// <summary>
    /// Limits are in UTF-8 bytes, not characters, because Create compares them with
    /// Encoding.UTF8.GetByteCount: 16 ASCII letters fit a name, but six characters of three bytes
    /// each (18 bytes) do not.
    /// </summary>
    public const int AllianceNameMaxLength = 16;
    public const int AllianceSloganMaxLength = 50;
    public const int AllianceNoticeMaxLength = 120;

	//UI物件
	public UI_Alliance_Create_Update Update;
	public Camera Cam;

	/////////////////////////非一般UI///////////////////////
	#region 柄体数据（从服务器中获得）
	private UI_Type_AllianceType allyAcceptType;
	#endregion	
	///////////////////////非一般UI///////////////////////
	
	#region Setting Function
	
	//Camera
    public void SetCameraDepth(int Depth)
    {
        // Cam must be assigned in the scene; the depth decides where this window's camera draws
        // relative to other cameras.
        Cam.depth = Depth;
    }
	
	//Button_Close
	public void SetButton_Close(GameObject fun_target, string fun_name,int fun_par)
    {
		// Button setters forward to the view. fun_name is the method the button invokes on
		// fun_target, which is why Initialize, ShowImp and the handlers pass names of private
		// methods of this class; renaming one of those methods breaks its binding.
		Update.SetButton_Close(fun_target,fun_name,fun_par);
    }
	
	//Alliance_Icon
	public void SetAlliance_Icon(int IconID)
	{
		Update.SetAlliance_Icon(IconID);
	}
	
	/// <summary>
	/// Returns 0 until an icon has been picked or set, which Create treats as no choice and
	/// replaces with the first configured icon.
	/// </summary>
	public int GetIconID()
	{
		return Update.GetIconID();
	}
	//Button_ChangeIcon
	public void SetButton_ChangeIcon(GameObject fun_target, string fun_name,int fun_par)
    {
		Update.SetButton_ChangeIcon(fun_target,fun_name,fun_par);
    }
	
	//Input_Name
	public string GetNameString()
	{
		return Update.GetNameString();
	}
	//Input_Intro
	public string GetIntroString()
	{
		return Update.GetIntroString();
	}
	//Input_BroadCast
	public string GetAnnouncementString()
	{
		// The announcement comes from the view's broadcast input; Create checks it against
		// AllianceNoticeMaxLength.
		return Update.GetBroadCastString();
	}
	
	//Button_Change_Type
	public void SetButton_Change_Type(GameObject fun_target,string fun_name,object fun_par)
	{
		// fun_par is object so that a bool can be bound, which ChangeType then receives.
		Update.SetButton_Change_Type(fun_target,fun_name,fun_par);
	}
	public void SetButton_Change_Type_Mask(bool show)
	{
		Update.SetButton_Change_Type_Mask(show);
	}
	
	//Button_Create 
	public void SetButton_Create(GameObject fun_target, string fun_name,object fun_par)
    {
		Update.SetButton_Create(fun_target,fun_name,fun_par);
    }
	//Create_Cost
	 public void SetCreate_Cost(int Cost,bool Enough)
	{
		Update.SetCreate_Cost(Cost,Enough);
	}
	
	//GetChangeIconListLength
	public int GetChangeIconListLength()
	{
		// This is the view's fixed slot count, not the number of configured icons.
		return Update.GetChangeIconListLength();
	}
	
	//ChangIconList
	public void SetChangIconList_Visable(bool Visable)
	{
		Update.SetChangIconList_Visable(Visable);
	}
	//ChangIconList_Button_Close
	public void SetChangIconList_Button_Close(GameObject fun_target, string fun_name,int fun_par)
    {
		Update.SetChangIconList_Button_Close(fun_target,fun_name,fun_par);
    }
	//ChangIconList_Icon
	public void SetChangIconList_Icon(int Index,int IconID,GameObject fun_target, string fun_name,int fun_par)
    {
		// The view ignores indexes at or beyond its slot count.
		Update.SetChangIconList_Icon(Index,IconID,fun_target,fun_name,fun_par);
    }
	//ChangIconList_LastIcon
	public void SetChangIconList_LastIcon(int Index)
	{
		Update.SetChangIconList_LastIcon(Index);
	}
	
	// Open
	public void Display()
	{
		// Display and Open behave the same: they play the open sound and activate the object.
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open);
		this.gameObject.SetActive(true);
	}
	public void Disappear()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close);
		// Only deactivates, so the entered text and chosen icon remain for a later Display.
		this.gameObject.SetActive(false);
	}
	public void Open()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open);
		this.gameObject.SetActive(true);
	}
	public void Close()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close);
		// Unlike Disappear, this removes the window together with its inputs and chosen icon.
		GameObject.Destroy(this.gameObject);
	}
	
	#endregion
	
	public override void Initialize()
	{
		//初始化
        SetButton_Close(this.gameObject, "CloseSelf", 0);
		// Close and change-icon bindings are made once here; the join-mode and create buttons are
		// rebound on every show in ShowImp.
		SetButton_ChangeIcon(this.gameObject, "OpenChangeIcon", 0);
	}
	protected override void ShowImp()
	{
		Open();
		
		//获得预设值
		allyAcceptType = UI_Type_AllianceType.NeedApprove;
		// The bool passed is what ChangeType receives on the next click: the first click sets Free.
		SetButton_Change_Type(this.gameObject, "ChangeType", true);
		
		// The creation cost comes from config entry 1. enough decides both the create button's
		// handler and the cost label's colour, and it is evaluated only when the window is shown.
		inch.dramevo.ConfraternityCreateCostInfo info = DataReaderClassEx<ConfraternityCreateCostInfo, ConfraternityCreateCostInfo_Reader>.getInstance().getInfo(1);
		bool enough = CostManager.GetInstance().CanAfford(info.cost);
		
        // When the player cannot pay, the create button shows an error message instead of calling
        // Create.
        SetButton_Create(this.gameObject, enough ? "Create" : "ShowErrMsg",0);

		// The label shows only the count of the first cost detail, truncated to int; any other
		// entries in costDetails are not displayed.
		int shotCost = (int)info.cost.costDetails[0].body.item.count.GetValue();
		SetCreate_Cost(shotCost, enough);
	}

	private void ShowErrMsg()
	{
		// A text entry from the hints table is shown for one second.
		TextInfo info = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(562);
		GameManager._GMgr.ShowScreenErrorMessage(info.content.GetValue(), 1f);
	}
	
	protected override void HideImp()
	{
		Close();
	}
	
	// Button
	private void ChangeType(bool auto)
	{
		// auto is the bool bound to the button on the previous pass: true selects Free and shows
		// the mask, false returns to NeedApprove. The button is then rebound with the opposite
		// value, so clicks alternate between the two modes.
		allyAcceptType = (auto == true) ? UI_Type_AllianceType.Free : UI_Type_AllianceType.NeedApprove;
		SetButton_Change_Type_Mask(auto);
		SetButton_Change_Type(this.gameObject, "ChangeType", !auto);
	}
	private void OpenChangeIcon()
	{
		// The popup is refilled on each open. Configured icons fill slots 0, 1, 2… in enumeration
		// order, each bound to ChangeIcon with its icon ID as the argument; the view skips icons
		// beyond its slot count.
		SetChangIconList_Visable(true);
		
		var infoEnumerator = DataReaderClassEx<ConfraternityIconInfo, ConfraternityIconInfo_Reader>.getInstance().getData().GetEnumerator();
		int i = 0;
		while (infoEnumerator.MoveNext())
		{
			var curInfo = infoEnumerator.Value as ConfraternityIconInfo;
			int curIconID = (int)curInfo.icon.GetValue();
			SetChangIconList_Icon(i++, curIconID, this.gameObject, "ChangeIcon", curIconID);
		}
		
		SetChangIconList_Button_Close(this.gameObject, "CloseChangeIconList", 0);
	}
	private void ChangeIcon(int iconID)
	{
		SetAlliance_Icon(iconID);
		// Picking an icon updates the preview and closes the popup.
		CloseChangeIconList();
	}
	private void CloseChangeIconList()
	{
		SetChangIconList_Visable(false);
	}
	private void Create()
	{
        // Validation runs name, then slogan, then notice. Within each field it checks for empty
        // text, then UTF-8 byte length, then forbidden words, and it stops at the first failure
        // with a two-second message.
        UserInfoManager uifmgr = GameManager.UserInfoMgr;

        #region 检查输入文本合法性
        string inputName = GetNameString();
        if (string.IsNullOrEmpty(inputName))
        {
            GameManager._GMgr.ShowScreenErrorMessage(DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(563).content.GetValue(), 2f);
            return;
        }
        if (System.Text.Encoding.UTF8.GetByteCount(inputName) > AllianceNameMaxLength)
        {
            GameManager._GMgr.ShowScreenErrorMessage(DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(573).content.GetValue(), 2f);
            return;
        }
        if (uifmgr.TestIsForbiddenString(inputName))
        {
            GameManager._GMgr.ShowScreenErrorMessage(DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(564).content.GetValue(), 2f);
            return;
        }

        string inputIntro = GetIntroString();
        if (string.IsNullOrEmpty(inputIntro))
        {
            GameManager._GMgr.ShowScreenErrorMessage(DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(566).content.GetValue(), 2f);
            return;
        }
        if (System.Text.Encoding.UTF8.GetByteCount(inputIntro) > AllianceSloganMaxLength)
        {
            GameManager._GMgr.ShowScreenErrorMessage(DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(575).content.GetValue(), 2f);
            return;
        }
        if (uifmgr.TestIsForbiddenString(inputIntro))
        {
            GameManager._GMgr.ShowScreenErrorMessage(DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(584).content.GetValue(), 2f);
            return;
        }

        string inputAnnouncement = GetAnnouncementString();
        if (string.IsNullOrEmpty(inputAnnouncement))
        {
            GameManager._GMgr.ShowScreenErrorMessage(DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(565).content.GetValue(), 2f);
            return;
        }
        if (System.Text.Encoding.UTF8.GetByteCount(inputAnnouncement) > AllianceNoticeMaxLength)
        {
            GameManager._GMgr.ShowScreenErrorMessage(DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(574).content.GetValue(), 2f);
            return;
        }
        if (uifmgr.TestIsForbiddenString(inputAnnouncement))
        {
            GameManager._GMgr.ShowScreenErrorMessage(DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(583).content.GetValue(), 2f);
            return;
        }
        else
        {
            // The last check rejects a name exactly equal (case-sensitive) to one in the cached
            // alliance list; only alliances in that list are compared.
            List<ConfraternityBrief> list = AllianceWaitFinList.AllianceListContainer.GetInfos();
            foreach (ConfraternityBrief briefInfo in list)
            {
                if (briefInfo.name.GetValue() == inputName)
                {
                    GameManager._GMgr.ShowScreenErrorMessage(DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(576).content.GetValue(), 2f);
                    return;
                }
            }
        }

		#endregion


		// The local alliance record is reset and filled before the request goes out, so it already
		// describes the new alliance before any reply arrives.
		GameManager.UserInfoMgr.InitUserAllianceInfo();
		UserInfoManager.UserAllianceInfo userAllianceInfo = GameManager.UserInfoMgr.GetUserAllianceInfo();

		//设置玩家公会详情
		uint newIconID = 0;
		// GetIconID is 0 when no icon was picked; in that case the first configured icon is used.
		if (GetIconID() == 0)
		{
			newIconID = GetFirstIconID();
		}
		else
		{
			newIconID = (uint)GetIconID();
		}	

		userAllianceInfo.briefInfo.name.SetValue(inputName);
		userAllianceInfo.briefInfo.desc.SetValue(inputIntro);
		userAllianceInfo.briefInfo.icon.SetValue(newIconID);
		userAllianceInfo.briefInfo.autoJoin.SetValue((byte)allyAcceptType);
		// The creator is the only member at first.
		userAllianceInfo.briefInfo.currentMemeber.SetValue(1);

		ConfraternityMemberCountInfo_Reader reader = DataReaderClassEx<ConfraternityMemberCountInfo, ConfraternityMemberCountInfo_Reader>.getInstance();
		inch.dramevo.ConfraternityMemberCountInfo info = reader.getInfo(1);
		// Max members comes from the grade with id 0 in config entry 1; if no grade matches, Find
		// returns null and the next line throws.
		inch.dramevo.MemberCountInfo member = info.memberGrades.Find((s) => s.id.GetValue() == 0);
		ushort maxMember = member.count.GetValue();
		userAllianceInfo.briefInfo.maxMember.SetValue(maxMember);
		// Slogan and notice are stored locally but not sent with the create request;
		// OnCreateConfraternityAck sends them.
		userAllianceInfo.detailInfo.notice.SetValue(inputAnnouncement);
		
		//创建公会
		Message_Confraternity.CreateConfraternity(inputName, newIconID, allyAcceptType);
	}

	private uint GetFirstIconID()
	{
		// Config entry 1 serves as the default icon.
		ConfraternityIconInfo info = DataReaderClassEx<ConfraternityIconInfo, ConfraternityIconInfo_Reader>.getInstance().getInfo(1);
		uint id = info.icon.GetValue();
		return id;
	}

    /// <summary>
    /// Runs when creation is acknowledged. It reads the slogan and notice from the input fields
    /// again, so their contents at that moment are what gets sent. It then requests the member list
    /// and pops one level of the homeland UI.
    /// </summary>
    private void OnCreateConfraternityAck()
	{
		//服务器返回请求
		string inputIntro = GetIntroString();
		string inputAnnouncement = GetAnnouncementString();

		Message_Confraternity.ModifyConfraternityDesc(inputIntro);
		Message_Confraternity.ModifyConfraternityNotice(inputAnnouncement);

		Message_Confraternity.ListConfraternityMember();

        HomelandUIMnger.Pop(1);
    }
}
