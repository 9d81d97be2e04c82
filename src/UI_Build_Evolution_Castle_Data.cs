/*
 * Exposes a castle upgrade window: button setup is passed on to the update component, the camera
 * depth sets its draw order, and the window's own GameObject is shown, hidden or destroyed.
 */
using UnityEngine;

//建立升級城堡的對應對件
public class UI_Build_Evolution_Castle_Data : MonoBehaviour
{

   #region 變數

   public UI_Build_Evolution_Castle_Update Update;

   public Camera Cam;
   #endregion

   /// <summary>
   /// In Unity, a camera with higher depth renders over cameras with lower depth.
   /// </summary>
   public void SetCameraDepth(int Depth)
   {
      Cam.depth = Depth;
   }

   public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
   {
      Update.SetButton_Close(fun_target, fun_name, fun_par);
   }

   public void SetButton_Evolution(GameObject fun_target, string fun_name, int fun_par)
   {
      Update.SetButton_Evolution(fun_target, fun_name, fun_par);
   }

   #region 視窗動畫

   /// <summary>
   /// 顯示
   /// </summary>
   public void Display()
   {
      gameObject.SetActive(true);
   }

   /// <summary>
   /// 消失(刪除)
   /// </summary>
   public void Disappear()
   {
      // Unlike Close, which only deactivates, this destroys the window, so Open or Display cannot
      // reuse it afterwards.
      Destroy(gameObject);
   }

   /// <summary>
   /// 開啟視窗
   /// </summary>
   public void Open()
   {
      gameObject.SetActive(true);
   }

   /// <summary>
   /// 關閉視窗
   /// </summary>
   public void Close()
   {
      gameObject.SetActive(false);
   }
   #endregion
}
