using System;
using System.Reflection;
using UnityEngine;
using ObraDor;

/// <summary>
/// Controller of the "GameLoading" scene, which every scene change passes through: ChangeScene
/// stores the target and GameManager's OnGUI loads this scene. It shows the loading bar, calls the
/// target scene class's static OnLoadStart once, then polls its OnLoadEnd each frame until it
/// answers true, and loads the target scene. A scene class without OnLoadEnd, or whose OnLoadEnd
/// returns nothing, is ready at once. A forced exit (TryForceExitLoading, after a lost or repeated
/// login) stops the polling and hands back to GameManager, which returns to the login.
/// </summary>
public class GameLoading : MonoBehaviour
{
	private string mSceneName;
	private MethodInfo mOnLoadEnd;
	private UI_LoginUpdate_Data mLoadingUI;
	private float mProgress;

	void Start()
	{
		GameManager.isInLoadingScene = true;
		GameManager.GameState = GameStateEnum.GameState_GameLoading;
		mSceneName = GameManager.loadNextSceneName;
		MyDebug.FmLogW("GameLoading: {0} ({1}, {2})", mSceneName, GameManager.loadNextGameState, GameManager.LoadingUiType);

		GameObject loadingUI = Login_Manager.getInstance().Create_LoginUI();
		mLoadingUI = loadingUI.GetComponent<UI_LoginUpdate_Data>();
		mLoadingUI.Display();
		mLoadingUI.Change_To_LoadingBar();
		mLoadingUI.LoadingBarPage_Set_Bar_Filled(0f);

		Type sceneClass = Type.GetType(mSceneName);
		if (sceneClass != null)
		{
			MethodInfo onLoadStart = sceneClass.GetMethod("OnLoadStart", BindingFlags.Public | BindingFlags.Static);
			if (onLoadStart != null)
			{
				onLoadStart.Invoke(null, new object[] { null });
			}
			mOnLoadEnd = sceneClass.GetMethod("OnLoadEnd", BindingFlags.Public | BindingFlags.Static);
		}
	}

	void Update()
	{
		GameManager gameManager = GameManager._GMgr;
		if (gameManager.isTryForceExitLoading)
		{
			gameManager.isTryForceExitLoading = false;
			gameManager.ForceExitLoading();
		}
		// GameManager.Update sees isForceExitLoadingOk, closes the connection and changes to the login.
		if (gameManager.isForceExitLoading)
		{
			gameManager.isForceExitLoading = false;
			gameManager.isForceExitLoadingOk = true;
			GameManager.isInLoadingScene = false;
			enabled = false;
			return;
		}

		if (mOnLoadEnd != null)
		{
			object ready = mOnLoadEnd.Invoke(null, new object[] { null });
			if (ready is bool && !(bool)ready)
			{
				// The bar creeps towards its end while the scene waits for the server.
				mProgress += (0.9f - mProgress) * Time.deltaTime;
				mLoadingUI.LoadingBarPage_Set_Bar_Filled(mProgress);
				return;
			}
		}

		mLoadingUI.LoadingBarPage_Set_Bar_Filled(1f);
		GameManager.isInLoadingScene = false;
		enabled = false;
		Application.LoadLevel(mSceneName);
	}
}
