/*
 * View side of the colony window: inspector-wired widgets plus setters that UI_Build_Colony_Data
 * calls to draw the list page, the resist page and the 3D hero. List rows are created from the
 * Colony_List template the first time their index is set and kept for reuse, since ResetList only
 * hides them. Apart from Set_ColonyList_Base, the row setters do nothing for an index whose row
 * has not been created. Update advances the hero model's animation each frame once SetHero_Model
 * has found an AnimController.
 */
using UnityEngine;

public class UI_Build_Colony_Update : MonoBehaviour
{
    //======================================================
    // 共有
    //======================================================
    [SerializeField()]
    public UIButtonMessage_Plus   Button_Close;
    [SerializeField()]
    public UIButtonMessage_Plus   Button_PageList;
    [SerializeField()]
    public UIButtonMessage_Plus   Button_PageResist;
    [SerializeField()]
    public UILabel                Button_PageList_label;
    [SerializeField()]
    public UILabel                Button_PageResist_label;
    [SerializeField()]
    public UIButtonMessage_Plus   Button_Help;
    [SerializeField()]
    public UILabel                Title;
    [SerializeField()]
    public UICheckbox_Plus        Button_PageList_C;
    [SerializeField()]
    public UICheckbox_Plus        Button_PageResist_C;

    //======================================================
    // 殖民介面
    //======================================================
    [SerializeField()]
    public UIDraggableCamera_plus Camera_P;

    [SerializeField()]
    public GameObject             PageList;

    [SerializeField()]
    public GameObject             PageResist;

    [SerializeField()]
    public GameObject             PageList_E;

    [SerializeField()]
    public GameObject             PageList_N;

    [SerializeField()]
    public GameObject             PageResist_E;

    [SerializeField()]
    public GameObject             PageResist_N;

    [SerializeField()]
    public UIButtonMessage_Plus   Button_Stamina;

    [SerializeField()]
    public UILabel                Stamina_label;

    [SerializeField()]
    public UIButtonMessage_Plus   Button_Resist;

    [SerializeField()]
    public UILabel                L_Player_Name;

    [SerializeField()]
    public UISprite               L_Player_Icon;

    [SerializeField()]
    public UILabel                L_Player_scroe;

    [SerializeField()]
    public UILabel                L_Last_Time;

    [SerializeField()]
    public UILabel                L_Hero_Name;

    [SerializeField()]
    public UILabel                L_Hero_Level;

    [SerializeField()]
    public UILabel                L_Hero_Strength;

    [SerializeField()]
    public GameObject             Model3D;

    [SerializeField()]
    public GameObject             Model_Pos;

    [SerializeField()]
    public Animation              Anime;

    [SerializeField()]
    public AnimController         animCtlr;

    // 殖民紀錄
    [SerializeField()]
    public GameObject          Colony_List;
    [SerializeField()]
    public UIGrid                Colony_ListGrid;
    /// <summary>
    /// Hard cap on rows. Set_ColonyList_Base skips index 14 and above, so those colonies never get
    /// a row, and the other setters ignore those indices.
    /// </summary>
    private static int           ColonyListLength = 14;
    /// <summary>
    /// Row components by row number, null until Set_ColonyList_Base creates that row.
    /// </summary>
    private UI_Build_Colony_ListSub[] Colony_Sub = new UI_Build_Colony_ListSub[ColonyListLength];


    //======================================================
    // 功能
    //======================================================
    void Awake()
    {
        Colony_Sub.Initialize();
        
        UI_Manager.SetButtonFunction(Button_Help, gameObject, "ShowHelp", 0);
        // Places the help button at the title's local position offset by half its width and half
        // its height.
        Button_Help.transform.localPosition = new Vector3(Title.transform.localPosition.x + Title.width / 2, Title.transform.localPosition.y + Title.height / 2, Title.transform.localPosition.z);
    }

    void ShowHelp()
    {
        GameObject help = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(help);
        UI_Help_Manager.LoadHelp(help, UI_Type_Help.Colonize);
    }

