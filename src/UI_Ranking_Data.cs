using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;

/// <summary>
/// The ranking screen (ResObject_Ranking), pushed by UI_HomeLand_Data.ShowRankingUI when the arena
/// rank notice has stored its ranks in UserInfoManager.arenaRankInfoList: one row a rank, made from
/// RankItem under Grid_Rank.
/// </summary>
public class UI_Ranking_Data : UI_Base_Data
{
	public UIButtonMessage_Plus Button_Close;
	public GameObject RankItem;
	public UIGrid Grid_Rank;

	private List<UI_Ranking_List_Sub> mRows = new List<UI_Ranking_List_Sub>();

	public override void Initialize()
	{
		UI_Manager.SetButtonFunction(Button_Close, gameObject, "CloseSelf", 0);
	}

	protected override void ShowImp()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
		gameObject.SetActive(true);
		List<ArenaRankInfo> ranks = GameManager.UserInfoMgr.arenaRankInfoList;
		// Rows are kept for reuse; those past the stored ranks are hidden.
		for (int i = mRows.Count; i < ranks.Count; i++)
		{
			GameObject row = UI_Manager.CreateObject(RankItem, "Rank_" + i.ToString("00"), Grid_Rank.transform);
			mRows.Add(row.GetComponent<UI_Ranking_List_Sub>());
		}
		for (int i = 0; i < mRows.Count; i++)
		{
			mRows[i].gameObject.SetActive(i < ranks.Count);
			if (i < ranks.Count)
			{
				mRows[i].SetRank(ranks[i]);
			}
		}
		Grid_Rank.repositionNow = true;
	}

	protected override void HideImp()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);
		gameObject.SetActive(false);
	}
}
