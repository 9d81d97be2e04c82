/*
 * On Android, Escape acts as a back key. It is blocked during guides, loading, attack or defence,
 * it first pops one stacked UI, and only then offers the SDK exit view or the game's quit dialog.
 */
using UnityEngine;

public class ExitGame : MonoBehaviour {

	void Update () {
		if (UnityEngine.Application.platform != RuntimePlatform.Android) {
			return;
		}
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if(!Guide_Controller.IsMainGuideDone || TutorialUtils.forceGuide 
			   ||GameManager.GameState == GameStateEnum.GameState_GameLoading  || GameManager.GameState == GameStateEnum.GameState_GameAttack || GameManager.GameState == GameStateEnum.GameState_GameDefence){
				return;
			}
			if(HomelandUIMnger.GetSMUICount() > 1)
			{
				HomelandUIMnger.Pop(1);
				return ;
			}

			if(FCSDK.Instance.HasExitView ())
			{
				FCSDK.Instance.Exit (new FCSDK.SDKEvent(ExitEvent));
			}else{
						GameManager._GMgr.QuitGameDlg();
			}
		}
	}

	/// <summary>
	/// Callback from the SDK exit view, and the app quits only on success.
	/// </summary>
	private void ExitEvent(bool success){
		if(success)
		{
			Application.Quit ();
		}

	}
}
