/*
 * Runs the arena battle panel. The base UI class supplies a UI_Param through Parameter. Initialize
 * wires the close and confirm buttons. ShowImp opens the panel and starts a countdown coroutine,
 * which calls BattleStart on the attacker when it reaches zero. OnBattleCountDown updates the
 * remaining-time label, and OnArenaBattleResultNtf swaps the attack controls for a win or loss
 * view. HideImp stops any running countdown before the panel is destroyed.
 */
using UnityEngine;
using System.Collections;
using inch.dramevo;

public class UI_ArenaBattleUI_Data : UI_Base_Data
{
    /// <summary>
    /// Number of one-second steps before the battle starts; mCount is reset to this each time the
    /// panel is shown.
    /// </summary>
    private const int START_COUNT = 3;

    public Camera Camera_Main;
    public GameObject GameObject_Attack;

    public UIButtonMessage_Plus Button_Close;

    public UILabel Label_Time;
    public UILabel Label_PlayerName;
    public UILabel Label_CountDown;
    public UILabel Label_Bottom;
    public UILabel_SetContent Label_Content_Bottom;

    public GameObject GameObject_Result;
    public GameObject GameObject_Win;
    public GameObject GameObject_Lost;
    public UIButtonMessage_Plus Button_Sure;

    public GameObject TopRight;

    private UI_Param mParam;
    private int mCount;

    public void ShowButtonSure()
    {
        Button_Sure.gameObject.SetActive(true);
    }

    public void SetTopRightEnable(bool enabled)
    {
        TopRight.SetActive(enabled);
    }

    public void SetAttackUIActive(bool isShow)
    {
        GameObject_Attack.SetActive(isShow);
    }

    public void SetTime(string time)
    {
        Label_Time.text = time;
    }

    public void SetPlayerName(string playerName)
    {
        Label_PlayerName.text = playerName;
    }

    public void SetCountDownActive(bool isShow)
    {
        Label_CountDown.gameObject.SetActive(isShow);
    }

    public void SetCountDown(int count)
    {
        Label_CountDown.text = count.ToString();
    }

    public void SetLabelBottom(string str)
    {
        Label_Bottom.text = str;
    }

    public void SetResult(bool isWin)
    {
        SetAttackUIActive(false);
        GameObject_Result.SetActive(true);
        GameObject_Win.SetActive(isWin);
        GameObject_Lost.SetActive(!isWin);
    }

    public void SetButton_Close(GameObject funTarget, string funName, object funPar)
    {
        UI_Manager.SetButtonFunction(Button_Close, funTarget, funName, funPar);
    } 

    public void SetButton_Sure(GameObject funTarget, string funName, object funPar)
    {
        UI_Manager.SetButtonFunction(Button_Sure, funTarget, funName, funPar);
    }

    public void Open()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1f);
        gameObject.SetActive(true);
    }

    public void Close()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1f);
        Destroy(gameObject);
    }

    public override object Parameter
    {
        set
        {
            // A value that is not a UI_Param leaves mParam null. Initialize reads mParam at once,
            // so a UI_Param must be assigned before it runs.
            mParam = value as UI_Param;
        }
    }

    public override void Initialize()
    {
        GameObject gameMsgObj = mParam.gameAttacker.GetGuiMsgMgr().gameObject;
        // Close routes by name to TryBattleEnd on the attacker's GUI message object. Sure routes
        // to ArenaComeBack on this panel itself, so that private method is reached only through
        // the button.
        SetButton_Close(gameMsgObj, "TryBattleEnd", 0);
        SetButton_Sure(gameObject, "ArenaComeBack", 0);
        SetLabelBottom(string.Empty);
        SetTime("0");
    }

    protected override void ShowImp()
    {
        Open();
        mCount = START_COUNT;
        ShowBattleUI();
    }

    protected override void HideImp()
    {
        // Cancels a countdown still in progress so it cannot go on to call BattleStart while the
        // panel is closing.
        StopAllCoroutines();
        Close();
    }

    private void ShowBattleUI()
    {
        SetAttackUIActive(true);
        SetPlayerName(mParam.opponentName);
        StartCoroutine("CountTimeStart");
    }

    private IEnumerator CountTimeStart()
    {
        SetCountDownActive(true);
        SetCountDown(mCount);
        // The top-right group stays hidden for the whole countdown and is shown again only once
        // the battle starts.
        SetTopRightEnable(false);

        while (true)
        {
            // With START_COUNT 3, the label shows 3, then 2 and 1 a second apart. On the third
            // tick mCount reaches 0: the label hides, BattleStart runs, and the loop ends.
            yield return new WaitForSeconds(1);
            mCount--;
            if (0 != mCount)
                SetCountDown(mCount);
            else
            {
                SetCountDownActive(false);
                mParam.gameAttacker.BattleStart();
                SetTopRightEnable(true);
                break;
            }
        }
    }

    private void ArenaComeBack()
    {
        GameManager.UserInfoMgr.IsArenaMatchAgain = true;
        GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand, LoadingUITypeEnum.Normal, false);
    }

    private void OnBattleCountDown(int duration)
    {
        // The remaining duration is formatted by the shared time-string helper before it is shown.
        string time = BuildingInfoSpot.GetTimeString(duration);
        SetTime(time);
    }

    private void OnArenaBattleResultNtf(byte result)
    {
        // The raw byte is cast to BattleResult, and any value other than BR_WIN shows the loss
        // view.
        BattleResult br = (BattleResult)result;
        SetResult(br == BattleResult.BR_WIN);
    }

    public class UI_Param
    {
        public GameAttack gameAttacker;
        public string opponentName;
    }
}
