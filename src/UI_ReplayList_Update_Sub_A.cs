/*
 * Fills one replay-list row from a UI_ReplayList_Update_Attack_List_Data, writing time, name,
 * stars, resource changes, icon, a challenge marker and a grade sprite, then wires the main, share
 * and replay buttons. Unlike the row with a revenge button, this row shows the grade in date.win
 * through SpriteR. move and moveup shift the main button on y, at once or through the MoveUp
 * tween.
 */
using UnityEngine;


public class UI_ReplayList_Update_Sub_A : MonoBehaviour {

    //UI上的信息
    public UIButtonMessage_Plus Button;         

    /// <summary>
    /// Tween used by moveup; its from and to are overwritten on each call.
    /// </summary>
    public TweenPosition        MoveUp;
    public UIButtonMessage_Plus Button_Share;   

    public UIButtonMessage_Plus Button_Replay;
    public UILabel Time_L;
    public UILabel Player_name;
    public UILabel Player_Star;
    public UILabel Star_Change;
    public UILabel Res1_Change;
    public UILabel Res2_Change;
    public UISprite player_Icon;
    public GameObject Taget;

    public UISprite SpriteR;
    //ID信息
    public int index = -1;
    public void Set_Button(UI_ReplayList_Update_Attack_List_Data date) {

        //暂时只能是战报ID（因为不确定请求类型此处是Int类型的变量）
        //这个index需要有效，因为（MgrUIType(UIA_Message_Replay_View_List_Def_Error)）需要它来进行确定要请求的具体的Index
        this.index = date.index;

        //设置玩家信息
        this.Time_L.text = date.Time_L + " " + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1315);
        this.Player_name.text = date.Player_name;

        this.Player_Star.text = date.Player_Star.ToString();

      

        // An icon ID of 0 falls back to a fixed default icon ID.
        if (date.Player_IconID != 0)
            this.player_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, date.Player_IconID);
        else
            this.player_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, 8000);

        this.Res1_Change.text = date.Res1_Change.ToString();
        this.Res2_Change.text = date.Res2_Change.ToString();

        //判断评价
        if (date.win == UI_Type_BattleEvaluate.F || date.win == UI_Type_BattleEvaluate.B)
        {
            // F and B each pick their own sprite, and S and A are handled in the other branch. A
            // grade outside these four leaves SpriteR unchanged. In both branches a positive
            // Star_Change gets a plus, and zero and negatives do not.
            switch (date.win)
            {
                case UI_Type_BattleEvaluate.F:
                    //失败评价 灰色的F
                    this.SpriteR.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 2003);
                    break;
                case UI_Type_BattleEvaluate.B:
                    //失败评价 红色的B
                    this.SpriteR.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 2002);
                    break;
            }
            

            //评价
            if (date.Star_Change > 0)
                this.Star_Change.text = "+" + date.Star_Change.ToString();
            else
                this.Star_Change.text = date.Star_Change.ToString();

        }           
        else
        {
            //评价
            if (date.Star_Change > 0)
                this.Star_Change.text = "+" + date.Star_Change.ToString();
            else
                this.Star_Change.text = date.Star_Change.ToString();
            // Only S and A set a sprite here; any other value reaching this switch leaves SpriteR
            // unchanged.
            switch (date.win)
            {
                case UI_Type_BattleEvaluate.S:
                    //胜利评价 金色的S
                    this.SpriteR.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 2000);
                    break;
                case UI_Type_BattleEvaluate.A:
                    //胜利评价 银色的A
                    this.SpriteR.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 2001);
                    break;
            }
        }

        //如果是挑战就设定标志
        if (date.taget)
        {
            this.Taget.SetActive(true);
        }
        else
        {
            this.Taget.SetActive(false);
        }
        //设置功能函数
        UI_Manager.SetButtonFunction(Button, date.Button_Main_Obj, date.Button_Main_fun, date.Button_Main_par);
        UI_Manager.SetButtonFunction(Button_Share, date.Button_Share_Obj, date.Button_Share_fun, date.Button_Share_par);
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
        // negative move, so a second call continues from where the button now is.
        MoveUp.from = Button.transform.localPosition;
        MoveUp.to = new Vector3(Button.transform.localPosition.x, Button.transform.localPosition.y + (float)move, Button.transform.localPosition.z);
        UI_Manager.PlayTween(MoveUp, true, true);
    }
}
