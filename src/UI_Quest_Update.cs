/*
 * Builds and updates a quest window made of tab buttons, a list of quest buttons, an info area
 * with description and target text, and a row of reward items. Awake clones 40 list buttons and 8
 * reward slots from prefabs once and hides them. After that, the class only shows, hides and
 * refills those pooled objects by index. Change_Page is the reset point: it hides every list
 * button and reward, resets the tab highlights and the list camera, then selects one page. List
 * entries, rewards and quest text must therefore be set after it.
 */
using UnityEngine;
using inch.dramevo;

public class UI_Quest_Update : MonoBehaviour {

	public Camera M_camera;

	public UIButtonMessage_Plus Button_Close;
	public UIButtonMessage_Plus Button_Battle;
    public UIButtonMessage_Plus Button_QuickQuest;
    public UIButtonMessage_Plus Button_Help;
	public UILabel Title;

	public UIButtonMessage_Plus Button_mQuest1;
	public UILabel Button_mQuest1_L;
    public GameObject Button_mQuest1_NewM;
    public UILabel Button_mQuest1_NewN;
	public UICheckbox_Plus Button_mQuest1_C;

	public UIButtonMessage_Plus Button_mQuest2;
	public UILabel Button_mQuest2_L;
    public GameObject Button_mQuest2_NewM;
    public UILabel Button_mQuest2_NewN;
	public UICheckbox_Plus Button_mQuest2_C;

	public UIButtonMessage_Plus Button_mQuest3;
	public UILabel Button_mQuest3_L;
    public GameObject Button_mQuest3_NewM;
	public UICheckbox_Plus Button_mQuest3_C;

    public UIButtonMessage_Plus Button_mQuest4;
    public UILabel Button_mQuest4_L;
    public GameObject Button_mQuest4_NewM;
    public UICheckbox_Plus Button_mQuest4_C;

    public UIDraggableCamera_plus List_Cam;

    public GameObject Quset_Tabel;
    public GameObject Daliy_Tabel;
    public GameObject Ach_Tabel;

    public GameObject Quset_List;
    public GameObject Daliy_List;
    public GameObject Ach_List;

	public GameObject Quset_Info_Tabel;
	public GameObject No_Quset_Tabel;
	public UILabel No_Quset_Label;
	public UILabel Quset_Info;
	public UILabel Quset_StateT;
	public UILabel Quset_State;

	public UILabel Botton_Label;
	public UISprite Botton_Sprite;

    public GameObject TrophyList_Item;
    public UIGrid TrophyList_Table;

    public GameObject Button_Quest;
    public UIGrid Button_Grid;

    /// <summary>
    /// Index i of TrophyList and TrophyListSub, and likewise of ButtonList and ButtonListSub, refer
    /// to the same clone. The static lengths below are assigned before any instance exists, so
    /// these arrays get 8 and 40 slots even though the lengths are declared later.
    /// </summary>
    private GameObject[] TrophyList = new GameObject[TrophyListLength];
    private UI_Quest_Update_TrophyListSub[] TrophyListSub = new UI_Quest_Update_TrophyListSub[TrophyListLength];
    private GameObject[] ButtonList = new GameObject[ButtonListLength];
    private UI_Quest_Update_ButtonListSub[] ButtonListSub = new UI_Quest_Update_ButtonListSub[ButtonListLength];
    private static int TrophyListLength = 8;
    private static int ButtonListLength = 40;

