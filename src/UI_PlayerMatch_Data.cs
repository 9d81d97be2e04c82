using inch.dramevo;
using UnityEngine;

/// <summary>
/// The raid's opponent search (ResObject_PlayerMatch), opened from the challenge screen's attack:
/// it asks the server for an opponent at the match cost of the castle's level, shows the one
/// matched (ShowAttackEnemyList), and from there attacks him, looks at his defence or searches
/// again. Back from looking at his defence, it shows the same opponent again.
/// </summary>
public class UI_PlayerMatch_Data : UI_Base_Data
{
	public UILabel Label_Name;
	public UILabel Label_CastleLevel;
	public UILabel Label_Score;
	public UILabel Label_Res1;
	public UILabel Label_Res2;
	public UIButtonMessage_Plus Button_Attack;
	public UIButtonMessage_Plus Button_Watch;
	public UIButtonMessage_Plus Button_Next;
	public UIButtonMessage_Plus Button_Close;

	private MatchDefendEnemy mEnemy;

	public override void Initialize()
	{
		UI_Manager.SetButtonFunction(Button_Close, gameObject, "CloseSelf", 0);
		UI_Manager.SetButtonFunction(Button_Attack, gameObject, "AttackEnemy", 0);
		UI_Manager.SetButtonFunction(Button_Watch, gameObject, "WatchEnemy", 0);
		UI_Manager.SetButtonFunction(Button_Next, gameObject, "MatchEnemy", 0);
	}

	protected override void ShowImp()
	{
		gameObject.SetActive(true);
		UserInfoManager uim = GameManager.UserInfoMgr;
		if (uim.IsMatchSameEnemyAgain && uim.enemyInfoList != null)
		{
			uim.IsMatchSameEnemyAgain = false;
			ShowAttackEnemyList();
		}
		else
		{
			MatchEnemy();
		}
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_PVP, true);
	}

	protected override void HideImp()
	{
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_PVP, false);
		gameObject.SetActive(false);
	}

	/// <summary>
	/// The match's cost (MatchConsumeInfoC of the castle's level) is charged when the server
	/// answers with an opponent; with too little gold it is refused as the challenge's attack
	/// refuses it.
	/// </summary>
	private void MatchEnemy()
	{
		MatchConsumeInfoC cost = DataReaderClassEx<MatchConsumeInfoC, MatchConsumeInfoC_Reader>.getInstance().getInfo(GameManager.UserInfoMgr.CastleLv);
		if (!GameManager.UserInfoMgr.HaveRes1(cost != null ? (int)cost.resNum.GetValue() : 0))
		{
			GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.NotEnoughRes, 2f);
			return;
		}
		mEnemy = null;
		Button_Attack.gameObject.SetActive(false);
		Button_Watch.gameObject.SetActive(false);
		GameManager.UserInfoMgr.LastMatchCost = cost != null ? (int)cost.resNum.GetValue() : 0;
		GameHomeland.gCtl.gameObject.SendMessage("MatchDefendEnemy");
	}

	private void ShowAttackEnemyList()
	{
		if (GameManager.UserInfoMgr.enemyInfoList.Count == 0)
		{
			return;
		}
		mEnemy = GameManager.UserInfoMgr.enemyInfoList[0];
		Label_Name.text = mEnemy.nickName.GetValue();
		Label_CastleLevel.text = mEnemy.castleLevel.GetValue().ToString();
		Label_Score.text = mEnemy.score.GetValue().ToString();
		Label_Res1.text = mEnemy.snatchRes1Num.GetValue().ToString();
		Label_Res2.text = mEnemy.snatchRes2Num.GetValue().ToString();
		Button_Attack.gameObject.SetActive(true);
		Button_Watch.gameObject.SetActive(true);
	}

	private void AttackEnemy()
	{
		Message.Message_Battle.EnterVersusBattle(mEnemy.defenderID.GetValue());
	}

	/// <summary>
	/// His defence is shown at the defence level the match named.
	/// </summary>
	private void WatchEnemy()
	{
		GameManager.UserInfoMgr.DefCastleDefLevel = mEnemy.defendLevel.GetValue();
		Message.Message_Battle.WatchDefenderInfo(mEnemy.defenderID.GetValue());
	}
}
