using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

/// <summary>
/// Body of the sweep result window: one row per sweep run with its number and rewards, a row of
/// the extra rewards of all runs, and the OK button. PlayAnimation reveals the rows one after
/// another.
/// </summary>
public class UI_SweepResult_Data : MonoBehaviour
{
	public UIButtonMessage_Plus Button_OK;

	/// <summary>
	/// Row template: a label for the run number and a grid for the rewards.
	/// </summary>
	public GameObject ResultRow;
	public UIGrid Grid_Result;
	/// <summary>
	/// Reward template, a UI_ItemListN_sub.
	/// </summary>
	public GameObject RewardItem;

	public GameObject ExtraRow;
	public UIGrid Grid_Extra;

	public float RowInterval = 0.3f;

	private List<GameObject> mRows = new List<GameObject>();

	public void SetButtonOK(GameObject target, string function, object parameter)
	{
		UI_Manager.SetButtonFunction(Button_OK, target, function, parameter);
	}

	/// <summary>
	/// times is the run, counted from 0; the row shows it counted from 1.
	/// </summary>
	public void SetSweepResult(int times, List<RewardContentInfo> rewardItems)
	{
		GameObject row = UI_Manager.CreateObject(ResultRow, "Result_" + ((times / 10) % 10).ToString() + (times % 10).ToString(), Grid_Result.transform);
		row.GetComponentInChildren<UILabel>().text = (times + 1).ToString();
		FillRewards(row.GetComponentInChildren<UIGrid>(), rewardItems);
		mRows.Add(row);
		Grid_Result.repositionNow = true;
	}

	public void SetSweepExtraReward(List<RewardContentInfo> rewardItems)
	{
		FillRewards(Grid_Extra, rewardItems);
		mRows.Add(ExtraRow);
	}

	public void PlayAnimation()
	{
		for (int i = 0; i < mRows.Count; i++)
		{
			mRows[i].SetActive(false);
		}
		StartCoroutine(ShowRows());
	}

	private IEnumerator ShowRows()
	{
		for (int i = 0; i < mRows.Count; i++)
		{
			yield return new WaitForSeconds(RowInterval);
			mRows[i].SetActive(true);
			Grid_Result.repositionNow = true;
		}
	}

	private void FillRewards(UIGrid grid, List<RewardContentInfo> rewardItems)
	{
		for (int i = 0; i < rewardItems.Count; i++)
		{
			UI_Struct_ComplexItem item = RewardUtils.Parse(rewardItems[i]);
			GameObject obj = UI_Manager.CreateObject(RewardItem, "Reward_" + ((i / 10) % 10).ToString() + (i % 10).ToString(), grid.transform);
			UI_ItemListN_sub sub = obj.GetComponent<UI_ItemListN_sub>();
			sub.SetListItemL(item);
			sub.SetNum(item.m_Count);
			obj.SetActive(true);
		}
		grid.repositionNow = true;
	}
}