    void Awake()
    {
        TrophyList.Initialize();
        TrophyListSub.Initialize();
        ButtonList.Initialize();
        ButtonListSub.Initialize();

        GameObject temp_object = null;
        UI_Quest_Update_TrophyListSub temp_Component;

        for (int i = 0; i < TrophyListLength; i++)
        {
            // The name gets the two low decimal digits of i, e.g. i = 7 gives Item_07 and i = 23
            // gives Botton_23 in the loop below.
            temp_object = UI_Manager.CreateObject(TrophyList_Item, "Item_" + (((int)(i / 10)) % 10).ToString() + (i % 10).ToString(), TrophyList_Table.transform);
            temp_Component = temp_object.GetComponent<UI_Quest_Update_TrophyListSub>();

            TrophyList[i] = temp_object;
            TrophyListSub[i] = temp_Component;

            // Slots start hidden; Set_Reward_List activates them one at a time.
            temp_object.SetActive(false);
            TrophyList_Table.repositionNow = true;
        }

        UI_Quest_Update_ButtonListSub temp_Component_B;

        for (int i = 0; i < ButtonListLength; i++)
        {
            temp_object = UI_Manager.CreateObject(Button_Quest, "Botton_" + (((int)(i / 10)) % 10).ToString() + (i % 10).ToString(), Button_Grid.transform);
            temp_Component_B = temp_object.GetComponent<UI_Quest_Update_ButtonListSub>();

            ButtonList[i] = temp_object;
            ButtonListSub[i] = temp_Component_B;

            temp_object.SetActive(false);
        }

        // The help button reaches ShowHelp_List by its name as a string, so that method must keep
        // this exact name.
        UI_Manager.SetButtonFunction(Button_Help, gameObject, "ShowHelp_List", 0);
        // Places the help button half the title's width to the right and a quarter of its height
        // up. For example, a title at (0, 300) that is 200 wide and 40 high puts the button at
        // (100, 310).
        Button_Help.transform.localPosition = new Vector3(Title.transform.localPosition.x + Title.width / 2, Title.transform.localPosition.y + (Title.height /4), Title.transform.localPosition.z);
    }

    void ShowHelp_List()
    {
        GameObject Help = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(Help);
        UI_Help_Manager.LoadHelp(Help, UI_Type_Help.Quest);
        UI_Help_Manager.SetCam(Help, 0);
    }

	public void SetButton_Close(GameObject fun_target , string fun_name , int fun_par )
	{
		UI_Manager.SetButtonFunction(Button_Close , fun_target , fun_name , fun_par );
	}

    public void SetButton_Battle_Visable(bool visable)
    {
        Button_Battle.gameObject.SetActive(visable);
    }

	public void SetButton_Battle(GameObject fun_target , string fun_name , int fun_par )
	{
		UI_Manager.SetButtonFunction(Button_Battle , fun_target , fun_name , fun_par );
	}

    public void SetButton_QuickQuest_Visable(bool visable)
    {
        Button_QuickQuest.gameObject.SetActive(visable);
    }

    public void SetButton_QuickQuest(System.Action <object> Act , object Act_par)
	{
		UI_Manager.SetButtonFunction(Button_QuickQuest , Act , Act_par);
	}

