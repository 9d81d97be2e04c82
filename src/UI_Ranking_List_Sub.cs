using inch.dramevo;
using UnityEngine;

/// <summary>
/// One row of the ranking screen: the rank, the player's name and power.
/// </summary>
public class UI_Ranking_List_Sub : MonoBehaviour
{
	public UILabel Label_Rank;
	public UILabel Label_Name;
	public UILabel Label_Power;

	public void SetRank(ArenaRankInfo info)
	{
		Label_Rank.text = info.rank.GetValue().ToString();
		Label_Name.text = info.nickname.GetValue();
		Label_Power.text = info.power.GetValue().ToString();
	}
}
