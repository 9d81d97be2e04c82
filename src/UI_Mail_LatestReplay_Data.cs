/*
 * Manages a pool of replay-card rows under a grid and fills them by index.
 * SetLatestReplayCardActive creates cards on demand and shows or hides them, so it must run for an
 * index before the other setters touch that index. The setters then write attacker and defender
 * icons and names, the result badge and the time label, and bind the two buttons. Grade sprite
 * names are looked up once in Awake and reused for every card.
 */
using UnityEngine;
using System.Collections.Generic;
using LOCALE = StringReader_Type_Enum;

public class UI_Mail_LatestReplay_Data : MonoBehaviour {

	public GameObject GameObject_LatestReplay;
	public UIGrid Grid_LatestReplay;

	private string spriteName_S;
	private string spriteName_A;
	private string spriteName_B;
	private string spriteName_F;
	public List<UI_Mail_LatestReplay_Sub> LatestReplaySubList = new List<UI_Mail_LatestReplay_Sub> ();

	void Awake(){
		// Grade sprite names are cached here so SetLatestReplayPageResult does no lookups per
		// card.
		spriteName_S = UI_Manager.getInstance ().Get_SpriteName (UI_Type_UIReader.Interface, 2000);
		spriteName_A = UI_Manager.getInstance ().Get_SpriteName (UI_Type_UIReader.Interface, 2001);
		spriteName_B = UI_Manager.getInstance ().Get_SpriteName (UI_Type_UIReader.Interface, 2002);
		spriteName_F = UI_Manager.getInstance ().Get_SpriteName (UI_Type_UIReader.Interface, 2003);
	}

	public void SetLatestReplayCardActive(int index, bool val){
		// Grows the list until index is valid. For example, with index 3 and 1 card, missingCount
		// is 2, the loop adds 3 cards, and the count becomes 4.
		if (index >= LatestReplaySubList.Count) {
			int missingCount = index - LatestReplaySubList.Count;
			for (int i = 0; i <= missingCount; i++) {
				GameObject tempObj = UI_Manager.CreateObject (GameObject_LatestReplay, "LatestReplay_" + (index / 10 % 10).ToString () + (index % 10).ToString (), Grid_LatestReplay.transform);
				// New cards start hidden, so only the requested index is shown by the line below.
				tempObj.SetActive (false);
				LatestReplaySubList.Add (tempObj.GetComponent<UI_Mail_LatestReplay_Sub> ());
			}
		}
		UI_Mail_LatestReplay_Sub latestReplaySub = LatestReplaySubList [index];
		latestReplaySub.gameObject.SetActive (val);
	}

	/// <summary>
	/// Like the other page setters, this reads the list directly, so an index that was never
	/// created throws.
	/// </summary>
	public void SetLatestReplayPageAttackerInfo(int index, int playerIconID, string playerName){
		UI_Mail_LatestReplay_Sub latestReplaySub = LatestReplaySubList [index];
		latestReplaySub.Sprite_AttackerIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, playerIconID);
		latestReplaySub.Label_AttackerName.text = playerName;
	}

	public void SetLatestReplayPageDefenderInfo(int index, int playerIconID, string playerName){
		UI_Mail_LatestReplay_Sub latestReplaySub = LatestReplaySubList [index];
		latestReplaySub.Sprite_DefenderIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, playerIconID);
		latestReplaySub.Label_DefenderName.text = playerName;
	}

	public void SetLatestReplayPageResult(int index, bool isWin, UI_Type_BattleEvaluate result, string timeAgo){
		// Asks the grid to lay out its children again now that the card's content changes.
		Grid_LatestReplay.repositionNow = true;
		UI_Mail_LatestReplay_Sub latestReplaySub = LatestReplaySubList [index];
		latestReplaySub.GameObject_Result.SetActive (true);
		latestReplaySub.BackGround_Result.color = isWin ? new Color (255,255,255): new Color (0,255,255);
		// Any grade not listed keeps the sprite the card already had.
		switch (result) {
		case UI_Type_BattleEvaluate.S:
			latestReplaySub.Sprite_Result.spriteName = spriteName_S;
			break;
		case UI_Type_BattleEvaluate.A:
			latestReplaySub.Sprite_Result.spriteName = spriteName_A;
			break;
		case UI_Type_BattleEvaluate.B:
			latestReplaySub.Sprite_Result.spriteName = spriteName_B;
			break;
		case UI_Type_BattleEvaluate.F:
			latestReplaySub.Sprite_Result.spriteName = spriteName_F;
			break;
		}
		// Appends the localized text entry 1315 after a space.
		latestReplaySub.Label_Time.text = timeAgo+" "+UI_Manager.getInstance().Get_String(LOCALE.UserInterface, 1315);
	}

	public void SetLatestReplayPageButtonMain(int index, GameObject funTarget, string funName, object funPara){
		UI_Mail_LatestReplay_Sub latestReplaySub = LatestReplaySubList [index];
		UI_Manager.SetButtonFunction (latestReplaySub.Button_Main, funTarget, funName, funPara);
	}

	public void SetLatestReplayPageButtonReplay(int index, GameObject funTarget, string funName, object funPara){
		UI_Mail_LatestReplay_Sub latestReplaySub = LatestReplaySubList [index];
		UI_Manager.SetButtonFunction (latestReplaySub.Button_Replay, funTarget, funName, funPara);
	}
}
