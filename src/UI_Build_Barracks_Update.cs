/*
 * Drives a barracks upgrade panel. Awake builds a fixed row of unit slots from a prefab under a
 * grid, keeps each slot's object and slot script in parallel arrays, and wires the help button.
 * Callers then fill the panel: SetUnitList_Data resets every slot to its default look and writes
 * ids, icons, food cost and level, after which per-index setters lock slots, bind buttons, and
 * show progress, counts and new marks. Index setters ignore indexes at or above the slot count.
 * Resource labels and the title with its population count are text setters, and the position
 * getters turn slot or close-button world positions into screen points through MainCam.
 */
using System;
using UnityEngine;

public class UI_Build_Barracks_Update : MonoBehaviour
{
    public Camera MainCam;
    public UIButtonMessage_Plus Button_Close;
    public UIButtonMessage_Plus Button_Help;
    public UILabel Title;
    public UIButtonMessage_Plus Button_Open_houseUI;
    public UILabel Res_Gold;
    public UILabel Res_Stone;
    public UILabel Res_Gem;
    public UIButtonMessage_Plus AddGem;

    public GameObject UnitList_Unit;
    public UIGrid UnitList_Table;

    /// <summary>
    /// Static initializers run before instance field initializers, so these arrays get
    /// UnitListLength entries even though the static is declared below.
    /// </summary>
    GameObject[] UnitList = new GameObject[UnitListLength];
    UI_Build_Barracks_Update_UnitListSub[] UnitListSub = new UI_Build_Barracks_Update_UnitListSub[UnitListLength];

    /// <summary>
    /// Number of slots Awake builds and the upper bound every index setter checks; negative indexes
    /// are not checked.
    /// </summary>
    static int UnitListLength = 10;

    void Awake ()
    {
        // Array.Initialize does nothing on arrays of reference types; the loop below fills both
        // arrays.
        UnitList.Initialize();
        UnitListSub.Initialize();

        GameObject _Object = null;
        UI_Build_Barracks_Update_UnitListSub _Script = null;

        for (int i= 0;i<UnitListLength;i++)
        {
            // Child names are the index as two zero-padded digits, so i = 7 gives "Unit_07" and i
            // = 9 gives "Unit_09".
            _Object = UI_Manager.CreateObject(UnitList_Unit, "Unit_" + ((i / 10) % 10).ToString() + (i % 10).ToString(), UnitList_Table.transform);
            _Script = _Object.GetComponent<UI_Build_Barracks_Update_UnitListSub>();
            // A prefab without the slot script still gets a slot, but its UnitListSub entry stays
            // null.
            if (_Script != null)
            {
                // Owned-unit overlays start hidden and are shown only by SetUnitList_Data for
                // units with a nonzero level.
                _Script.Object_Enabled.SetActive(false);
            }
            UnitList[i] = _Object;
            UnitListSub[i] = _Script;

            _Object.SetActive(true);
            // Makes the grid lay out its children again on its next update, so new slots are
            // arranged.
            UnitList_Table.repositionNow = true;
        }
        
        UI_Manager.SetButtonFunction(Button_Help, gameObject, "ShowHelp", 0);
        // Puts the help button at the title's top-right corner, so a title at (0, 200) that is 300
        // wide and 40 high puts it at (150, 220).
        Button_Help.transform.localPosition = new Vector3(Title.transform.localPosition.x + Title.width / 2, Title.transform.localPosition.y + Title.height / 2, Title.transform.localPosition.z);
    }
    //===============================================================//

    public void Set_Button_Help_Enable(bool enabled)
    {
        // Toggles only the component, and the button object stays active.
        Button_Help.enabled = enabled;
    }
    
	//================help function=================//
    void ShowHelp()
    {
        // The same created help object is passed to Display and then to LoadHelp, which loads the
        // barracks help into it.
        GameObject go = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(go);
        UI_Help_Manager.LoadHelp(go, UI_Type_Help.Brrarck);
    }
	//==========================================//

