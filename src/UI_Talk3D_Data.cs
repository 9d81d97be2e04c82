/*
 * Drives a 3D guide figure that speaks lines of text. It plays entrance or idle clips, tweens
 * position and scale, and shows text looked up from UI_Manager by string ID. Awake finds the
 * AnimController under the Animation and disables the background button. StartPlay leaves the
 * button disabled while the figure rises in. ShowDlg enables it, and StartPlay_WithOutAnime does
 * the idle pose, scale-in, button and text in one call. Update falls back to the first idle clip
 * whenever nothing plays.
 */
using UnityEngine;

public class UI_Talk3D_Data : MonoBehaviour
{

    public Camera       Cam;       //控制一個 UI System 要用的 Camera
    public Transform    Obj_Tran;   //主要的 Object
    public Animation    Anime;      //整個人偶身上動畫
    /// <summary>
    /// Any value assigned in the Inspector is overwritten in Awake by the AnimController found
    /// under Anime.
    /// </summary>
    public AnimController animCtlr;
    public UITween_Position Move;   //整個人偶身上的 移動 Component
    public UITween_Scale Scale;     //顯示Scale大小的控制

    public UILabel      Text;       //人偶上的文字

	public UIButtonMessage_Plus Bak_button;

    //===============================================
    //                  Monobehavior
    //===============================================
    private void Awake()
    {
        animCtlr = Anime.GetComponentInChildren<AnimController>();
		// The button component stays disabled until ShowDlg or StartPlay_WithOutAnime turns it on.
		Bak_button.enabled = false;
    }

    //===============================================
    //                  Setup
    //===============================================
    public void SetCameraDepth(int Depth)
    {
        Cam.depth = Depth;
    }

    //開始上升和向上看的動畫, 改變上面所寫的訊息
    public void StartPlay(int StrID)
    {
        // Resetting the rotation to identity starts the birth clip from a fixed facing, wherever
        // an earlier clip left the figure.
        Obj_Tran.localRotation = Quaternion.Euler(0, 0, 0);
        Anime.Play("Ani_Guide_Birth_01");

        Move.Reset();
        Move.Play(true);
        // The "[5D370C]…[-]" wrapper is NGUI color markup: the looked-up string is drawn in that
        // hex color, and "[-]" closes the color.
        Text.text = "[5D370C]" + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Other_Text, StrID) + "[-]";

        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
    }

    //顯示這個人偶的訊息
    public void ShowDlg()
    {
        Scale.Play(true);
        Anime.Play("Ani_Guide_Idle_02");
        Obj_Tran.localRotation = Quaternion.Euler(0, 0, 0);
		Bak_button.enabled =true;
    }

    //第一次出現, 聽完劇情, 顯示戰士的人偶
    public void StartPlay_WithOutAnime(int StrID)
    {
        Scale.Play(true);
        Anime.Play("Ani_Guide_Idle_02");
        Obj_Tran.localRotation = Quaternion.Euler(0, 0, 0);
        Bak_button.enabled = true;
        Text.text = "[5D370C]" + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Other_Text, StrID) + "[-]";

        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
    }

    public void ChangeText(int StrID)
    {
        Anime.Play("Ani_Guide_Idle_02");
        Text.text = "[5D370C]" + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Other_Text, StrID) + "[-]";

        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
    }

    public void SetBackground_Collider_Button(GameObject fun_target, string fun_name, int fun_par)
    {
		// The button is wired through the shared UI_Manager helper with the target object, method
		// name and int parameter as given.
		UI_Manager.SetButtonFunction(Bak_button, fun_target, fun_name, fun_par);
    }

    //===============================================
    //                  Monobehavior
    //===============================================
    public void Update()
    {
        // This runs every frame while the object is active. Once a one-shot clip such as
        // Ani_Guide_Birth_01 or Ani_Guide_Idle_02 ends, isPlaying turns false and the figure loops
        // into Ani_Guide_Idle_01.
        if (!Anime.isPlaying) { Anime.Play("Ani_Guide_Idle_01"); }
    }

    //===============================================
    //                  State
    //===============================================
    public void Display()
    {
        this.gameObject.SetActive(true);
    }

    public void Disappear()
    {
        // DestroyImmediate removes the object at once, so any reference to it is invalid for the
        // rest of the calling frame.
        DestroyImmediate(this.gameObject);
    }

    public void Open()
    {
        this.gameObject.SetActive(true);
    }

    public void Close()
    {
        this.gameObject.SetActive(false);
    }
}
