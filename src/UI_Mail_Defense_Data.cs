/*
 * Keeps a pool of defense-result cards under a grid that grows on demand. It fills each card by
 * position with player info, victory or defeat flags, rewards, a time label, revenge coloring and
 * four button callbacks. SetDefenseCardActive must run for an index before the other setters,
 * which index the list without growing it.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Mail_Defense_Data : MonoBehaviour
{
    /// <summary>
    /// Used only as the number base for card names, which gives two-digit suffixes.
    /// </summary>
    public const int DefenseListLength = 10;

    public GameObject GameObject_Defense;
    public UIGrid Grid_Defense;

    public List<UI_Mail_Defense_Sub> DefenseListSub = new List<UI_Mail_Defense_Sub>();

    void Awake()
    {
        // Asks the NGUI grid to lay out its children again on its next update.
        Grid_Defense.repositionNow = true;
    }

    public void SetDefenseCardActive(int index, bool val)
    {
        if (index >= DefenseListSub.Count)
        {
            // Creates missing + 1 cards, but names come from the loop counter. So Count 3 and
            // index 5 create Soldier_00, Soldier_01 and Soldier_02 in slots 3 to 5.
            int missing = index - DefenseListSub.Count;
            for (int i = 0; i <= missing; ++i)
            {
                GameObject obj = UI_Manager.CreateObject(GameObject_Defense, "Soldier_" + ((i / DefenseListLength) % DefenseListLength).ToString() + (i % DefenseListLength).ToString(), Grid_Defense.transform);
                obj.SetActive(false);
                DefenseListSub.Add(obj.GetComponent<UI_Mail_Defense_Sub>());
            }
        }

        UI_Mail_Defense_Sub script = DefenseListSub[index];
        script.gameObject.SetActive(val);
    }

    public void SetDefensePagePlayerInfo(int index, int playerIconID, string playerName, int playerPoint)
    {
        UI_Mail_Defense_Sub script = DefenseListSub[index];

        script.Sprite_PlayerIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, playerIconID);
        script.Label_PlayerName.text = playerName;
        script.Label_PlayerPoint.text = playerPoint.ToString();
    }

    public void SetDefensePageResult(int index, bool isVictory, 
        int gold, int crystal, int getPoint, string timeAgo, bool isRevenged)
    {
        UI_Mail_Defense_Sub script = DefenseListSub[index];

        // Exactly one of the two flags is shown.
        script.GameObject_Flag_Vic.SetActive(isVictory);
        script.GameObject_Flag_Def.SetActive(!isVictory);
        script.Label_Gold.text = gold.ToString();
        script.Label_Crystal.text = crystal.ToString();
        // Unlike the attack page, gains get no plus sign here.
        script.Label_GetPoint.text = getPoint.ToString();
        script.Label_Time.text = timeAgo + " " + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1315);

        // A revenged entry gets its own color set on the revenge background, sprite and label.
        // Otherwise all three share one color.
        if (isRevenged)
        {
            script.BackGround_Revenge.color = new Color(0, 255, 255);
            script.Sprite_Revenge.color = new Color(0, 255, 255);
            script.Label_Revenge.color = new Color(118, 86, 47);
        }
        else
        {
            script.BackGround_Revenge.color = new Color(255, 255, 255);
            script.Sprite_Revenge.color = new Color(255, 255, 255);
            script.Label_Revenge.color = new Color(255, 255, 255);
        }
    }

    public void SetDefensePageButtonMain(int index, GameObject funTarget, string funName, System.Object funPara)
    {
        UI_Mail_Defense_Sub script = DefenseListSub[index];
        // Registers the callback on the card's main button. The share, revenge and replay setters
        // follow the same pattern.
        UI_Manager.SetButtonFunction(script.Button_Main, funTarget, funName, funPara);
    }

    public void SetDefensePageButtonShare(int index, GameObject funTarget, string funName, System.Object funPara)
    {
        UI_Mail_Defense_Sub script = DefenseListSub[index];
        UI_Manager.SetButtonFunction(script.Button_Share, funTarget, funName, funPara);
    }

    public void SetDefensePageButtonRevenge(int index, GameObject funTarget, string funName, System.Object funPara)
    {
        UI_Mail_Defense_Sub script = DefenseListSub[index];
        UI_Manager.SetButtonFunction(script.Button_Revenge, funTarget, funName, funPara);
    }

    public void SetDefensePageButtonReplay(int index, GameObject funTarget, string funName, System.Object funPara)
    {
        UI_Mail_Defense_Sub script = DefenseListSub[index];
        UI_Manager.SetButtonFunction(script.Button_Replay, funTarget, funName, funPara);
    }
}