    public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
    }

    public void SetButton_Open_house_UI(GameObject fun_target, string fun_name, System.Object fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Open_houseUI, fun_target, fun_name, fun_par);
    }
   
    //===========資源=============//
    public void SetGold(int count)
    {
        Res_Gold.text = count.ToString();
    }
    public void SetStone(int count)
    {
        Res_Stone.text = count.ToString();
    }
    public void SetGem(int count)
    {
        Res_Gem.text = count.ToString();
    }

    public void Set_Button_AddGem(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(AddGem, fun_target, fun_name, fun_par);
    }

    public void Set_Btn_AddGem_Active(bool active)
    {
        AddGem.gameObject.SetActive(active);
    }
    
	//==Pop up Number==//
    public void SetInfo_Pop_Number(int present, int max)
    {
        // Title is localized string 1750 followed by the population, so present 12 and max 20 end
        // in "(12/20)".
        Title.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1750) + "(" + present + "/" + max + ")";
        // Places the help button again because the new text can change the title's size.
        Button_Help.transform.localPosition = new Vector3(Title.transform.localPosition.x + Title.width / 2, Title.transform.localPosition.y + Title.height / 2, Title.transform.localPosition.z);
    }
	//==============//



    public void SetUnitList_Data(int[] unit_id, int[] unit_level)
    {
        // The first pass puts every slot back to its unlocked default look, so locks, overlays and
        // disabled colliders from an earlier fill or SetUnit_lock do not carry over.
        int i = 0;
        for (i = 0; i < UnitListLength; i++)
        {
            UnitListSub[i].Object_New.SetActive(false);
            UnitListSub[i].Object_Enabled.SetActive(false);
            UnitListSub[i].Object_Lock.gameObject.SetActive(false);
            UnitListSub[i].Sprite_IconLock.gameObject.SetActive(false);
            UnitListSub[i].Button_Info.gameObject.SetActive(true);
            UnitListSub[i].Sprite_Icon.gameObject.SetActive(true);
            UnitListSub[i].Button_Unit.collider.enabled = true;
            UnitListSub[i].Additional.SetActive(true);
            UnitListSub[i].Sprite_Icon.color = new Color(1.3f, 1.3f, 1.3f);
        }
    
        // Only as many slots as unit_id holds are filled, up to the slot count; unit_level is read
        // at the same indexes. Other slots keep their earlier ID, foodcost and haveunit, and
        // haveunit is only ever set to true here.
        int arr_size = unit_id.Length;
        for (i = 0; i < arr_size; i++)
        {
            if (i < UnitListLength)
            {
                UnitListSub[i].Sprite_Icon.spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Bust, unit_id[i]);
                UnitListSub[i].foodcost = BuildingInfoSpot.GetUnitFoodCost(unit_id[i]);
                UnitListSub[i].Label_Pop.text = UnitListSub[i].foodcost.ToString();
                UnitListSub[i].ID = unit_id[i];
                // Level 0 means the unit is not owned, so its slot collider is turned off and taps
                // do nothing; a nonzero level shows the level text and the enabled overlay.
                if (unit_level[i] != 0)
                {
                    UnitListSub[i].haveunit = true;
                    UnitListSub[i].Label_Level.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 89) + unit_level[i].ToString();
                    UnitListSub[i].Object_Enabled.SetActive(true);
                }
                else
                {
                    UnitListSub[i].Button_Unit.collider.enabled = false;
                }
            }
        }
    }

    public void SetUnit_lock(int index, int unlocklevel)
    {
        if (index < UnitListLength)
        {
            // The sketch icon comes from the slot's current ID, so SetUnitList_Data must run
            // first, and a later SetUnitList_Data clears this lock.
            UnitListSub[index].Sprite_IconLock.spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Sketch, UnitListSub[index].ID);
            UnitListSub[index].Sprite_IconLock.gameObject.SetActive(true);
            UnitListSub[index].Sprite_Icon.gameObject.SetActive(false);
            UnitListSub[index].Button_Info.gameObject.SetActive(false);
            UnitListSub[index].Object_Lock.gameObject.SetActive(true);
            UnitListSub[index].Additional.SetActive(false);
            // The lock text is string 1756, a space, then the level, so unlocklevel 5 ends in "
            // 5".
            UnitListSub[index].Lock_Label.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1756) + " " + unlocklevel;
        }
    }



    public void SetUnitList_Button(int index, GameObject icon_fun_target, string icon_fun_name, int icon_fun_par, GameObject info_fun_target, string info_fun_name, int info_fun_par)
    {
        if (index < UnitListLength)
        {
            // The slot button and its info button each get their own target, method name and
            // parameter.
            UI_Manager.SetButtonFunction(UnitListSub[index].Button_Unit, icon_fun_target, icon_fun_name, icon_fun_par);
            UI_Manager.SetButtonFunction(UnitListSub[index].Button_Info, info_fun_target, info_fun_name, info_fun_par);
        }
    }

    public void SetUnitList_Cost(int index, UI_Type_Resources Type, int Value)
    {
        if (index < UnitListLength)
        {
        }
    }
	
    public void SetUnitList_CostTime(int index, float Bar)
    {
        // Values outside 0 to 1 are dropped and leave the bar unchanged: 0.25 fills a quarter, and
        // 1.5 changes nothing.
        if (index < UnitListLength && Bar >= 0 && Bar <= 1f)
        {
            UnitListSub[index].Sprite_Bar.fillAmount = Bar;
        }
    }

    public void SetUnitList_OwnNumber(int index, int OwnNumber)
    {
        if (index < UnitListLength)
        {
            // OwnNumber 3 shows as "x 3".
            UnitListSub[index].Label_Count.text = "x " + OwnNumber.ToString();
        }
    }

    public void SetUnit_costlableto_Red(int index, bool type)
    {
        if (index < UnitListLength)
        {
            // This colors the same Label_Count that SetUnitList_OwnNumber writes.
            if (type == true)
                UnitListSub[index].Label_Count.color = Color.red;
            else
                UnitListSub[index].Label_Count.color = Color.white;
        }
    }

    public void SetUnit_NewMark(int index, bool Show)
    {
        if (index < UnitListLength)
        {
            UnitListSub[index].Object_New.SetActive(Show);
        }
    }

    public Vector3 GetUnitList_Position(int index)
    {
        if (index < UnitListLength)
        {
            Vector3 ReturnValue = Vector3.zero;
            // Screen point of the slot, moved up 40 pixels with z cleared; out-of-range indexes
            // return the zero vector.
            ReturnValue = MainCam.WorldToScreenPoint(UnitListSub[index].Self.transform.position);
            ReturnValue.y += 40.0f;
            ReturnValue.z = 0;
            return ReturnValue;
        }
        else
        {
            return Vector3.zero;
        }
    }

    public GameObject GetUnitList_Obj(int index)
    {
        if (index < UnitListLength)
        {
            return UnitListSub[index].Self;
        }
        else
        {
            return null;
        }
    }
    public Vector3 Get_Button_Close_Postion()
    {
        // Depth is cleared so only the screen x and y are kept.
        Vector3 ReturnValue = MainCam.WorldToScreenPoint(Button_Close.gameObject.transform.position);
        ReturnValue.z = 0;
        return ReturnValue;
    }

    public void Set_BtnClose_Enable(bool enable)
    {
        // Toggles only the component, and the close button object stays active.
        Button_Close.enabled = enable;
    }

    public Camera GetMainCam()
    {
        return MainCam;
    }

    public void SetUnitList_AdditionalCount(int index, int Now_Num, int Max_Num)
    {
        if (index < UnitListLength)
        {
            // Zero is wrapped in an NGUI color tag so it shows red: Now_Num 0 and Max_Num 5 give
            // "[FF0000]0[-]/5", while 2 and 5 give "2/5".
            if (Now_Num == 0)
            {
                UnitListSub[index].Additional_Count.text = @"[FF0000]" + Now_Num.ToString() + "[-]" + "/" + Max_Num.ToString();
            }
            else
            {
                UnitListSub[index].Additional_Count.text = Now_Num.ToString() + "/" + Max_Num.ToString();
            }
        }
    }

    //===========================================================================//
    //===========另外功能陣列 提供另外功能==========================================//
    //===========================================================================//

    public void SetUnitList_AdditionalButton(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        if (index < UnitListLength)
        {
        }
    }

    public void RestUI()
    {
     
    }
}
