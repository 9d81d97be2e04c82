using UnityEngine;

/// <summary>
/// 遊戲教學用按鈕資料-整體
/// </summary>
public class UI_GuideTips_Data : MonoBehaviour {

	/// <summary> 整體更新程式 (目前提示動畫) </summary>
	public UI_GuideTips_Update TipsUpdate ;
	/// <summary> UI攝影機 </summary>
	public Camera Cam ;

	/// <summary>
	/// 設定攝影機深度
	/// </summary>
	public void SetCameraDepth(int Depth)
	{
		// Unity draws cameras with higher depth later, so a higher value draws the tips over
		// lower-depth cameras.
		Cam.depth = (float)Depth ;
	}

	/// <summary>
	/// 設定顯示攻擊單位提示...開始出現
	/// </summary>
	public void SetAttackUnitTips_Display(GameObject eventReceiver, string callWhenFinished)  
	{
		TipsUpdate.SetAttackUnitTips_Display( eventReceiver , callWhenFinished ) ;
	}
	/// <summary>
	/// 設定顯示攻擊單位提示...開始消失
	/// </summary>
	public void SetAttackUnitTips_Disappear(GameObject eventReceiver, string callWhenFinished)  
	{
		TipsUpdate.SetAttackUnitTips_Disappear( eventReceiver , callWhenFinished ) ;
	}

	/// <summary> 顯示提示 </summary>
	public void Display()
	{
		gameObject.SetActive(true) ;
	}
	/// <summary> 結束選單 </summary>
	public void Disappear()
	{
		// Destroys the whole overlay at the end of the frame, so it cannot be reopened afterwards;
		// Close only deactivates it.
		Destroy(gameObject) ;
	}

	/// <summary> 顯示提示 </summary>
	public void Open()
	{
		gameObject.SetActive(true) ;
	}
	/// <summary> 結束選單 </summary>
	public void Close()
	{
		gameObject.SetActive(false) ;	
	}
}
