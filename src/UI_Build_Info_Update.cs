/*
 * Drives a building info panel from UI_Manager lookups: a title label, a building image, a column
 * of stat bars with a text block under it, and a list of unlocked buildings. SetInfo_Buildname
 * picks, by building id, how many bar rows to spawn and which icons they show. It calls
 * Barlistshow first and then SetBarList_Head, so the head, label and number setters must follow a
 * Barlistshow call that created the row. UI_Build_id and UI_level, stored by the info setters, are
 * read again by the title and max-level methods. The unlock list holds up to ImageListLength rows,
 * spawning each slot the first time it is used and reusing it afterwards.
 */
using UnityEngine;
using inch.dramevo;

public class UI_Build_Info_Update : MonoBehaviour
{
    // UIButtonMessage 設定
    // 返回資訊頁面
    public UIButtonMessage_Plus Button_esc;

    // 大頁面
    public GameObject Main_up;

    #region 建築物詳細資訊

    public GameObject Info_obj;
    public GameObject Upgardeinfom;
    public GameObject Max_Info;

    public UILabel Label_f;
    public UILabel Label_presentation;

    public UISprite Sprite_bulid_image;
    public UISprite Sprite_Castle_image;
    /// <summary>
    /// Level last passed to SetInfo_Buildname or SetInfo_Denfence_Level; the max-level titles and
    /// SetUIto_Info print it.
    /// </summary>
    public int UI_level;
    /// <summary>
    /// Building id last passed to SetInfo_Buildname; SetUIto_Info and SetInfo_BuildisMaxLevel build
    /// their title from it, and it stays 1 until that call.
    /// </summary>
    public int UI_Build_id = 1;

    public UIGrid Bar_List_Table;
    public UILabel Text_label;

    public GameObject BarList_Bar;
    /// <summary>
    /// Row count made by the last Barlistshow call; every row setter ignores an index at or above
    /// it.
    /// </summary>
    public int BarListLength = 0;
    /// <summary>
    /// Parallel arrays: slot i holds the spawned row object and its component, and both arrays are
    /// replaced whole on each Barlistshow.
    /// </summary>
    private GameObject[] BarList;
    private UI_Build_Info_Update_BarListSub[] BarListSub;

    public GameObject Castle_N;
    public GameObject Normal_N;
    public GameObject Castle_Mode;
    public GameObject Castle_Mode_T;

    #endregion

    #region 建築物解鎖列表

    public GameObject ImageList;
    public UIGrid Image_List_Table;
    public GameObject ImageList_Image;
    /// <summary>
    /// Fixed capacity of the unlock list; SetBulidingList_Create drops any index of 30 or more.
    /// </summary>
    static int ImageListLength = 30;
    /// <summary>
    /// Slots stay null until SetBulidingList_Create fills them, so each unlock row is spawned once
    /// and then reused.
    /// </summary>
    private UI_Build_Info_Update_UnlockListSub[] ImageListSub = new UI_Build_Info_Update_UnlockListSub[ImageListLength];

    #endregion
    void Awake()
    {
        ImageListSub.Initialize();
    }

    #region 公共訊息

    // 傳入返回按鈕 執行方法

