/*
 * Controls the achievement panel and forwards most display calls to UI_Achieve_Update.
 * ShowAchievementUI builds the whole list: rewards ready to claim come first, then finished
 * three-star entries, then the rest in progress, and it binds claim buttons. A claim click records
 * the row index in mIndex and the request in mTakingReq, sends the request and shows the connect
 * dialog. AcceptAchievement, FinishAchievement and SetAchWaitFinish then redraw the row at mIndex,
 * so they rely on the index of the last click. OnTakeAchievementReward grants the diamonds stored
 * in mTakingReq and clears it.
 */
using System;
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;
using FenreBex;

public class UI_Achieve_Data : UI_Base_Data {
	/// <summary>
	/// The parameter bound to each claim button: achievement id, diamond amount and the list row it
	/// sits in.
	/// </summary>
	class TakeAchRewardReq {
		public ushort id;
		public int diamond;
		public int index;
	}

	public UI_Achieve_Update Update;

	public Camera Cam;

	bool mIsAcceptNextAch;
	/// <summary>
	/// The row of the most recent claim click; the later update handlers redraw this row.
	/// </summary>
	int mIndex;
	TakeAchRewardReq mTakingReq;

	public void SetCameraDepth(int Depth) {
		Cam.depth = Depth;
	}

	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par) {
		Update.SetButton_Close(fun_target, fun_name, fun_par);
	}

	public void SetTitle(int achieved_number, int max_number) {
		Update.SetTitle(achieved_number, max_number);
	}

	public void Show_Achieve_List() {
		Update.Show_Achieve_List();
	}

	public void SetAchlist_maxlength(int length) {
		Update.SetAchlist_maxlength(length);
	}

	public void SetAchList(int index, int Achieve_Name_ID, int Achieve_Info_ID, int present, int star_num, int Unlock_icon_Id, int jewel_num, bool isShowReward, bool is_max) {
		Update.SetAchList(index, Achieve_Name_ID, Achieve_Info_ID, present, star_num, Unlock_icon_Id, jewel_num, isShowReward, is_max);
	}

	public void ChangeAchList(int index, int Achieve_Name_ID, int Achieve_Info_ID, int present, int star_num, int Unlock_icon_Id, int jewel_num, bool FlagShowReward, bool is_max) {
		Update.ChangeAchList(index, Achieve_Name_ID, Achieve_Info_ID, present, star_num, Unlock_icon_Id, jewel_num, FlagShowReward, is_max);
	}

	public void SetAchListButton(int index, GameObject fun_target, string fun_name, object fun_par) {
		Update.SetAchListButton(index, fun_target, fun_name, fun_par);
	}

	public void get_rewards(int number) {
		Update.get_rewards(number);
	}

	public void Display() {
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
		this.gameObject.SetActive(true);
	}

	public void Disappear() {
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);
		Update.HideUI();
		this.gameObject.SetActive(false);
	}

	public void Open() {
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
		this.gameObject.SetActive(true);
	}

	/// <summary>
	/// Unlike Disappear, which only deactivates the panel, Close destroys it.
	/// </summary>
	public void Close() {
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public void UpdatePrecent(int index,int percent)
	{
		Update.UpdatePrecent(index, percent);
	}

	public override void Initialize()
	{
		// Binds the close button to a "CloseSelf" message on this same object.
		SetButton_Close(this.gameObject, "CloseSelf", 0);
	}

	protected override void ShowImp() {
		Display();
		ShowAchievementUI ();
		// Clears on-screen touch tips while the quest guide still has actions queued.
		if(GuideInstance<QuestGuider>.getInstance().GetAcionQueue()>0)
		{
			UITouchTipsManager.getInstance().Clear_All_Tips();
		}
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_ACHIEVE, true);
	}

	protected override void HideImp() {
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_ACHIEVE, false);
		Disappear();
	}


	public void ShowAchievementUI() {
		var clientAchievementList = AchievementController.GetInstance().GetAchievementList();
		var finished = AchievementController.GetInstance().GetFinishedAchievements();
		LinkedList<AchievementUIItem> uiAchievementList = new LinkedList<AchievementUIItem>();

        #region finished
        foreach (var f in finished)
        {
            int starNum = f.starNum;

            // Only finished three-star entries that give diamonds are listed. They show 100 %
            // progress and three stars, are marked as max, and have no claim button.
            if (starNum != 3)
            {
                continue;
            }

            if (f.diamondCount == 0)
            {
                continue;
            }

            uiAchievementList.AddLast(AchievementUIItem.Create(f.id, f.nameID, f.descID, 100, 3, (int)(f.unLockIconID), (int)(f.diamondCount), false,true));
        }
        #endregion

		#region 一般成就
		foreach (var kv in clientAchievementList)
		{
			AchievementClientData ach = kv.Value;
			var mvals = ach.GetData();
			QuestClientObject mval = mvals[0];
			int progress = 0;
			bool is_wait_finish = ach.IsWaitFinish();
			if (is_wait_finish == true)
			{
				progress = 100;
			}
			else
			{
				progress = AchievementController.GetInstance().GetProcess(mval);
			}
			// In-progress entries show one star fewer than GetStarNum returns.
			int star_num = ach.GetStarNum() - 1;
			int unlock_icon_id = (int)(ach.GetShowIconID());
			int diamond_num = (int)(ach.GetReward());
			// Entries without a diamond reward are left out of the list, the count and the title.
			if (diamond_num == 0)
			{
				continue;
			}
			// Claimable entries go to the front, ahead of the finished ones; because each goes
			// first in turn, later ones end up before earlier ones.
			if(is_wait_finish){
				uiAchievementList.AddFirst(AchievementUIItem.Create(ach.GetID(), ach.GetNameID(), ach.GetDescID(), progress, star_num, unlock_icon_id, diamond_num, is_wait_finish, false));
			} else {
				uiAchievementList.AddLast(AchievementUIItem.Create(ach.GetID(), ach.GetNameID(), ach.GetDescID(), progress, star_num, unlock_icon_id, diamond_num, is_wait_finish, false));
			}
		}
		#endregion

		int achievement_all_number = uiAchievementList.Count;
		SetAchlist_maxlength(achievement_all_number);

		LinkedListNode<AchievementUIItem> p = uiAchievementList.First;
		int UI_index = 0;
		int achieved_number = 0;
		while (p != null)
		{
			AchievementUIItem item = p.Value;
			SetAchList(UI_index, item.nameID, item.descID, item.progress, item.starNum, item.unLockIconID, item.diamondCount, item.isShowReward, item.isMax);

			// The achieved count covers only the finished entries marked as max.
			if (item.isMax == true)
			{
				achieved_number++;
			}

			// Only claimable rows get a button, each carrying its own row index.
			if (item.isShowReward == true)
			{
				TakeAchRewardReq data = new TakeAchRewardReq();
				data.id = item.id;
				data.diamond = item.diamondCount;
				data.index = UI_index;
				SetAchListButton(UI_index, gameObject, "OnClickGetRewardBtn", data);
			}

			p = p.Next;
			UI_index++;
		}

		SetTitle(achieved_number, achievement_all_number);

		Show_Achieve_List();
	}

	/// <summary>
	/// Called by name through the button message, with the request bound in ShowAchievementUI.
	/// </summary>
	private void OnClickGetRewardBtn(TakeAchRewardReq req)
	{
        mIndex = req.index;
        Message.Message_Achievement.GetAchievementReward(req.id);
        mTakingReq = req;
        GameManager.NetMgr.ShowConnectDlg();
	}

	private void UpdateCollectStarPercent()
	{
		// The count of rewarded entries passed before a target achievement is found; it goes to
		// UpdatePrecent as the index.
		int normalAchieveNum = 0;
		int NormalAchievePercent = 0;//其他成就完成百分比

		var clientAchievementList = AchievementController.GetInstance().GetAchievementList();
		var finished = AchievementController.GetInstance().GetFinishedAchievements();

		#region 计算三星成就（塞克西斯的神殿）
		foreach (var f in finished)
		{
			int starNum = f.starNum;

			if (starNum != 3)
			{
				continue;
			}

			if (f.diamondCount == 0)
			{
				continue;
			}
			
			// Finding finished achievement 182 sets the percentage to 100 and stops the count.
			if (f.id == 182)
			{
                NormalAchievePercent = 100;

				break;
			}
			
			normalAchieveNum += 1;
		}
		#endregion
		
		#region 计算收集三个传奇成就的百分比
		foreach (var kv in clientAchievementList)
		{
			AchievementClientData ach = kv.Value;
			int diamond_num = (int)(ach.GetReward());
			if (diamond_num == 0)
			{
				continue;
			}

            var id = ach.GetID();
            // In the client list, the count stops at achievement 180 or 181, and that entry's
            // progress becomes the percentage (100 if it is waiting to be claimed).
            if (id == 180 || id == 181)
            {
				var mvals = ach.GetData();
				QuestClientObject mval = mvals[0];
				bool is_wait_finish = ach.IsWaitFinish();
				if (is_wait_finish == true)
				{
					NormalAchievePercent = 100;
				}
				else
				{
					NormalAchievePercent = AchievementController.GetInstance().GetProcess(mval);
				}
 
				break;
			}
			else
			{
				normalAchieveNum += 1;
			}
		}
		#endregion
		
		UpdatePrecent (normalAchieveNum, NormalAchievePercent);
	}
	
	private void UpdateTitle()
	{
		var finished = AchievementController.GetInstance().GetFinishedAchievements();
		int achieved_number = 0;

		#region 完成成就总数 （三星成就）
		foreach (var f in finished)
		{
			int starNum = f.starNum;

			if (starNum != 3)
			{
				continue;
			}

			if (f.diamondCount == 0)
			{
				continue;
			}
			
			achieved_number += 1;
		}
		#endregion
		
		#region 完成成就总数（未领取奖励）
		int all_reward_number = 0;
		var clientAchievementList = AchievementController.GetInstance().GetAchievementList();
		foreach (var kv in clientAchievementList)
		{
			AchievementClientData ach = kv.Value;
			int diamond_num = (int)(ach.GetReward());
			if (diamond_num == 0)
			{
				continue;
			}
			
			all_reward_number += 1;
		}
		#endregion
		
		// The total adds finished rewarded entries to client entries that have a reward: with 4
		// finished and 10 others, the title gets 4 of 14.
		SetTitle(achieved_number, achieved_number + all_reward_number);
	}
	
	private void AcceptAchievement(int achId)
	{
        GameManager.NetMgr.HideConnectDlg();

		// An id of 0 rebuilds the whole list; any other id redraws only the row at mIndex, with no
		// claim button.
		if (achId == 0)
		{
            ShowAchievementUI();
        }
		else
		{
			var clientAchievementList = AchievementController.GetInstance().GetAchievementList();

			AchievementClientData ach = clientAchievementList[(ushort)achId];
			var mvals = ach.GetData();
			QuestClientObject mval = mvals[0];
			int progress = AchievementController.GetInstance().GetProcess(mval);
			ChangeAchList(mIndex, ach.GetNameID(), ach.GetDescID(), progress, ach.GetStarNum() - 1, ach.GetShowIconID(), (int)ach.GetReward(), false, false);
		}
		
		// The title and percentage are recomputed in both cases.
		UpdateTitle();

		UpdateCollectStarPercent();
	}

	private void FinishAchievement(ushort achievementID)
	{
        GameManager.NetMgr.HideConnectDlg();

		var finished = AchievementController.GetInstance().GetFinishedAchievements();
		foreach (var f in finished)
		{
			// Only a three-star finish of the matching id redraws the row, as maxed with full
			// progress.
			if (f.id == achievementID && f.starNum == 3)
			{
				ChangeAchList(mIndex, f.nameID, f.descID, 100, 3, (int)f.unLockIconID, (int)f.diamondCount, false,true);
				UpdateTitle();
				UpdateCollectStarPercent();
			}
		}
	}

	private void SetAchWaitFinish(ushort achId)
	{
		var clientAchievementList = AchievementController.GetInstance().GetAchievementList();
		
		AchievementClientData ach = clientAchievementList[achId];
		
		// Binds a new request to the row at mIndex, so the button claims this achievement next.
		TakeAchRewardReq data = new TakeAchRewardReq();
		data.id = ach.GetID();
		data.diamond = (int)(ach.GetReward());
		data.index = mIndex;
		SetAchListButton(mIndex, gameObject, "OnClickGetRewardBtn", data);

		ChangeAchList(mIndex, ach.GetNameID(), ach.GetDescID(), 0, ach.GetStarNum() - 1, ach.GetShowIconID(), (int)ach.GetReward(), true, false);
	}

	private void OnTakeAchievementReward()
	{
		// Grants the stored diamond amount and shows it in the reward bar; the request is then
		// cleared, so this needs a pending claim.
		GameManager.UserInfoMgr.GainDiamond(mTakingReq.diamond);
		HomelandUIMnger.ShowRewardBlackBar(ERewardBlackBarType.ClaimReward, 
			                                   new UI_Struct_ComplexItem(RewardContentType.RCT_DIAMOND, 0, 101, 6531, mTakingReq.diamond));
		mTakingReq = null;
	}

	/// <summary>
	/// A value snapshot of one row's display data, built while ordering the list.
	/// </summary>
	struct AchievementUIItem {
		public ushort id;
		public int nameID;
		public int descID;
		public int progress;
		public int starNum;
		public int unLockIconID;
		public int diamondCount;
		public bool isShowReward;
		public bool isMax;

		public static AchievementUIItem Create(ushort id, int nameID, int descID, int progress, int starNum, int unLockIconID, int diamondCount, bool isShowReward,bool isMax) {
			AchievementUIItem item;
			item.id = id;
			item.nameID = nameID;
			item.descID = descID;
			item.progress = progress;
			item.starNum = starNum;
			item.unLockIconID = unLockIconID;
			item.diamondCount = diamondCount;
			item.isShowReward = isShowReward;
			item.isMax = isMax;
			return item;
		}
	}
}
