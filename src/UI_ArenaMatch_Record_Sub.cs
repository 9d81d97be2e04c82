/*
 * Shows one history row: a victory or defeat marker, the summary text, the rank, and the rank
 * change with an up or down arrow.
 */
using UnityEngine;
using inch.dramevo;

public class UI_ArenaMatch_Record_Sub : UI_Base_Data {

	//按钮 ---->自身
	public UIButtonMessage_Plus Button_Self;

	public GameObject GameObject_Vic;
	public GameObject GameObject_Def;

	public UILabel Label_AttackInfo;

	public UILabel Label_Rank;
	public GameObject Obj_RankChangeUp;
	public GameObject Obj_RankChangeDown;
	public UILabel Label_RankChangeUp;
	public UILabel Label_RankChangeDown;

	//设置按钮功能：------->自身. funTarget //目标物体;  funName  //方法名;  funPar  //参数;
	public void SetButtonSelf(GameObject funTarget, string funName, object funPara){
		UI_Manager.SetButtonFunction(Button_Self, funTarget, funName, funPara);
	}

	public void SetRecordInfo(bool isWin, string info, int rank, int rankChange){
		GameObject_Vic.SetActive(isWin);
		GameObject_Def.SetActive(!isWin);
		Label_AttackInfo.text = info;
		Label_Rank.text = rank.ToString();
		// Both change labels get the same unsigned amount. Only the active arrow object shows
		// direction: up on a win, down on a loss.
		Label_RankChangeUp.text = rankChange.ToString();
		Label_RankChangeDown.text = rankChange.ToString();
		// When rank is 0 or less the arrows are left untouched and keep whatever state the pooled
		// row last had.
		if(rank > 0){
			Obj_RankChangeUp.SetActive(isWin);
			Obj_RankChangeDown.SetActive(!isWin);
		}
	}
}
