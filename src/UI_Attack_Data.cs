/*
 * Serves as the single entry point through which battle code drives the attack screen. Apart from
 * its own camera depth and the show/hide methods at the end, every public method passes its
 * arguments unchanged to the same-named method on Update_Main and returns that result. Update_Main
 * must therefore be assigned before any of those calls, or they throw NullReferenceException.
 * Soldier and hero slots are filled by list index, while most later updates name a unit id
 * instead, so callers must keep track of both.
 */
using UnityEngine;

public class UI_Attack_Data : MonoBehaviour
{

    //主程式
    public UI_Attack_Update_Main Update_Main;
    //視角大小
    public Camera Cam;
    //設定深度
    public void SetCameraDepth(int Depth)
    {
        // Writes only to Cam, the one piece of state this class owns. In Unity a camera with
        // greater depth is drawn after, and so over, cameras with lower depth, so this value
        // decides where the screen stacks.
        Cam.depth = Depth;
    }
    //取主視野
    public Camera GetMainCam()
    {
        // The camera returned here comes from Update_Main; the Cam field is not consulted.
        return Update_Main.GetMainCam();
    }
    //取RealWorld
    public GameObject GetRw_Main_Obj()
    {
        return Update_Main.GetRw_Main_Obj();
    }
    //設定退出
    public void SetButton_Exit(GameObject fun_target, string fun_name, int fun_par)
    {
        // The exit and next buttons take a target object, a method name and an int parameter, all
        // passed through untouched.
        Update_Main.SetButton_Exit(fun_target, fun_name, fun_par);
    }
    //設定下一步
    public void SetButton_Next(GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Main.SetButton_Next(fun_target, fun_name, fun_par);
    }
    //設定下一步資源
    public void SetButton_Next_Res(UI_Type_Resources Type, int Value)
    {
        Update_Main.SetButton_Next_Res(Type, Value);
    }
    //設定下一步呼吸
    public void SetButton_Next_Red(bool Red)
    {
        Update_Main.SetButton_Next_Red(Red);
    }
    //隱藏下一步
    public void SetButton_Next_Hide()
    {
        Update_Main.SetButton_Next_Hide();
    }
    //設定退出按鈕 顯示/隱藏
    public void SetButton_Exit_Display(bool isDisplay)
    {
        Update_Main.SetButton_Exit_Display(isDisplay);
    }
    //切換至關卡模式
    public void Set_SwitchTo_InstanceBattle()
    {
        Update_Main.Set_SwitchTo_InstanceBattle();
    }
    //設定關卡資訊顯示
    public void Set_Instance_PassInfo(bool Show)
    {
        Update_Main.Set_Instance_PassInfo(Show);
    }
    public void Set_Instance_PassInfo(string stringInfo)
    {
        // There are two overloads of this name, one taking a bool and one a string. The compiler
        // picks by argument type, and each goes to the matching overload on Update_Main.
        Update_Main.Set_Instance_PassInfo(stringInfo);
    }
    //設定武將獎勵
    public void ChangeHeroReward(UI_Struct_ComplexItem ItmeStruct)
    {
        Update_Main.ChangeHeroReward(ItmeStruct);
    }
    //設定時間
    public void SetTime(int time)
    {
        Update_Main.SetTime(time);
    }
    //設定 戰鬥中時間 (排行賽
    public void SetTime_In_Battle(int time)
    {
        Update_Main.SetTime_In_Battle(time);
    }
    //設定 戰鬥中時間 顯示
    public void SetTime_BattleTimeDisplay(bool isDisplay)
    {
        Update_Main.SetTime_BattleTimeDisplay(isDisplay);
    }
    // 設定對手名稱
    public void SetPlayerInfo_Target_Name(string str)
    {
        Update_Main.SetPlayerInfo_Target_Name(str);
    }
    // 設定對手獲得星數
    public void SetPlayerInfo_Target_Star_Get(int Value)
    {
        Update_Main.SetPlayerInfo_Target_Star_Get(Value);
    }
    // 設定對手失去星數
    public void SetPlayerInfo_Target_Star_Lose(int Value)
    {
        Update_Main.SetPlayerInfo_Target_Star_Lose(Value);
    }
    // 設定對手資源
    public void SetPlayerInfo_Target_Res(UI_Type_Resources Type, int present)
    {
        Update_Main.SetPlayerInfo_Target_Res(Type, present);
    }
    
