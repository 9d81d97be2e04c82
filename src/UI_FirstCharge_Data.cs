/*
 * Drives the first-recharge panel for activity 224, handing every view change to ChargeUpdate.
 * Each show activates the panel, builds the reward list on the first show only, shows tips, and
 * points the charge button at the mall or at a reward claim depending on whether the first
 * recharge is finished. Button callbacks are bound by method name on this object. When the join
 * for this activity succeeds, the panel is popped and a confirm window lists the items gained.
 */
#region Namespace

using System.Collections.Generic;

using UnityEngine;

using inch.dramevo;

using MsgCSMessage_Activity = Message.Message_Activity;
#endregion

public class UI_FirstCharge_Data : UI_Base_Data
{
	#region Member Variable

	/// <summary>
	/// Matched against activity ids when looking up rewards and when a join succeeds, and sent as
	/// the id of the join request.
	/// </summary>
	public const int FIRST_CHARGE_ACTIVITY_ID = 224;

	public UI_FirstCharge_Update ChargeUpdate;

	/// <summary>
	/// Set only at the end of SetupRewardList, so the reward lookup runs once per instance and
	/// later shows keep the rewards already passed to ChargeUpdate.
	/// </summary>
	private bool mInitList;

	#endregion


	#region Member Methods
	
	// btn
	void SetButtonClose(GameObject funcTarget, string funcName, object funcPara)
	{
		this.ChargeUpdate.SetButtonClose(funcTarget,funcName,funcPara);
	}

	void SetButtonCharge(GameObject funcTarget, string funcName, object funcPara)
	{
		this.ChargeUpdate.SetButtonCharge(funcTarget,funcName,funcPara);
	}


	private void SetRewards(UI_Struct_ComplexItem[] uscItems)
	{
		this.ChargeUpdate.SetRewards(uscItems);
	}

	private void ShowTips()
	{
		this.ChargeUpdate.ShowTips();
	}

	private void SetRechargeButton(bool isFinishedRecharge)
	{
		this.ChargeUpdate.SetRechargeButton(isFinishedRecharge);
	}


	void Open()
	{
		this.gameObject.SetActive(true);
	}
	
	void Close()
	{
		this.gameObject.SetActive(false);
	}

	#endregion

	#region Overrides

	public override void Initialize()
	{
		// Only the close button is bound here; the charge button is rebound on every show because
		// its target depends on the recharge state.
		SetButtonClose(this.gameObject, "CloseSelf", 0);
	}

	protected override void ShowImp()
	{
		Open();

		this.SetupRewardList();

		this.ShowTips();

		this.ShowButtonRechargeOrReward();
	}

	protected override void HideImp()
	{
		Close();
	}

	#endregion


	#region Business Logic

	private void SetupRewardList()
	{
		if (mInitList)
		{
			return;
		}

		LinkedList<JokerConfig.ActivityObject> activityList 
			= JokerConfig.ActivityControl.GetInstance().GetActivity(ActivityType.AT_RECHARGETOTAL);

		JokerConfig.ActivityRechargeTotalObject activity = null;

		foreach (JokerConfig.ActivityObject activityObj in activityList)
		{
			JokerConfig.ActivityRechargeTotalObject targetActivity = (JokerConfig.ActivityRechargeTotalObject)activityObj;

			ActivityInfo activityInfo = targetActivity.GetActivityInfo();

			// The list holds all recharge-total activities; only the one with id 224 is used, and
			// the loop stops at the first match.
			if ( activityInfo.id.GetValue() == (uint)FIRST_CHARGE_ACTIVITY_ID)
			{
				activity = targetActivity;
				break;
			}

		}

		ActivityParameter.RechargeTotal activityParas = activity.GetParameter() as ActivityParameter.RechargeTotal; 

		int totalAmount = activityParas.Item.count;

		// Only the first reward entry is followed: its compound id gives a RewardCompoundInfo,
		// whose first reward id gives the detail list that is parsed into display items.
		uint rewardCombineId = activityParas.Item.reward[0].body.reward.rewardID.GetValue() ;

		RewardCompoundInfo rewardCompoundInfo 
			= DataReaderClassEx<RewardCompoundInfo, RewardCompoundInfo_Reader>.getInstance().getInfo((int)rewardCombineId) ;

		int rewardID = (int)rewardCompoundInfo.rewards[0].GetValue();

		RewardDetailInfo rewardDetail = DataReaderClassEx<RewardDetailInfo, RewardDetailInfo_Reader>.getInstance().getInfo(rewardID);

		UI_Struct_ComplexItem[] rewards = RewardUtils.Parse( rewardDetail.rewardDetails );

		SetRewards(rewards);

		mInitList = true;
	}

	void ShowMallUI()
	{
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mall, UI_Type_Mall.Diamond, UIOpenOption.PopParent);
	}

	void ShowButtonRechargeOrReward()
	{
		bool isFinishedRecharge = JokerConfig.ActivityControl.GetInstance().CheckFirstChargeFinish();

		// These strings name methods of this object, so renaming ShowMallUI or
		// SendTakeRechargeReward means changing them here too.
		if (!isFinishedRecharge)
		{
			SetButtonCharge(this.gameObject, "ShowMallUI", 0);
		}
		else
		{
			SetButtonCharge(this.gameObject, "SendTakeRechargeReward", 0);
		}

		SetRechargeButton(isFinishedRecharge);
	}

	void SendTakeRechargeReward()
	{
		ushort activityId = UI_FirstCharge_Data.FIRST_CHARGE_ACTIVITY_ID;
		MsgCSMessage_Activity.JoinActivity(activityId, 0);
	}

	void OnJoinActivitySuccess( ushort activityId )
	{
		// Join results for other activities reach this handler as well and are ignored.
		if (activityId != UI_FirstCharge_Data.FIRST_CHARGE_ACTIVITY_ID)
		{
			return;
		}

        // close current ui
        HomelandUIMnger.Pop(1);

		// show reward ui
		List<UI_Struct_ComplexItem> takedRewards = new List<UI_Struct_ComplexItem>();

		JokerConfig.ActivityObject activityObj 
			= JokerConfig.ActivityControl.GetInstance().GetActivityObject( activityId );

		UserInfoManager userInfo = GameManager.UserInfoMgr;

		ActivityParameter.RechargeTotal parameter = activityObj.GetParameter() as ActivityParameter.RechargeTotal;

        // GainSyntheItem appends the items from each reward entry to takedRewards, which then
        // fills the confirm window slot by slot starting at index 0.
        foreach (SyntheItem itemConfig in parameter.Item.reward)
        {
			userInfo.GainSyntheItem(itemConfig, takedRewards);
		}

		UI_ConfirmWnd_Data confirmWnd = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.GetTenItemWnd, UIOpenOption.None, 0, 0, StringReader_Type_Enum.Hints);

		int index = 0;
		foreach (var reward in takedRewards)
		{
			confirmWnd.SetTenItemWndInfo(index, reward);
			++index;
		}

		// set button image
		HomelandUIMnger.BroadCast("SetFirstChargeBtnDisplay", false);
	}

	#endregion
}
