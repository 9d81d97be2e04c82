/*
 * Fills one replay-list row from a UI_ReplayList_Update_Def_List_Data and wires its main, share,
 * revenge and replay buttons to the targets, method names and arguments the data carries.
 * Set_Button writes the labels, win and lose markers and revenge state. move shifts the row's main
 * button at once, and moveup animates the same shift with the MoveUp tween. The row keeps the
 * data's index so that later handling can refer back to the entry.
 */
using UnityEngine;


public class UI_ReplayList_Update_Sub : MonoBehaviour {

  //UI上的信息
    public UIButtonMessage_Plus Button;         

    public UIButtonMessage_Plus Button_Share;   

    public UIButtonMessage_Plus Button_Revenge;
    public GameObject           Button_Revenge_Label;
    public GameObject           Button_Revenged_Label;
    public UISprite             Button_RevengeB;
    public UISprite             Button_RevengeIcon;

    public UIButtonMessage_Plus Button_Replay;
    /// <summary>
    /// Tween used by moveup; its from and to are overwritten on each call.
    /// </summary>
    public TweenPosition        MoveUp;
    public UILabel Time_L;
    public UILabel Player_name;

    public UILabel Player_Star;
    public UILabel Star_Change;
    public UILabel Res1_Change;
    public UILabel Res2_Change;

    public UISprite      Player_Icon;
    public GameObject    Taget;

    //这次是胜利还是失败
    public GameObject Result_Win;
    public GameObject Result_Lose;


    //ID信息
    public int index = -1;
    public void Set_Button(UI_ReplayList_Update_Def_List_Data date) {

        //暂时只能是战报ID（因为不确定请求类型此处是Int类型的变量）
        //这个index需要有效，因为（MgrUIType(UIA_Message_Replay_View_List_Def_Error)）需要它来进行确定要请求的具体的Index
        this.index = date.index;

        //设置玩家信息
        this.Time_L.text = date.Time_L + " " + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1315);
        this.Player_name.text = date.Player_name;

        this.Player_Star.text = date.Player_Star.ToString();

        // An icon ID of 0 falls back to a fixed default icon ID.
        if (date.Player_IconID != 0)
            this.Player_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, date.Player_IconID);
        else
            this.Player_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, 8000);

        this.Res1_Change.text = date.Res1_Change.ToString();

        this.Res2_Change.text = date.Res2_Change.ToString();

        //如果是挑战就设定标志
        if (date.is_tager)
        {
            Taget.SetActive(true);
        }
        else
        {
            Taget.SetActive(false);
        }
        //胜利失败
        if (date.is_win)
        {
            this.Result_Win.SetActive(true);
            this.Result_Lose.SetActive(false);
            // A positive change gets a plus, so 3 shows "+3"; zero shows "0" and negatives keep
            // their own minus. The lose branch formats it the same way, so only the result markers
            // depend on is_win.
            if (date.Star_Change > 0)
                this.Star_Change.text = "+" + date.Star_Change.ToString();
            else
                this.Star_Change.text = date.Star_Change.ToString();
        }
        else
        {
            this.Result_Win.SetActive(false);
            this.Result_Lose.SetActive(true);

            if (date.Star_Change > 0)
                this.Star_Change.text = "+" + date.Star_Change.ToString();
            else
                this.Star_Change.text = date.Star_Change.ToString();
        }

        //设置功能函数
        UI_Manager.SetButtonFunction(Button, date.Button_Main_Obj, date.Button_Main_fun, date.Button_Main_par);
        UI_Manager.SetButtonFunction(Button_Share, date.Button_Share_Obj, date.Button_Share_fun, date.Button_Share_par);
        UI_Manager.SetButtonFunction(Button_Revenge, date.Button_Revenge_Obj, date.Button_Revenge_fun, date.Button_Revenge_par);
        //根据游戏数据，判断复仇是否可以被点击
        if (date.Can_Revenge)
        {
            // When revenge is allowed, the button gets its normal background, icon colour and
            // revenge label. Otherwise it gets the other background, a disabled icon colour and
            // the revenged label, and its collider is turned off so it takes no clicks, though it
            // stays bound.
            this.Button_RevengeB.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 16033);
            UI_Manager.SetSpriteColorState(Button_RevengeIcon, UI_Type_SpriteColorState.Default);
            this.Button_Revenge_Label.SetActive(true);
            this.Button_Revenged_Label.SetActive(false);
            this.Button_Revenge.collider.enabled = true;
        }
        else
        {
            this.Button_RevengeB.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 16034);
            UI_Manager.SetSpriteColorState(Button_RevengeIcon, UI_Type_SpriteColorState.Disabled);
            this.Button_Revenge_Label.SetActive(false);
            this.Button_Revenged_Label.SetActive(true);
            this.Button_Revenge.collider.enabled = false;
        }
        UI_Manager.SetButtonFunction(Button_Replay, date.Button_Replay_Obj, date.Button_Replay_fun, date.Button_Replay_par);
    }

    public void       move(float move)
    {
        // Adds move to the main button's y at once, keeping x and z, so repeated calls add up.
        Button.transform.localPosition = new Vector3(Button.transform.localPosition.x, Button.transform.localPosition.y + (float)move, Button.transform.localPosition.z);
    }

    public void       moveup(float move)
    {
        // The tween runs from the button's current position to move units higher, or lower for a
        // negative move, so a second call continues from wherever the button is.
        MoveUp.from = Button.transform.localPosition;
        MoveUp.to = new Vector3(Button.transform.localPosition.x, Button.transform.localPosition.y + (float)move, Button.transform.localPosition.z);
        UI_Manager.PlayTween(MoveUp, true, true);
    }
}