    // 人口顯示 關閉/開啟
    public void SetPopulation_Display(bool isDisplay)
    {
        Update_Main.SetPopulation_Display(isDisplay);
    }
    // 設定人口提示方向箭頭
    public void SetPopulation_ArrowTips_Display(bool isDisplay)
    {
        Update_Main.SetPopulation_ArrowTips_Display(isDisplay);
    }
    // 設定軍隊人口
    public void SetPopulation_Unit(int PresentPopulation, int MaxPopulation)
    {
        // Present and maximum are forwarded as given, with no clamping in this class, so 12 and 10
        // reach Update_Main unchanged.
        Update_Main.SetPopulation_Unit(PresentPopulation, MaxPopulation);
    }
    // 播放兵力文字動畫
    public void SetPopulation_Unit_Play_Anime()
    {
        Update_Main.SetPopulation_Unit_Play_Anime();
    }
    // 設定人口-顯示/關閉
    public void SetPopulation_Unit_Display(bool isDisplay)
    {
        Update_Main.SetPopulation_Unit_Display(isDisplay);
    }
    // 設定現有武將人口
    public void SetPopulation_Hero(int PresentPopulation, int MaxPopulation)
    {
        Update_Main.SetPopulation_Hero(PresentPopulation, MaxPopulation);
    }
    // 播放武將文字動畫
    public void SetPopulation_Hero_Play_Anime()
    {
        Update_Main.SetPopulation_Hero_Play_Anime();
    }
    // 設定人口-顯示/關閉
    public void SetPopulation_Hero_Display(bool isDisplay)
    {
        Update_Main.SetPopulation_Hero_Display(isDisplay);
    }
    // 重設兵團列表
    public void SetSoldierList_Reset()
    {
        // Resetting and filling the soldier list are separate calls. SetSoldierList_Data names a
        // slot by index, while the population, level, enable and selection setters below name the
        // unit by unit_id.
        Update_Main.SetSoldierList_Reset();
    }
    // 設定兵團列表資料
    public void SetSoldierList_Data(int index, int unit_id, GameObject fun_target, string fun_name, int fun_par)
    {
        Update_Main.SetSoldierList_Data(index, unit_id, fun_target, fun_name, fun_par);
    }
    public void SetSoldierList_Extra(int index, UIEventListener.BoolDelegate pressHandler, UIEventListener.VectorDelegate dragHandler)
    {
        // The extra press and drag handlers are attached by the same slot index used in
        // SetSoldierList_Data.
        Update_Main.SetSoldierList_Extra(index, pressHandler, dragHandler);
    }
    // 設定刊位上兵數量顯示
    public void SetSoldierList_Population(int unit_id, int Value)
    {
        Update_Main.SetSoldierList_Population(unit_id, Value);
    }
    // 設定兵團等級
    public void SetSoldierList_Level(int unit_id, int Value)
    {
        Update_Main.SetSoldierList_Level(unit_id, Value);
    }
    // 設定兵團等級按鈕enable
    public void SetSoldierList_Level_Enable(int unit_id, bool enabled)
    {
        Update_Main.SetSoldierList_Level_Enable(unit_id, enabled);
    }
    // 設定一鍵派兵是否選取
    public void SetSoldierList_isSelect(int unit_id, bool isSelect)
    {
        Update_Main.SetSoldierList_isSelect(unit_id, isSelect);
    }
    //取兵團列表物件
    public Vector3 GetSoliderList_Position(int Index)
    {
        // Both soldier position getters take a slot index, not a unit id.
        return Update_Main.GetSoliderList_Position(Index);
    }
    // 取兵團列表木件 By index 
    public Vector3 GetSoliderList_WorldPos(int index)
    {
        return Update_Main.GetSoliderList_WorldPos(index);
    }
    // 顯示/隱藏 兵團列表
    public void SetSoldierList_Display(bool isDisplay)
    {
        Update_Main.SetSoldierList_Display(isDisplay);
    }
    // 重設武將列表
    public void SetHeroListReset()
    {
        Update_Main.SetHeroListReset();
    }
    // 設定武將 顯示/隱藏
    public void SetHeroList_Display(bool isDisplay)
    {
        Update_Main.SetHeroList_Display(isDisplay);
    }
    // 設定武將列表
    public void SetHeroList(int UnitId, int ListIndex, GameObject fun_target, string fun_name, int fun_par, int level, int skill_id)
    {
        // Binds UnitId to slot ListIndex together with the click target, level and skill id. The
        // level, alive, skill and HP setters below find the hero by UnitId, while
        // GetHeroList_Position, GetHeroList_WorldPos and OnlyClick_In_HeroList use the slot index.
        Update_Main.SetHeroList(UnitId, ListIndex, fun_target, fun_name, fun_par, level, skill_id);
    }
    // 設定概外事件
    public void SetHeroListExtra(int listIdx, UIEventListener.BoolDelegate pressHandler, UIEventListener.VectorDelegate dragHandler, UIEventListener.VoidDelegate clickHandler)
    {
        // listIdx is the same slot index given to SetHeroList as ListIndex.
        Update_Main.SetHeroListExtra(listIdx, pressHandler, dragHandler, clickHandler);
    }
    //取武將列表物件
    public Vector3 GetHeroList_Position(int Index)
    {
        return Update_Main.GetHeroList_Position(Index);
    }
    //取武將列表物件
    public Vector3 GetHeroList_WorldPos(int index)
    {
        return Update_Main.GetHeroList_WorldPos(index);
    }
    //透過ID取武將列表物件
    public Vector3 GetHeroList_Position_WithID(int UnitId)
    {
        // Returns the same kind of Vector3 as GetHeroList_Position, but looks the hero up by unit
        // id rather than by slot index.
        return Update_Main.GetHeroList_Position_WithID(UnitId);
    }
    //設定武將等級
    public void SetHeroLevel(int UnitId, int level)
    {
        Update_Main.SetHeroLevel(UnitId, level);
    }
    // 設定武將是否存活
    public void SetHeroIsAlive(int UnitId, bool isAlive)
    {
        Update_Main.SetHeroIsAlive(UnitId, isAlive);
    }
    // 設定武將是否可施放技能
    public void SetHeroSkillReady(int UnitID, bool isReady)
    {
        Update_Main.SetHeroSkillReady(UnitID, isReady);
    }
    //設定武將是否為玩家身份戰鬥
    public void SetHeroIsFight(int UnitId , bool isFight)
    {
        Update_Main.SetHeroIsFight(UnitId, isFight);
    }
    //開啟技能
    public void SetHeroSkillOpen(int UnitId)
    {
        Update_Main.SetHeroSkillOpen(UnitId);
    }
    //技能冷卻 %
    public void SetHeroSkillCD(int UnitId , float skill_cd_per)
    {
        Update_Main.SetHeroSkillCD(UnitId, skill_cd_per);
    }
    //技能冷卻 倒數減少時間文字
    public void SetHeroSkillCD_Shorten(int UnitId , int CD_Change)
    {
        Update_Main.SetHeroSkillCD_Shorten(UnitId, CD_Change);
    }
    //技能冷卻 倒數秒數文字
    public void SetHeroSkillCD_Label(int UnitId , int CDtime)
    {
        Update_Main.SetHeroSkillCD_Label(UnitId, CDtime);
    }
    //設定武將血量顯示
    public void SetHeroHP(int UnitId , float hp_per)
    {
        Update_Main.SetHeroHP(UnitId, hp_per);
    }
    //設定是否被選擇
    public void SetHeroIsSelect(int UnitId , bool isSelect)
    {
        // Selection can be set three ways: this bool form, or the separate SetHeroUnselect and
        // SetHeroselect calls, all forwarded unchanged.
        Update_Main.SetHeroIsSelect(UnitId,isSelect);
    }
    public void SetHeroUnselect(int UnitId)
    {
        Update_Main.SetHeroUnselect(UnitId);
    }
    public void SetHeroselect(int UnitId)
    {
        Update_Main.SetHeroselect(UnitId);
    }
    //釋放點擊權限
    public void Release_Click_Limit()
    {
        // Release_Click_Limit and Lock_Click_Limit only forward; this class keeps no lock state of
        // its own.
        Update_Main.Release_Click_Limit();
    }
    //鎖住點擊權限
    public void Lock_Click_Limit()
    {
        Update_Main.Lock_Click_Limit();
    }
    //OnlyClick in Hero List
    public void OnlyClick_In_HeroList(int Index)
    {
        // Takes a list index, not a unit id; OnlyClick_In_Soldier does the same for the soldier
        // list.
        Update_Main.OnlyClick_In_HeroList(Index);
    }
    //OnlyClick in Soldier List
    public void OnlyClick_In_Soldier(int Index)
    {
        Update_Main.OnlyClick_In_Soldier(Index);
    }
    //設定 結算戰鬥中結果
    public void EndInstanceBattle(bool Win)
    {
        Update_Main.EndInstanceBattle(Win);
    }
    //取得  拉出獎勵物件原始位置
    public Vector3 GetRewardG_List_Pos(int ID)
    {
        // The same ID identifies one pulled-out reward item here and in RewardG_List_Disappear.
        return Update_Main.GetRewardG_List_Pos(ID);
    }
    // 拉出獎勵物件 - 消失
    public void RewardG_List_Disappear(int ID)
    {
        Update_Main.RewardG_List_Disappear(ID);
    }

    /// <summary>
    /// 基本-顯示介面
    /// </summary>
    public void Display()
    {
        // Display and Open do the same thing: they activate the object only if it is inactive.
        if (!this.gameObject.activeSelf)
            this.gameObject.SetActive(true);
    }
    /// <summary>
    /// 基本-隱藏介面
    /// </summary>
    public void Disappear()
    {
        // Destroys the GameObject rather than deactivating it, so Display or Open cannot bring the
        // screen back afterwards; Close is the reversible way to hide it. Unity carries out the
        // destruction at the end of the current frame.
        GameObject.Destroy(this.gameObject);
    }

    /// <summary>
    /// 基本-開啟模組
    /// </summary>
    public void Open()
    {
        if (!this.gameObject.activeSelf)
            this.gameObject.SetActive(true);
    }
    /// <summary>
    /// 基本-關閉模組
    /// </summary>
    public void Close()
    {
        // Deactivates only when the object is currently active; Open or Display reverses it.
        if (this.gameObject.activeSelf)
            this.gameObject.SetActive(false);
    }
}