    public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        // Hands the target object, method name and parameter to UI_Manager, which binds them to
        // Button_esc.
        UI_Manager.SetButtonFunction(Button_esc, fun_target, fun_name, fun_par);
    }

    // 開啟父頁面
    public void Open_MainPage()
    {
        Main_up.SetActive(true);
    }

    // 關閉父頁面
    public void Close_MainPage()
    {
        Main_up.SetActive(false);
    }

    // 開啟本頁面
    public void Open_Page()
    {
        Info_obj.SetActive(true);
    }

    // 關閉本頁面
    public void Close_Page()
    {
        Info_obj.SetActive(false);
    }
    #endregion

    // 更改目前顯示模式設成建造資訊
    public void SetUIto_Info()
    {
        Upgardeinfom.SetActive(false);

        // The title comes from the stored UI_Build_id and UI_level rather than from arguments, so
        // SetInfo_Buildname must run first for it to show the right building.
        Label_f.text = UI_Manager.getInstance().Get_BuildingInfo_BuildingName(UI_Build_id) + " " + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 51) + " " + UI_level.ToString();
    }
    //建築物基本資訊用
    public void SetInfo_Buildname(int build_id,int level)
    {
        // A positive level appends a string-table prefix and the number with no space between
        // them; a level of 0 or below shows only the name.
        if(level>0)
            Label_f.text = UI_Manager.getInstance().Get_BuildingInfo_BuildingName(build_id) + " " + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 89) +  level.ToString();
        else
            Label_f.text = UI_Manager.getInstance().Get_BuildingInfo_BuildingName(build_id);

        Sprite_bulid_image.spriteName = UI_Manager.getInstance().Get_BuildingInfo_HeadIcon_SpriteName(UI_Type_BuildingIconType.Large, build_id);

        // Stored so SetUIto_Info and SetInfo_BuildisMaxLevel can rebuild the title later without
        // arguments.
        UI_level = level;
        UI_Build_id = build_id;
        // Defaults to the normal heading; only building 1 switches to the castle heading below.
        Castle_N.SetActive(false);
        Normal_N.SetActive(true);
        // Each case spawns its row count first, because SetBarList_Head indexes BarListSub; an id
        // with no case leaves the existing rows as they are.
        switch (build_id)
        {
            case 1:
                Barlistshow(2);
                SetBarList_Head(0, UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon,6521));
                SetBarList_Head(1, UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon,6551));
                Castle_N.SetActive(true);
                Normal_N.SetActive(false);
                break;
            case 10:
                Barlistshow(2);
                SetBarList_Head(0, UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon,6521));
                // This head uses a sprite from the frame atlas, so the atlas is swapped and the
                // sprite set to 80 by 80 before its name is assigned.
                BarListSub[1].Sprite_head.atlas = UI_Manager.getInstance().GetAtlas(UI_Manager.UIAtlas_Type.UT_Frame_Icon);
                BarListSub[1].Sprite_head.width = 80;
                BarListSub[1].Sprite_head.height = 80;
                SetBarList_Head(1, UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 45008));
                break;
            case 11:
                Barlistshow(2);
                SetBarList_Head(0, UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon,6551));
                BarListSub[1].Sprite_head.atlas = UI_Manager.getInstance().GetAtlas(UI_Manager.UIAtlas_Type.UT_Frame_Icon);
                BarListSub[1].Sprite_head.width = 80;
                BarListSub[1].Sprite_head.height = 80;
                SetBarList_Head(1, UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 45009));
                break;
            case 3:
                Barlistshow(1);
                BarListSub[0].Sprite_head.atlas = UI_Manager.getInstance().GetAtlas(UI_Manager.UIAtlas_Type.UT_Frame_Icon);
                BarListSub[0].Sprite_head.width = 80;
                BarListSub[0].Sprite_head.height = 80;
                SetBarList_Head(0, UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 45008));
                break;
            case 4:
                Barlistshow(1);
                BarListSub[0].Sprite_head.atlas = UI_Manager.getInstance().GetAtlas(UI_Manager.UIAtlas_Type.UT_Frame_Icon);
                SetBarList_Head(0, UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 45009));
                BarListSub[0].Sprite_head.width = 80;
                BarListSub[0].Sprite_head.height = 80;
                break;
            case 9:
                Barlistshow(1);
                SetBarList_Head(0, UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon,6585));
                break;
            case 13:
                Barlistshow(3);
                SetBarList_Head(0, UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon,15011));
                // Rows 1 and 2 switch to the frame atlas but keep the prefab's sprite size.
                BarListSub[1].Sprite_head.atlas = UI_Manager.getInstance().GetAtlas(UI_Manager.UIAtlas_Type.UT_Frame_Icon);
                SetBarList_Head(1, UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 310));
                BarListSub[2].Sprite_head.atlas = UI_Manager.getInstance().GetAtlas(UI_Manager.UIAtlas_Type.UT_Frame_Icon);
                SetBarList_Head(2, UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 310));
                break;

        }
    }

    //設定城堡模型編號
    public void SetCastleModle(int ModelId)
    {
        // Castle sprite ids follow building 1's IconID: model 1 maps to IconID itself, model 3 to
        // IconID + 2.
        BuildingInfoC I1 =  DataReaderClassEx<BuildingInfoC,BuildingInfoC_Reader>.getInstance().getInfo(1);
        int id = I1.IconID.GetValue() + (ModelId - 1);
        Sprite_Castle_image.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Head, id);
    }

    //已為此建築物之最大等級用
    public void SetInfo_BuildisMaxLevel()
    {
        Label_f.text = UI_Manager.getInstance().Get_BuildingInfo_BuildingName(UI_Build_id) + " " + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 51) + " " + UI_level.ToString();
        Upgardeinfom.SetActive(false);
    }
    //城牆強化資訊用
    public void SetInfo_Denfence_Level(int level)
    {
        // The format string receives three values: the wall name text, the current level and the
        // next one, so level 4 gives 4 and 5.
        Label_f.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1916), UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Building_Text,302), level.ToString(), (level + 1).ToString());
        // Kept so SetInfo_DenfenceisMaxLevel can show the level later.
        UI_level = level;
    }
    //城牆強化已為最大等級
    public void SetInfo_DenfenceisMaxLevel()
    {
        Label_f.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Building_Text, 302) +" "+ UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 51) + " " + UI_level.ToString();
        Upgardeinfom.SetActive(false);
    }
    //城牆開屋建造說明主畫面
    public void Settitle_Castle_Page()
    {
         Label_f.text =  UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Building_Text, 101);
    }
    //開啟第一次城堡開放建築物之狀態說明
    public void SetInfo_presentation(int level)
    {
        Label_presentation.gameObject.SetActive(true);
        // Inserts building 1's name and the given level into a UserInterface format string.
        Label_presentation.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1918), UI_Manager.getInstance().Get_BuildingInfo_BuildingName(1), level.ToString());
    }

    #region 主要資訊用底下文字跟資訊條列
    public void Barlistshow(int bar_number)
    {
         
         // Each call allocates new arrays sized to bar_number, so rows from an earlier call are no
         // longer listed and destorylist can reach only the current ones.
         BarListLength = bar_number;
         BarList = new GameObject[BarListLength];
         BarListSub = new UI_Build_Info_Update_BarListSub[BarListLength];
         BarList.Initialize();
         BarListSub.Initialize();
        GameObject temp_object = null;
        UI_Build_Info_Update_BarListSub tmm3 = null;
        for (int i = 0; i < bar_number; i++)
        {

            // Rows are named Image_ plus the last two digits of i: 7 gives Image_07, 12 gives
            // Image_12, and 112 also gives Image_12.
            temp_object = UI_Manager.CreateObject(BarList_Bar, "Image_" + ((i / 10) % 10).ToString() + ((i) % 10).ToString(), Bar_List_Table.transform);

            tmm3 = temp_object.GetComponent<UI_Build_Info_Update_BarListSub>();

            BarList[i] = temp_object;
            BarListSub[i] = tmm3;
            temp_object.SetActive(true);

            // Flags the grid to lay out its children again on its next update.
            Bar_List_Table.repositionNow = true;

        }
        // The text block moves down one cell per bar and shrinks to match: with a cell height of
        // 50, two bars put it at y 65 with a height of 270.
        Text_label.transform.localPosition = new Vector3(Text_label.transform.localPosition.x, 165-(bar_number*Bar_List_Table.cellHeight), Text_label.transform.localPosition.z);
        Text_label.height = (int)(370 - (bar_number * Bar_List_Table.cellHeight));

        
    }
    //設定條目頭像
    public void SetBarList_Head(int index, string head_name)
    {
        // An index beyond the rows made by Barlistshow is ignored.
        if (index < BarListLength)
        {
            BarListSub[index].Sprite_head.spriteName = head_name;//欄位ICON                                    
        }
    }
    //設定條目資訊文字
    public void SetBarList_Label(int index, string info)
    {
        if (index < BarListLength)
        {
            BarListSub[index].Label_name.text = info;
            // The number is placed after the new text is set, at the name label's width minus 120,
            // so it shifts with the length of the name.
            BarListSub[index].Label_number.transform.localPosition = new Vector3(BarListSub[index].Label_name.width - 120, BarListSub[index].Label_number.transform.localPosition.y, BarListSub[index].Label_number.transform.localPosition.z);
        }
    }
    //設定數值文字
    public void SetNumberList_Number(int index, int now_value, int Max_value)
    {
        if (index < BarListLength)
        {
            BarListSub[index].Label_number.text = now_value.ToString();//欄位資料
            // Fill is now/max, so 30 of 120 gives 0.25; a max of 0 leaves the bar's previous fill
            // instead of dividing by zero.
            if (Max_value != 0)
            {
                BarListSub[index].Sprite_Bar.fillAmount = (float)now_value / (float)Max_value;//資料比例條
            }
            // The second bar is emptied because this row shows no increase.
            BarListSub[index].Sprite_Bar2.fillAmount = 0;
        }
    }
    //設定數值文字跟計數條目
    public void SetNumberList_Number_UP(int index, int now_value, int up_value, int Max_value)
    {
        if (index < BarListLength)
        {
            // A positive increase appends a coloured ' + n' suffix closed by [-]; zero or a
            // negative value falls back to the plain number.
            if (up_value > 0)
            {
                BarListSub[index].Label_number.text = now_value.ToString()+ "[58FF00] + " + up_value.ToString() + "[-]";//欄位資料
                if (Max_value != 0)
                {
                    BarListSub[index].Sprite_Bar.fillAmount = (float)now_value / (float)Max_value;//資料比例條
                }
                // When now_value is 0, the second bar keeps its previous fill and position.
                if(now_value !=0)
                {
                    // The increase segment fills up/max and starts where the first bar's fill
                    // ends: with width 200, now 30, up 20 and max 120, it fills about 0.17 and
                    // sits 50 units right of the bar.
                    BarListSub[index].Sprite_Bar2.fillAmount = (float)up_value / (float)Max_value;
                    BarListSub[index].Sprite_Bar2.transform.localPosition = new Vector3(BarListSub[index].Sprite_Bar.transform.localPosition.x + (float)BarListSub[index].Sprite_Bar.width * now_value / Max_value, BarListSub[index].Sprite_Bar.transform.localPosition.y, BarListSub[index].Sprite_Bar.transform.localPosition.z);
                }
                
            }
            else
            {
                BarListSub[index].Label_number.text = now_value.ToString();//欄位資料
                if (Max_value != 0)
                {
                    BarListSub[index].Sprite_Bar.fillAmount = (float)now_value / (float)Max_value;//資料比例條
                }
                BarListSub[index].Sprite_Bar2.fillAmount = 0;
            }
        }
    }
    #endregion
  
    //主要資訊用底下文字
    public void SetMain_Info_Text(string Info_Text)
    {
        Text_label.text = Info_Text;
    }

    //---------------------解鎖資訊用----------
    public void SetCastleIsMaxLevel(bool Max)
    {
        // Passing true hides the unlock list and passing false shows it.
        ImageList.SetActive(!Max);
    }

    public void SetBulidingList_Create(int Index, int buildType, int Level,bool New_Building)
    {
        if (Index < ImageListLength)
        {
            // Spawns the row once per slot, named like Building_05 from the last two digits of the
            // index; later calls only refresh its contents.
            if (ImageListSub[Index] == null)
            {
                GameObject temp_object = UI_Manager.CreateObject(ImageList_Image, "Building_" + ((Index / 10) % 10).ToString() + ((Index) % 10).ToString(), Image_List_Table.transform);
                ImageListSub[Index] = temp_object.GetComponent<UI_Build_Info_Update_UnlockListSub>();
            }
            ImageListSub[Index].Image.SetActive(true);
            ImageListSub[Index].Sprite_Head.spriteName = UI_Manager.getInstance().Get_BuildingInfo_HeadIcon_SpriteName(UI_Type_BuildingIconType.Large, buildType);
            // The New marker follows New_Building on every call, so a reused slot turns it off
            // when the flag is false.
            ImageListSub[Index].New.SetActive(New_Building);
            // The label is a UserInterface prefix followed directly by the level number.
            ImageListSub[Index].Label.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 89) + Level.ToString();
            Image_List_Table.repositionNow = true;
        }
    }

    // 中斷第一次城堡開放建築物之狀態說明
    public void restart()
    {
        Label_presentation.gameObject.SetActive(false);
        Upgardeinfom.SetActive(false);
        // Puts the text block back at y 165 with a height of 300; Barlistshow recomputes both from
        // its own base of 165 and 370.
        Text_label.transform.localPosition = new Vector3(Text_label.transform.localPosition.x, 165 , Text_label.transform.localPosition.z);
        Text_label.height = (int)(300);
        
    }

    public void destorylist()
    {
        // Destroys the Bar object of each current row; BarListLength and the arrays keep their
        // values until the next Barlistshow replaces them.
        for (int i = 0; i < BarListLength; i++)
        {
            Destroy(BarListSub[i].Bar.gameObject);
        }
    }
}
