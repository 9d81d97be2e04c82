/*
 * Fills a replay panel with both players' icons, names and scores and a battle-time label that
 * counts down while the panel is shown. ShowImp activates the object, and ShowReplayUI reads the
 * stored replay, decodes the UTF-8 nicknames and starts the UpdateBattleTime coroutine by name
 * with the replay's duration. The coroutine stops by itself once the count falls below zero, or
 * when HideImp or ReturnFun stop all coroutines.
 */
using UnityEngine;
using System.Collections;

public class UI_Mail_Replay_Data : UI_Base_Data {

    //在UI上显示的控件-----------------------------------------------------------
    //战斗结果显示界面
    public UISprite BackGround;                                             //        背景
    public UISprite Sprite_Att_PlayerIcon;                                  //		头像 
    public UILabel Label_Att_PlayerName;                                    //		玩家名
    public UILabel Label_Att_PlayerPoint;                                   //		玩家积分
    public UISprite Sprite_Def_PlayerIcon;                                  //		头像
    public UILabel Label_Def_PlayerName;                                    //		玩家名
    public UILabel Label_Def_PlayerPoint;                                   //		玩家积分
    public UILabel Label_Time;                                              //       战斗时长

    //返回按钮
    public UIButtonMessage_Plus Button_Return;                              //返回按钮

    private void Awake() {
    }

    /*---------------------------------------------------------------------
    /*---------------------------------------------------------------------
        功能列表
     * ---------------------------------------------------------------------*/

    //战斗界面奖励更新
    public void SetAttPlayerInfo(int iconID, string name, int point)//设置玩家名字图片
    {
        // Icon IDs become sprite names through the UI manager; the score shows as plain digits
        // with no plus sign.
        this.Sprite_Att_PlayerIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, iconID);
        this.Label_Att_PlayerName.text = name;
        this.Label_Att_PlayerPoint.text = point.ToString();
    }

    public void SetDefPlayerInfo(int iconID, string name, int point) {
        this.Sprite_Def_PlayerIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, iconID);
        this.Label_Def_PlayerName.text = name;
        this.Label_Def_PlayerPoint.text = point.ToString();
    }

    public void SetTime(string time) {
        this.Label_Time.text = time;
    }


    //按钮功能定义
    public void SetButtonReturn(GameObject fun_target, string fun_name, object fun_par) {
        UI_Manager.SetButtonFunction(Button_Return, fun_target, fun_name, fun_par);
    }

    public void Open() {
        this.gameObject.SetActive(true);
    }

    public void Close() {
        this.gameObject.SetActive(false);
    }


    protected override void ShowImp() {
        Open();
        ShowReplayUI();
    }

    protected override void HideImp() {
        Close();
        this.StopAllCoroutines();
    }

    private void ShowReplayUI() {
        //获取战报信息
        inch.dramevo.ReplayData rd = GameManager.UserInfoMgr.GetReplayData();

        //开始UI进行针对显示
        System.Collections.Generic.List<byte> stringData = new System.Collections.Generic.List<byte>();
        rd.attackerNickName.ForEach(b => stringData.Add(b.GetValue()));
        int attackerScore = (int)rd.attackerScore.GetValue();
        string attkerName = System.Text.Encoding.UTF8.GetString(stringData.ToArray());
        // The attacker icon comes from the local user's achievement icon, while the defender icon
        // comes from the replay data.
        int attkerIconID = GameManager.UserInfoMgr.AchievementIconId;

        int defenderScore = (int)rd.defenderScore.GetValue();
        stringData.Clear();

        rd.defenderNickName.ForEach(b => stringData.Add(b.GetValue()));
        string defName = System.Text.Encoding.UTF8.GetString(stringData.ToArray());
        int defIconID = (int)rd.achivementIconID.GetValue();

        // The full duration is shown at once, and the coroutine replaces that label from then on,
        // every frame.
        mReplayDuration = rd.duration.GetValue();
        string timeString = BuildingInfoSpot.GetTimeString(mReplayDuration);
        // Started by name with the duration as its only argument, so HideImp and ReturnFun can end
        // it with StopAllCoroutines.
        this.StartCoroutine("UpdateBattleTime", mReplayDuration);
        SetAttPlayerInfo(attkerIconID, attkerName, attackerScore);
        SetDefPlayerInfo(defIconID, defName, defenderScore);
        SetTime(timeString);
        SetButtonReturn(this.gameObject, "ReturnFun", 0);
    }

    /// <summary>
    /// Counts down in whole seconds by assuming 16 ms per frame rather than measuring time. After
    /// 63 frames realTime reaches 1008, passes 1000, drops to 8 and duration falls by one. The
    /// label is redrawn every frame, and the loop ends after the step that takes duration below
    /// zero.
    /// </summary>
    private IEnumerator UpdateBattleTime(long duration) {
        long realTime = 0;
        while (duration >= 0) {
            realTime += 16;
            while (realTime > 1000) {
                realTime -= 1000;
                --duration;
            }

            string time = BuildingInfoSpot.GetTimeString(duration);
            SetTime(time);

            yield return null;
        }
    }

    private long mReplayDuration;
    /*---------------------------------------------------------------------
        按钮触发函数
     * ---------------------------------------------------------------------*/

    //返回按钮
    private void ReturnFun() {
        // Stops the countdown before closing, so it no longer writes to the label.
        this.StopAllCoroutines();
        CloseSelf();

        GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand, LoadingUITypeEnum.Normal, false);
    }
}