	public void SetButton_mQuest1(GameObject fun_target , string fun_name , int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_mQuest1 , fun_target , fun_name , fun_par);
	}

    public void SetButton_mQuest1_NewQuest(bool Show , int number)
    {
    }

	public void SetButton_mQuest2(GameObject fun_target , string fun_name , int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_mQuest2 , fun_target , fun_name , fun_par);
	}

    public void SetButton_mQuest2_NewQuest(bool Show , int number)
    {
    }

	public void SetButton_mQuest3(GameObject fun_target , string fun_name , int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_mQuest3 , fun_target , fun_name , fun_par);
	}

    /// <summary>
    /// Button_mQuest3 is the daily tab in Change_Page, so this shows or hides that tab's marker.
    /// </summary>
    public void SetButton_mQuest3_Tip(bool Show)
    {
        Button_mQuest3_NewM.SetActive(Show);
    }

    public void SetButton_mQuest4(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_mQuest4, fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// Button_mQuest4 is the achievement tab in Change_Page.
    /// </summary>
    public void SetButton_mQuest4_Tip(bool Show)
    {
        Button_mQuest4_NewM.SetActive(Show);
    }

    public void SetButton_Quest_List(int index, int NameId, bool isclear, GameObject fun_target, string fun_name, object fun_par)
    {
        // Indices of 40 or more are dropped silently. The check has no lower bound, so the index
        // must be non-negative.
        if (index < ButtonListLength)
        {
            ButtonList[index].SetActive(true);
            // Filling an entry always clears its new marker, so SetButtonList_NewQuest has to come
            // after this to show it.
            ButtonListSub[index].NewMark.SetActive(false);

            UI_Manager.SetButtonFunction(ButtonListSub[index].Button, fun_target, fun_name, fun_par);

            // The label text is looked up by NameId in the Quest_Text string table.
            ButtonListSub[index].Label_Name.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Quest_Text, NameId);
            // Asks the grid to lay out again so the newly shown entry takes its place.
            Button_Grid.repositionNow = true;
        }
    }

    public void SetButtonList_NewQuest(int index, bool isNew)
    {
        if (index < ButtonListLength)
        {
            if (isNew)
            {
                ButtonListSub[index].NewMark.SetActive(true);
            }else{
                ButtonListSub[index].NewMark.SetActive(false);
            }
        }
    }

    public void SetButtonList_AddClear(int index, bool isclear)
    {
        if (index < ButtonListLength)
        {
            if (isclear)
            {
                ButtonListSub[index].Sprite_CL.gameObject.SetActive(true);
            }
            else
            {
                ButtonListSub[index].Sprite_CL.gameObject.SetActive(false);
            }
        }
    }

	public void Change_Page(UI_Type_Quest type)
	{
        // Hides all 40 list entries; the new page's entries are filled afterwards through
        // SetButton_Quest_List.
        for (int i = 0; i < ButtonListLength; i++)
        {
            ButtonList[i].SetActive(false);
        }

		Button_Battle.gameObject.SetActive(false);
        Button_QuickQuest.gameObject.SetActive(false);
		
		Quset_Info.gameObject.SetActive(false);
		Quset_State.gameObject.SetActive(false);

        // Resets the list camera. Press(true) is sent first, then y is set to (screen height −
        // 768) × −0.45, e.g. 868 gives −45 and 768 gives 0.
        List_Cam.Press(true);
        List_Cam.transform.localPosition = new Vector3(0, (UI_Manager.getInstance().GetScreenHeight(M_camera) - 768f) * -0.45f, 0);

        // The first list entry's checkbox is selected whether or not the new page has any entries.
        ButtonListSub[0].check.isChecked = true;

        // All four tab labels go back to the unselected tint (0.788, 0.67, 0.529) before the
        // matching case turns the chosen one white.
        Button_mQuest1_L.color = new Color(0.788f, 0.67f, 0.529f);
        Button_mQuest2_L.color = new Color(0.788f, 0.67f, 0.529f);
        Button_mQuest3_L.color = new Color(0.788f, 0.67f, 0.529f);
        Button_mQuest4_L.color = new Color(0.788f, 0.67f, 0.529f);

		// QT_MAIN and QT_EXTEND share the same table and list objects and differ only in which tab
		// is highlighted. A value not listed here leaves all three tables as they were.
		switch(type)
		{
        case UI_Type_Quest.QT_MAIN:
            Button_mQuest1_L.color = Color.white;
            Button_mQuest1_C.isChecked = true;
			Quset_Tabel.SetActive(true);
			Quset_List.SetActive(true);
                
			Daliy_Tabel.SetActive(false);
			Daliy_List.SetActive(false);

            Ach_Tabel.SetActive(false);
            Ach_List.SetActive(false);
			break;
		case UI_Type_Quest.QT_EXTEND:
            Button_mQuest2_L.color = Color.white;
            Button_mQuest2_C.isChecked = true;
			Quset_Tabel.SetActive(true);
			Quset_List.SetActive(true);
                
			Daliy_Tabel.SetActive(false);
			Daliy_List.SetActive(false);

            Ach_Tabel.SetActive(false);
            Ach_List.SetActive(false);
            break;
		case UI_Type_Quest.QT_DAILY:
            Button_mQuest3_L.color = Color.white;
            Button_mQuest3_C.isChecked = true;
			Quset_Tabel.SetActive(false);
			Quset_List.SetActive(false);

			Daliy_Tabel.SetActive(true);
			Daliy_List.SetActive(true);

            Ach_Tabel.SetActive(false);
            Ach_List.SetActive(false);
			break;
        case UI_Type_Quest.QT_ACH:
            Button_mQuest4_L.color = Color.white;
            Button_mQuest4_C.isChecked = true;
            Quset_Tabel.SetActive(false);
            Quset_List.SetActive(false);

            Daliy_Tabel.SetActive(false);
            Daliy_List.SetActive(false);

            Ach_Tabel.SetActive(true);
            Ach_List.SetActive(true);
            break;
		}

        // Rewards are cleared last, so Set_Reward_List calls must come after a page change.
        ClearReward_List();
	}

	public void Page_List_HaveQuest(QuestType type , bool have_Quest )
	{
		// have_Quest picks either the info panel or the empty panel; both are never shown at once.
		if(have_Quest)
		{
			Quset_Info_Tabel.SetActive(true);
			No_Quset_Tabel.SetActive(false);
		}else{
			Quset_Info_Tabel.SetActive(false);
			No_Quset_Tabel.SetActive(true);
			// Only main and extend quests set empty-page text, from UserInterface strings 4058 and
			// 4059. Other types keep whatever the label showed before.
			switch(type)
			{
			case QuestType.QT_MAIN:
				No_Quset_Label.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 4058);
				break;
			case QuestType.QT_EXTEND:
				No_Quset_Label.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 4059);
				break;
			}
		}
	}

	public void Set_Info_List(string Quest_name , bool is_claer)
	{
		// The state label is shown too, but its text is left as it was; only the info text
		// changes.
		Quset_Info.gameObject.SetActive(true);
		Quset_State.gameObject.SetActive(true);


		Quset_Info.text = Quest_name;
	}

	public void Set_QuestInfo(int Quest_InfoID , int Quest_TargetID )
	{
		Quset_Info.gameObject.SetActive(true);
		Quset_State.gameObject.SetActive(true);

        // Both texts come from the Quest_Text table. Assigning the state text here discards
        // anything Set_QuestProgress appended earlier.
        Quset_Info.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Quest_Text, Quest_InfoID);
		Quset_State.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Quest_Text, Quest_TargetID);
	}

	public void Set_QuestProgress(string progressText)
	{
		// Appends to the current state text instead of replacing it, e.g. "Win 3 battles" with
		// "1/3" gives "Win 3 battles  (1/3)", with two spaces. An empty string leaves the text
		// unchanged. Each call appends again, so call Set_QuestInfo first.
		Quset_State.text = Quset_State.text + (progressText.Equals(string.Empty) ? string.Empty : "  (" + progressText + ")");
	}

    public void ClearReward_List()
    {
        for (int i = 0; i < TrophyListLength; i++)
        {
            TrophyList[i].SetActive(false);
        }
    }

    public void Set_Reward_List(int index , UI_Struct_ComplexItem ItemStruct )
    {
        // Indices of 8 or more are ignored, as in SetButton_Quest_List.
        if (index < TrophyListLength)
        {
            TrophyList[index].SetActive(true);
            TrophyListSub[index].SetInfo(ItemStruct);

            TrophyList_Table.repositionNow = true;
        }
    }

    public void Set_Reward_List_Button(int index, GameObject fun_target, string fun_name, UnityEngine.Object fun_par)
    {
        // Unlike Set_Reward_List there is no range check, so index must be 0 to 7.
        UI_Manager.SetButtonFunction(TrophyListSub[index].Button, fun_target, fun_name, (object)fun_par);
    }
}