    #region 設定表面功能
    public void Set_Button_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
    }

    public void Set_Button_PageList(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_PageList, fun_target, fun_name, fun_par);
    }

    public void Set_Button_PageResist(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_PageResist, fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// Whitens the list tab label and tints the other with a fixed tan color, shows the list page
    /// and moves the draggable camera back to its origin.
    /// </summary>
    public void Change_To_PageList()
    {
        Button_PageList_label.color = Color.white;
        Button_PageResist_label.color = new Color(0.788f, 0.670f, 0.529f);
        PageList.SetActive(true);
        PageResist.SetActive(false);
        Camera_P.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        Button_PageList_C.isChecked = true;
    }

    /// <summary>
    /// Mirrors Change_To_PageList, except that the camera position is left where it is.
    /// </summary>
    public void Change_To_PageResist()
    {
        Button_PageList_label.color = new Color(0.788f, 0.670f, 0.529f);
        Button_PageResist_label.color = Color.white;
        PageList.SetActive(false);
        PageResist.SetActive(true);
        Button_PageResist_C.isChecked = true;
    }
    #endregion

    #region PageList
    public void Set_ColonyList_Empty(bool Empty)
    {
        PageList_E.SetActive(Empty);
        PageList_N.SetActive(!Empty);
    }

    /// <summary>
    /// Creates the row on first use, named List_ plus two digits (Index 7 gives List_07, Index 12
    /// gives List_12), then shows it with the hero head icon and player name. repositionNow asks
    /// the grid to lay the shown rows out again.
    /// </summary>
    public void Set_ColonyList_Base(int Index, int HeroIcon, string PlayerName)
    {
        if (Index < ColonyListLength)
        {
            if (Colony_Sub[Index] == null)
            {
                GameObject temp = UI_Manager.CreateObject(Colony_List, "List_" + (Index / 10 % 10).ToString() + (Index % 10).ToString(), Colony_ListGrid.transform);
                Colony_Sub[Index] = temp.GetComponent<UI_Build_Colony_ListSub>();
            }
            Colony_Sub[Index].Self.SetActive(true);
            Colony_Sub[Index].Hero_icon.spriteName = UI_Manager.getInstance().Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, HeroIcon, UI_Type_SuffixType.Middle);
            Colony_Sub[Index].PLayer_Name.text = PlayerName;

            Colony_ListGrid.repositionNow = true;
        }


    }

    /// <summary>
    /// Switches a row between returned and active: a returned row shows its flag, a disabled icon,
    /// other label strings and no recall button; an active row reverses each of these.
    /// </summary>
    public void Set_ColonyList_Retrun(int Index, bool Retrun)
    {
		if(Index < ColonyListLength && Colony_Sub[Index]!= null)
		{
        Colony_Sub[Index].Flag.SetActive(Retrun);
        if (Retrun)
        {
            UI_Manager.SetSpriteColorState(Colony_Sub[Index].Hero_icon, UI_Type_SpriteColorState.Disabled);
            Colony_Sub[Index].Reward_Label.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 2305);
            Colony_Sub[Index].Time_Label.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 2317);
            Colony_Sub[Index].ReCall.gameObject.SetActive(false);
        }
        else
        {
            UI_Manager.SetSpriteColorState(Colony_Sub[Index].Hero_icon, UI_Type_SpriteColorState.Default);
            Colony_Sub[Index].Reward_Label.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 2315);
            Colony_Sub[Index].Time_Label.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 2305);
            Colony_Sub[Index].ReCall.gameObject.SetActive(true);
        }
		}
    }

    public void Set_ColonyList_ReCallButton(int Index, GameObject fun_target, string fun_name, int fun_par)
    {
        if (Index < ColonyListLength && Colony_Sub[Index] != null)
        {
            UI_Manager.SetButtonFunction(Colony_Sub[Index].ReCall, fun_target, fun_name, fun_par);
        }
    }



    public void Set_ColonyList_SetTime(int Index, string time)
    {
        if (Index < ColonyListLength && Colony_Sub[Index] != null)
        {
            Colony_Sub[Index].Time_Count.text = time;
        }
    }

    public void Set_ColonyList_ChangeReward(int Index, UI_Struct_ComplexItem Struct, int MaxCount)
    {
        if (Index < ColonyListLength && Colony_Sub[Index] != null)
        {
            Colony_Sub[Index].Sub.SetListItemL(Struct);
            // Shows count over total, e.g. count 3 and total 24 gives x3/24.
            Colony_Sub[Index].Reward_Count.text = "x" + Struct.m_Count.ToString() + "/" + MaxCount.ToString();
        }
    }

    public void Set_ColonyList_Changestage(int Index, int Stage)
    {
        if (Index < ColonyListLength && Colony_Sub[Index] != null)
        {
            Colony_Sub[Index].Set_Progress_count(Stage);
        }
    }

    /// <summary>
    /// Hides row Index and tweens every created row after it up by one grid cell height, closing
    /// the gap without a grid reposition.
    /// </summary>
    public void ReMoveColony(int Index)
    {
		if(Index < ColonyListLength && Colony_Sub[Index]!= null)
		{
        Colony_Sub[Index].Self.SetActive(false);


        for (int i = 0; i < ColonyListLength; i++)
        {
            if (Colony_Sub[i] != null && i > Index)
            {
                Colony_Sub[i].moveup(Colony_ListGrid.cellHeight);
            }
        }
		}
    }

    /// <summary>
    /// Hides every created row without destroying it, so later Set_ColonyList_Base calls reuse
    /// them, and moves the camera back to its origin.
    /// </summary>
    public void ResetList()
    {
        for (int i = 0; i < ColonyListLength; i++)
        {
            if (Colony_Sub[i] != null)
            {
                Colony_Sub[i].Self.SetActive(false);
            }
        }
        Camera_P.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
    }
    #endregion

    #region PageResist
    /// <summary>
    /// Shows either the empty-state object or the normal content of the resist page, never both.
    /// </summary>
    public void Set_PageResist_Empty(bool Empty)
    {
        PageResist_E.SetActive(Empty);
        PageResist_N.SetActive(!Empty);
    }

    public void Set_Button_Resist(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Resist, fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// The icon id is looked up in the Icon sprite table and the hero name id in the unit text
    /// table; score, level and strength are written as plain integers.
    /// </summary>
    public void Set_PageResist_BaseInfo(string PlayerName, int PlayerIcon, int Player_score, int Hero_NameID, int Hero_Level, int Hero_strength)
    {
        L_Player_Name.text = PlayerName;
        L_Player_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, PlayerIcon);
        L_Player_scroe.text = Player_score.ToString();
        L_Hero_Name.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Unit_Text, Hero_NameID);
        L_Hero_Level.text = Hero_Level.ToString();
        L_Hero_Strength.text = Hero_strength.ToString();
    }

    public void Set_Button_Stamina(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Stamina, fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// The label is UI string 3027 followed by now/max, e.g. 2/5. Zero stamina turns off the resist
    /// button's collider and greys it; any other value turns both back on.
    /// </summary>
    public void SetStamina(int now , int max)
    { 
        Stamina_label.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3027) +
            now.ToString() + "/" + max.ToString();
        if (now == 0)
        {
            Button_Resist.collider.enabled = false;
            UI_Manager.SetButtonColorState(Button_Resist.GetComponent<UIButton>(), UI_Type_ButtonState.Disabled);
        }
        else
        {
            Button_Resist.collider.enabled = true;
            UI_Manager.SetButtonColorState(Button_Resist.GetComponent<UIButton>(), UI_Type_ButtonState.Enabled);
        }

    }

    public void Set_PageResist_TimeCount(string L_Time)
    {
        L_Last_Time.text = L_Time;
    }

    /// <summary>
    /// Destroys any previous model first, then looks model_ID up in the model table; with no entry
    /// nothing is shown and animCtlr stays null. A found prefab is loaded from Unit/Heroes/ under
    /// Model_Pos with fixed position, rotation and scale, and its AnimController, if any, starts a
    /// fixed idle.
    /// </summary>
    public void SetHero_Model(int model_ID)
    {
        if (Model3D != null)
        {
            Destroy(Model3D);
            Anime = null;
            animCtlr = null;
        }
        inch.dramevo.ModelBaseInfo temp = DataReaderClassEx<inch.dramevo.ModelBaseInfo, ModelBaseInfo_Reader>.getInstance().getInfo(model_ID);
        if (temp != null)
        {
            string PrefabName = temp.prefabName.GetValue();

            Model3D = UI_Manager.Set_UI_3DModel("Unit/Heroes/" + PrefabName, Model_Pos.transform, new Vector3(-300f, -186.0f, 0.0f), Quaternion.Euler(16, 159f, 354f), new Vector3(80, 80, 80));
            Anime = Model3D.animation;

            animCtlr = Anime.GetComponentInChildren<AnimController>();
            if (animCtlr != null)
            {
                animCtlr.PlayFixedIdle(0);
            }
        }
    }
    #endregion

    /// <summary>
    /// Advances the hero animation by the frame time only while a controller exists, so with no
    /// model, or a model without AnimController, each frame returns at once.
    /// </summary>
    void Update()
    {
        if(animCtlr == null)
        {
            return;
        }
        animCtlr.UpdateAnim(Time.deltaTime);
    }
}  
