/*
 * Handles UI events for the homeland, battle and world map: scene changes, a yes/no confirm before
 * ending a battle, and hiding or closing battle result panels. Init must run first. It finds or
 * creates one GameObject named GUIMsgManager, attaches this component and keeps it in a static
 * field. The confirm dialog is given this object and the names TryBattleEnd_OK and CloseConfirmWnd
 * for its buttons.
 */
using UnityEngine;
using inch.dramevo;
using ObraDor;

public class GUIMsgManager : MonoBehaviour
{
    static GUIMsgManager guiMsgMgr = null;
    static GameObject UI_InformationBox;

    ushort HeroSkillId;

    /// <summary>
    /// A GameObject that is found keeps its current parent, and gameCtl becomes the parent only
    /// when the object has to be created. Calling Init again returns the component already on that
    /// object instead of adding a second one.
    /// </summary>
    public static GUIMsgManager Init(GameObject gameCtl)
    {
        GameObject gameMgr = GameObject.Find("GUIMsgManager");
        if (gameMgr == null)
        {
            gameMgr = new GameObject();
            gameMgr.name = "GUIMsgManager";
            gameMgr.transform.parent = gameCtl.transform;
        }
        guiMsgMgr = gameMgr.GetComponent<GUIMsgManager>();
        if (guiMsgMgr == null)
        {
            guiMsgMgr = gameMgr.AddComponent<GUIMsgManager>();
        }
        return guiMsgMgr;
    }


    #region Homeland

    #region UI_Menu

    /// <summary>
    /// 游戏重启
    /// </summary>
    void GameReset()
    {
        LoadGameManager loadGame = GameObject.Find("LoadGameManager").GetComponent<LoadGameManager>();
        if (loadGame != null)
        {
            loadGame.LoadGame();
        }
    }

    void ToGameMain()
    {
        MyDebug.FmLog("ToGameMain");
        GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand, LoadingUITypeEnum.Normal, false);
    }

    void TryBattleEnd()
    {
        UI_ConfirmWnd_Data dlgData = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.YesNoWnd, UIOpenOption.None, 511, 512, StringReader_Type_Enum.Hints);
        // Yes ends the battle through TryBattleEnd_OK. Cancel only pops the window through
        // CloseConfirmWnd and leaves the battle running.
        dlgData.SetYNWndYesBtn(this.gameObject, "TryBattleEnd_OK");
        dlgData.SetYNWndCancelBtn(this.gameObject, "CloseConfirmWnd");
    }

    void TryBattleEnd_Cancel()
    {
        CloseTryBattleEnd();
    }

    public static void CloseTryBattleEnd()
    {
        if (UI_InformationBox != null)
        {
            UI_InformationBox_Manager.Disappear(UI_InformationBox);
        }
    }

    void CloseConfirmWnd()
    {
        HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
    }

    void TryBattleEnd_OK()
    {
        HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
        GameAttack.gCtl.TryCustomCombatEnd();
    }

    #endregion UI_Menu

    #region UI_Unit_Hero
    void Change2UnitUI()
    {
        MyDebug.FmLog("Load Unit UI");
    }

    void Change2HeroUI()
    {
        MyDebug.FmLog("Load Hero UI");
        GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand, LoadingUITypeEnum.Normal, false);
    }
    #endregion
    #endregion

    void ShowCombatArmyTemplateUI()
    {
        GameMain.gCtl.armyTemplateGUICtrl.TryShowArmyTemplateDlg();
        MyDebug.FmLogW("ShowCombatArmyTemplateUI");
    }

    #region WorldMap

    void Change2DefenceScene()
    {
        MyDebug.FmLog("Load Defence");
        // Only instance battles move to the defence scene. Other battle types stay in the current
        // scene: they copy the player's defence setup into army info and reset DefLandID to 0.
        if (GameAttack.battleType == BattleType.Instance)
        {
            GameManager.ChangeScene(GameStateEnum.GameState_GameDefence, LoadingUITypeEnum.Defence, true);
        }
        else
        {
            GameManager.UserInfoMgr.SetMyDefInfo2ArmyInfoXLand();
            GameManager.UserInfoMgr.DefLandID = 0;
        }
    }
    #endregion


    void LoadMyAttackReplay()
    {

    }

    void LoadMyDefenceReplay()
    {

    }

    void ShowGameResult()
    {
        // Hides the attacker info panel. If the combat controller or its panel is missing, nothing
        // happens.
        if (GameAttack.gCtl != null && GameAttack.gCtl.UI_AttackerInfo != null)
        {
            UI_Attack_Manager.getInstance().Disappear(GameAttack.gCtl.UI_AttackerInfo);
            MyDebug.FmLog("ShowGameResult");
        }
        else
        {
            return;
        }
    }

    void DisableGameResult()
    {
        if (GameAttack.gCtl != null)
        {
            GameAttack.gCtl.CloseCombatResultDialog();
        }
    }
}
