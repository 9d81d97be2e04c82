/*
 * Drives a combat lineup panel with up to four hero slots and up to six soldier slots, plus a
 * countdown label, player name, close button and alliance flag. SetCombatHeroInfo and
 * SetCombatSoldiersInfo grow their slot lists by cloning a prefab into a grid, then record which
 * list position each hero or soldier id occupies in a private dictionary. The id-based setters
 * (survival, skill cooldown, check state, population, screen position) resolve the id through that
 * dictionary and do nothing for an id that was never registered. So slots must be filled before
 * those setters can affect them.
 */
using inch.dramevo;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UI_Combat_Lineup_Data : UI_Base_Data
{
    /// <summary>
    /// Cap on hero slots: SetCombatHeroInfo returns early for any index of 4 or more.
    /// </summary>
    private const int Hero_List_Length = 4;

    public Camera Camera_Main;
    public GameObject GameObject_TopRight;

    public UILabel Label_PlayerName;
    public UILabel Label_Time;
    public UIButtonMessage_Plus Button_Close;

    public UISprite BackGround_Soldier;

    public GameObject GameObject_Hero;
    public UIGrid Grid_Hero;

    public GameObject GameObject_Soldier;
    public UIGrid Grid_Soldier;

    public UITween_Position Tween_Move_Left;
    public UITween_Position Tween_Move_Right;

    public GameObject GameObject_SoldierList;
    public GameObject GameObject_Flag;
    public UI_ChooseLineup_Soldier_Sub Alliance_Flag;

    /// <summary>
    /// Slot components in grid order; a slot's position here is the index passed to
    /// SetCombatHeroInfo.
    /// </summary>
    public List<UI_ChooseLineup_Hero_Sub> HeroList = new List<UI_ChooseLineup_Hero_Sub>();
    /// <summary>
    /// Maps the heroId given to SetCombatHeroInfo to that hero's position in HeroList; every
    /// id-based hero setter looks up through it.
    /// </summary>
    private Dictionary<int, int> HeroListDic = new Dictionary<int, int>();

    public List<UI_ChooseLineup_Soldier_Sub> SoldierList = new List<UI_ChooseLineup_Soldier_Sub>();
    /// <summary>
    /// Maps the soldierId given to SetCombatSoldiersInfo to its position in SoldierList.
    /// </summary>
    private Dictionary<int, int> SoldierListDic = new Dictionary<int, int>();

    /// <summary>
    /// Cap on soldier slots: SetCombatSoldiersInfo returns early for any index of 6 or more.
    /// </summary>
    private int SoldierListLength = 6;

    private int BackGroundRightWidth = 20;

    private int Interval = 8;

    void Awake()
    {

    }

    public void SetTopRightActive(bool isShow)
    {
        GameObject_TopRight.SetActive(isShow);
    }

    public void SetTime(string time)
    {
        Label_Time.text = time;
    }

    public void SetTime(int time)
    {
        // Both suffixes are fetched from the UserInterface string table on every call; word_Min
        // follows the whole minutes and word_Sec follows the seconds.
        string word_Min = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, (int)(369 - 283));
        string word_Sec = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, (int)(368 - 283));

        // Integer division splits the seconds, e.g. 125 gives 2 minutes and 125 - 120 = 5 seconds;
        // exactly 60 is not above 60, so it shows as 60 seconds.
        if (time > 60)
        {
            Label_Time.text = (time / 60).ToString() + word_Min + ((int)(time - time / 60 * 60)).ToString() + word_Sec;
        }
        else
        {
            Label_Time.text = time.ToString() + word_Sec;
        }

        // Under ten seconds the text turns red (245, 45, 45 out of 255); otherwise it is reset to
        // white.
        if (time < 10)
        {
            Label_Time.color = new Color(245f / 255f, 45f / 255f, 45f / 255f);
        }
        else
        {
            Label_Time.color = Color.white;
        }
    }

    public void SetPlayerName(bool isShow)
    {
        Label_PlayerName.gameObject.SetActive(isShow);
    }

    public void SetPlayerName(string playerName)
    {
        Label_PlayerName.text = playerName;
    }

    /// <summary>
    /// The index argument is a HeroListDic key, the heroId used in SetCombatHeroInfo, not a list
    /// position. The fork is shown when the hero is not alive.
    /// </summary>
    public void SetHeroIsSurvive(int index, bool isSurvive)
    {
        int listPos = 0;
        if (HeroListDic.TryGetValue(index, out listPos))
        {
            HeroList[listPos].SetForkActive(!isSurvive);
        }
    }

    /// <summary>
    /// Takes a HeroList position directly and returns the zero vector past the end; the slot's
    /// world position becomes a screen point raised 7 pixels with z cleared.
    /// </summary>
    public Vector3 GetNewUIHeroICON(int listPos)
    {
        if (listPos >= HeroList.Count)
        {
            return Vector3.zero;
        }
        Vector3 posTarget = HeroList[listPos].transform.position;
        posTarget = Camera_Main.WorldToScreenPoint(posTarget);
        posTarget.y += 7;
        posTarget.z = 0;
        return posTarget;
    }

    public void SetHeroSkillCD(int index, float CD)
    {
        int listPos = 0;
        if (HeroListDic.TryGetValue(index, out listPos))
        {
            HeroList[listPos].SetSkillCD(CD);
        }
    }

    public void SetSkillCDActive(int index, bool isShow)
    {
        int listPos = 0;
        if (HeroListDic.TryGetValue(index, out listPos))
        {
            HeroList[listPos].SetSkillCDActive(isShow);
        }
    }

    /// <summary>
    /// One flag sets enabled, checked and checkbox visibility together, so through this method a
    /// slot is either fully selectable and checked or none of these.
    /// </summary>
    public void SetCheckEnabel(int index, bool enable)
    {
        int listPos = 0;
        if (HeroListDic.TryGetValue(index, out listPos))
        {
            HeroList[listPos].SetCheckEnabel(enable);
            HeroList[listPos].SetIsChecked(enable);
            HeroList[listPos].SetCheckBoxActive(enable);
        }
    }

    public void SetSoldierCheckEnable(int index, bool enable)
    {
        int listPos = 0;
        if (SoldierListDic.TryGetValue(index, out listPos))
        {
            SoldierList[listPos].SetCheckEnabel(enable);
            SoldierList[listPos].SetIsChecked(enable);
            SoldierList[listPos].SetCheckBoxActive(enable);
        }
    }

    public void ShowSkillReady(int index, bool isShow)
    {
        int listPos = 0;
        if (HeroListDic.TryGetValue(index, out listPos))
        {
            HeroList[listPos].ShowSkillReady(isShow);
        }
    }

    public void SetSoldierListLength(int length)
    {
    }

    /// <summary>
    /// Only hides each slot's button object; SoldierList and SoldierListDic keep their entries, so
    /// later SetCombatSoldiersInfo calls reuse the same slots.
    /// </summary>
    public void ClearSoldierList()
    {
        for (int i = 0; i < SoldierList.Count; i++)
        {
            SoldierList[i].Button_Self.gameObject.SetActive(false);
        }
    }

    public void SetCombatHeroInfo(int index, int level, int starCount, int heroId, ItemQualityEnum quality, GameObject funTarget = null, string funName = null, object funPara = null)
    {
        if(index >= Hero_List_Length)
        {
            return;
        }
        // Adds clones until the list reaches index + 1: with 1 slot and index 3, missingCount is 2
        // and the loop runs three times, giving 4 slots.
        if (index >= HeroList.Count)
        {
            int missingCount = index - HeroList.Count;
            for (int i = 0; i <= missingCount; i++)
            {
                // The name uses the last two digits of index, e.g. 3 gives "Hero_03"; clones start
                // inactive, and only the requested slot is activated below.
                GameObject tempObject = UI_Manager.CreateObject(GameObject_Hero, ("Hero_" + ((index) / 10 % 10).ToString() + ((index) % 10).ToString()), Grid_Hero.transform);
                tempObject.SetActive(false);
                HeroList.Add(tempObject.GetComponent<UI_ChooseLineup_Hero_Sub>());
            }
        }
        // Registering the id lets the id-based setters find this slot; calling again with the same
        // heroId points it at the new index.
        HeroListDic[heroId] = index;
        Grid_Hero.Reposition();
        UI_ChooseLineup_Hero_Sub temp = HeroList[index];
        temp.gameObject.SetActive(true);
        temp.SetLevel(level);
        temp.SetStarCount(starCount);
        temp.SetIcon(heroId);
        temp.SetHeroQuality(quality);
        temp.SetButton_Self(funTarget, funName, funPara);
    }

    public void SetCombatSoldiersInfo(int index, int level, int count, int soldierId, GameObject funTarget = null, string funName = null, object funPara = null)
    {
        if (index >= SoldierListLength)
        {
            return;
        }
        if (index >= SoldierList.Count)
        {
            // Grows SoldierList the same way as the hero list, e.g. index 2 with an empty list
            // creates three clones.
            int missingCount = index - SoldierList.Count;
            for (int i = 0; i <= missingCount; i++)
            {
                GameObject tempObject = UI_Manager.CreateObject(GameObject_Soldier, ("Soldier_" + ((index) / 10 % 10).ToString() + ((index) % 10).ToString()), Grid_Soldier.transform);
                tempObject.SetActive(false);
                SoldierList.Add(tempObject.GetComponent<UI_ChooseLineup_Soldier_Sub>());
            }
        }
        // Registers soldierId so SetSoldierListPopulation and SetSoldierCheckEnable can find this
        // slot.
        SoldierListDic[soldierId] = index;
        UI_ChooseLineup_Soldier_Sub temp = SoldierList[index];
        temp.GameObject_Self.SetActive(true);
        temp.SetLevel(level);
        temp.SetCount(count);
        temp.SetIcon(soldierId);
        temp.SetButton_Self(funTarget, funName, funPara);
        Grid_Soldier.Reposition();
    }

    public void SetSoldierListPopulation(int soldierId, int count)
    {
        int listPos = 0;
        if (SoldierListDic.TryGetValue(soldierId, out listPos))
        {
            SoldierList[listPos].SetCount(count);
            // A count of zero or below grays the slot's sprite in addition to showing the number.
            if (count <= 0)
            {
                SoldierList[listPos].SetSpriteGray();
            }
        }
    }

    /// <summary>
    /// Indexes HeroList by position rather than by id, so the slot must already exist from
    /// SetCombatHeroInfo.
    /// </summary>
    public void SetCombatHeroExtra(int index, UIEventListener.BoolDelegate pressHandler, UIEventListener.VectorDelegate dragHandler, UIEventListener.VoidDelegate clickHandler)
    {
        UI_ChooseLineup_Hero_Sub temp = HeroList[index];
        temp.SetExtra(pressHandler, dragHandler, clickHandler);
    }

    /// <summary>
    /// Indexes SoldierList by position, so SetCombatSoldiersInfo must have created that slot first.
    /// </summary>
    public void SetCombatSoldierExtra(int index, UIEventListener.BoolDelegate pressHandler, UIEventListener.VectorDelegate dragHandler)
    {
        UI_ChooseLineup_Soldier_Sub temp = SoldierList[index];
        temp.SetExtra(pressHandler, dragHandler);
    }

    public void SetButton_Close(GameObject funTarget = null, string funName = null, object funPara = null)
    {
        UI_Manager.SetButtonFunction(Button_Close, funTarget, funName, funPara);
    }

    public void SetButtonFlag(GameObject funTarget = null, string funName = null, object funPara = null)
    {
        Alliance_Flag.SetButton_Self(funTarget, funName, funPara);
    }

    public void SetButtonFlagExtra(UIEventListener.BoolDelegate pressHandler, UIEventListener.VectorDelegate dragHandler)
    {
        Alliance_Flag.SetExtra(pressHandler, dragHandler);
    }

    public void SetFlagActive(bool isShow)
    {
        GameObject_Flag.SetActive(isShow);
    }

    /// <summary>
    /// Visibility, checked state and enabled state of the flag's checkbox all follow the one flag.
    /// </summary>
    public void SetFlagCheckBoxActive(bool isShow)
    {
        Alliance_Flag.SetCheckBoxActive(isShow);
        Alliance_Flag.SetIsChecked(isShow);
        Alliance_Flag.SetCheckEnabel(isShow);
    }

    /// <summary>
    /// True grays the flag sprite; false calls SetSpriteColor on it instead.
    /// </summary>
    public void SetFlagGray(bool isShow)
    {
        if (isShow)
        {
            Alliance_Flag.SetSpriteGray();
        }
        else
        {
            Alliance_Flag.SetSpriteColor();
        }
    }

    /// <summary>
    /// Unlike GetNewUIHeroICON this looks up by hero id, uses GameObject_Self's position and adds
    /// no vertical offset; an unknown id yields the zero vector.
    /// </summary>
    public Vector3 GetHeroPosByID(int heroId)
    {
        Vector3 tempPos = Vector3.zero;
        int listPos = 0;
        if (HeroListDic.TryGetValue(heroId, out listPos))
        {
            tempPos = Camera_Main.WorldToScreenPoint((HeroList[listPos].GameObject_Self.transform.position));
            tempPos.z = 0;
        }
        return tempPos;
    }

    // 获取战斗界面主相机
    public Camera GetMainCamera()
    {
        return Camera_Main;
    }

    // 提示放兵文本
    public void ShowPutUnitString()
    {
        // Shows screen hint 513 through the game manager.
        GameManager._GMgr.Show_ScreenMessage_Hint(513, 0);
    }

    /// <summary>
    /// The soldier background sprite and the soldier list container are shown or hidden together.
    /// </summary>
    public void SetSoldierListActive(bool isShow)
    {
        BackGround_Soldier.gameObject.SetActive(isShow);
        GameObject_SoldierList.SetActive(isShow);
    }

    public void OpenCombatLineup()
    {
        Tween_Move_Left.Play(true);
        Tween_Move_Right.Play(true);
    }

    /// <summary>
    /// The panel is activated before both position tweens are played with Play(true).
    /// </summary>
    public void Open()
    {
        gameObject.SetActive(true);
        OpenCombatLineup();
    }

    /// <summary>
    /// Only deactivates the panel; the tweens started in OpenCombatLineup are not played back.
    /// </summary>
    public void Close()
    {
        gameObject.SetActive(false);
    }
}
