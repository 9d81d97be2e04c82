/*
 * Keeps a pool of attack-result cards under a grid that grows on demand. It fills each card by
 * position with player info, a result grade sprite, rewards, a time label and button callbacks.
 * SetAttackCardActive must be called for an index first, since only it grows the pool; the other
 * setters index the list directly. Grade sprite names are looked up once in Awake.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UI_Mail_Attack_Data : MonoBehaviour
{
    public List<UI_Mail_Attack_Sub> AttackListSub = new List<UI_Mail_Attack_Sub>();
    public GameObject GameObject_Attack;
    public UIGrid Grid_Attack;

    private string spriteName_S;
    private string spriteName_A;
    private string spriteName_B;
    private string spriteName_F;

    void Awake()
    {
        // These four ids feed the S, A, B and F cases in SetAttackPageResult.
        spriteName_S = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 2000);
        spriteName_A = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 2001);
        spriteName_B = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 2002);
        spriteName_F = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 2003);
    }

    public void SetAttackCardActive(int index, bool val)
    {
        if (index >= AttackListSub.Count)
        {
            // Creates missing + 1 cards so index becomes valid. For example, Count 3 and index 5
            // create three cards and Count becomes 6. Every card made in one call is named from
            // index, such as Soldier_05.
            int missing = index - AttackListSub.Count;
            for (int i = 0; i <= missing; ++i)
            {
                GameObject obj = UI_Manager.CreateObject(GameObject_Attack, "Soldier_" + ((index / 10) % 10).ToString() + (index % 10).ToString(), Grid_Attack.transform);
                obj.SetActive(false);
                AttackListSub.Add(obj.GetComponent<UI_Mail_Attack_Sub>());
            }
        }

        UI_Mail_Attack_Sub script = AttackListSub[index];
        script.gameObject.SetActive(val);
    }

    public void SetAttackPagePlayerInfo(int index, int playerIconID, string playerName, int playerPoint)
    {
        UI_Mail_Attack_Sub script = AttackListSub[index];

        script.Sprite_PlayerIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, playerIconID);
        script.Label_PlayerName.text = playerName;
        script.Label_PlayerPoint.text = playerPoint.ToString();
    }

    public void SetAttackPageResult(int index, bool isWin, UI_Type_BattleEvaluate result, int gold, int crystal, int getPoint, System.Object timeAgo)
    {
        UI_Mail_Attack_Sub script = AttackListSub[index];

        script.GameObject_Result.gameObject.SetActive(true);
        // A win and a loss pick different background colors.
        script.BackGround_Result.color = isWin ? new Color(255, 255, 255) : new Color(0, 255, 255);

        // Grades not listed here leave the card's previous sprite in place.
        switch (result)
        {
            case UI_Type_BattleEvaluate.S:
                script.Sprite_Result.spriteName = spriteName_S;
                break;

            case UI_Type_BattleEvaluate.A:
                script.Sprite_Result.spriteName = spriteName_A;
                break;

            case UI_Type_BattleEvaluate.B:
                script.Sprite_Result.spriteName = spriteName_B;
                break;

            case UI_Type_BattleEvaluate.F:
                script.Sprite_Result.spriteName = spriteName_F;
                break;
        }

        script.Label_Gold.text = gold.ToString();
        script.Label_Crystal.text = crystal.ToString();
        // Zero and gains get a plus sign: 15 shows "+15", 0 shows "+0" and -15 shows "-15".
        if (getPoint >= 0)
        {
            script.Label_GetPoint.text = "+" + getPoint.ToString();
        }
        else
        {
            script.Label_GetPoint.text = getPoint.ToString();
        }

        // timeAgo is turned into text by concatenation, followed by a space and UI string 1315.
        script.Label_Time.text = timeAgo + " " + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1315);
    }

    public void SetAttackPageButtonMain(int index, GameObject funTarget, string funName, System.Object funPara)
    {
        UI_Mail_Attack_Sub script = AttackListSub[index];
        // Registers target, function name and parameter on the card's main button. The share and
        // replay setters follow the same pattern.
        UI_Manager.SetButtonFunction(script.Button_Main, funTarget, funName, funPara);
    }

    public void SetAttackPageButtonShare(int index, GameObject funTarget, string funName, System.Object funPara)
    {
        UI_Mail_Attack_Sub script = AttackListSub[index];
        UI_Manager.SetButtonFunction(script.Button_Share, funTarget, funName, funPara);
    }

    public void SetAttackPageButtonReplay(int index, GameObject funTarget, string funName, System.Object funPara)
    {
        UI_Mail_Attack_Sub script = AttackListSub[index];
        UI_Manager.SetButtonFunction(script.Button_Replay, funTarget, funName, funPara);
    }
}
