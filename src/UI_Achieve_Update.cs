/*
 * Shows an achievement list using a fixed pool of six row objects, and pops up short-lived reward
 * notices. A caller sizes the data with SetAchlist_maxlength, fills records with SetAchList and
 * SetAchListButton, then calls Show_Achieve_List. That call binds the first rows directly and,
 * past six records, hands the pool to UI_DynamicList_Controller, which calls UpdateItem to rebind
 * slots as the list scrolls and is refreshed each frame by Update. ChangeAchList and UpdatePrecent
 * edit a record and redraw only a slot currently showing it, while get_rewards stacks reward
 * popups that remove themselves after 2.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UI_Achieve_Update : MonoBehaviour
{
    public Camera M_camera;

    public UICamera List_c;
    public UIDraggableCamera List_CD;
    public UIButtonMessage_Plus Button_Close;
    public UIButtonMessage_Plus Button_Help;

    public TweenPosition TL_M;

    public UILabel Title;

    public GameObject AchList_List;
    public UIGrid AchList_grid;

    /// <summary>
    /// Size of the row pool: no more than this many row objects exist, whatever the number of
    /// achievements.
    /// </summary>
    static int AchListLength = 6;

    GameObject[] AchList = new GameObject[AchListLength];
    UI_Achieve_List_Sub[] AchListSub = new UI_Achieve_List_Sub[AchListLength];

    /// <summary>
    /// Total number of achievement records; above the pool size the list switches to recycled
    /// scrolling.
    /// </summary>
    public int AchieveMaxListLength;

    public GameObject InfoUI_main;
    public GameObject InfoUI_table;

    bool active = false;
    /// <summary>
    /// Created in Awake, so Update and Show_Achieve_List rely on Awake having run first.
    /// </summary>
    UI_DynamicList_Controller dynamicListCtrl;

    // Use this for initialization
    void Awake()
    {
        AchList.Initialize();
        AchListSub.Initialize();

        GameObject l_obj = null;
        UI_Achieve_List_Sub l_sub = null;
        for (int i = 0; i < AchListLength; ++i)
        {
            //初始化表格

            l_obj = UI_Manager.CreateObject(AchList_List, "Ach_" + (((i / 10) % 10)).ToString() + (i % 10).ToString(), AchList_grid.transform);
            l_sub = l_obj.GetComponent<UI_Achieve_List_Sub>();

            AchList[i] = l_obj;
            AchListSub[i] = l_sub;
            // Rows start hidden; Show_Achieve_List decides which ones to show.
            l_obj.SetActive(false);

            //关掉它使得表格正确。
            AchList_grid.repositionNow = true;
        }

        dynamicListCtrl = new UI_DynamicList_Controller();
        UI_Manager.SetButtonFunction(Button_Help, this.gameObject, "ShowHelp_List", 0);
    }

    void Update()
    {
        // Refreshes only while the scrolling controller is on, which Show_Achieve_List sets when
        // there are more than six records.
        if (dynamicListCtrl.activeSelf)
        {
            dynamicListCtrl.Refresh();
        }
    }

    /// <summary>
    /// Callback for the scrolling controller: puts record dataIndex into pool slot showIndex.
    /// </summary>
    void UpdateItem(int showIndex, int dataIndex)
    {
        AchListSub[showIndex].SetState(Achieve_date_List[dataIndex]);
    }


    /// <summary>
    /// Reward popups currently on screen, oldest first; entries can be destroyed objects, which
    /// get_rewards prunes.
    /// </summary>
    private List<UI_Achieve_TakeList_Sub> ItemGetList = new List<UI_Achieve_TakeList_Sub>();
    /// <summary>
    /// One record per achievement, indexed by achievement position and sized by
    /// SetAchlist_maxlength.
    /// </summary>
    public List<UI_Achieve_List_Sub_Data> Achieve_date_List = new List<UI_Achieve_List_Sub_Data>();
    private void ShowHelp_List()
    {
        GameObject help = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(help);
        UI_Help_Manager.LoadHelp(help, UI_Type_Help.Achievement);
        UI_Help_Manager.SetCam(help, 0);
    }
    public void Show_Achieve_List()
    {
        List_CD.Press(true);
        // Shifts the scrolled camera by 0.6 of how far the screen height exceeds 768; for a height
        // of 868 the y becomes -60.
        List_c.transform.localPosition = new Vector3(0, (UI_Manager.getInstance().GetScreenHeight(M_camera) - 768f) * -0.6f, 0f);

        if (AchieveMaxListLength > 6)
        {
            active = true;
            dynamicListCtrl.SetActive(true);
            // The controller receives all six pooled rows plus the full record count and recycles
            // rows as the view scrolls.
            dynamicListCtrl.ConfigAvaliableCount(this.List_c.transform, AchList, AchListLength, AchieveMaxListLength, 2, AchList_grid);
            dynamicListCtrl.HookUpdateItem(this.UpdateItem);
        }
        else
        {
            active = false;
            dynamicListCtrl.SetActive(false);
        }

        for (int i = 0; i < AchListLength; ++i)//排序
        {
            // Puts each slot back at its own grid row, one cell height apart: with a cell height
            // of 100, slot 3 sits at y -300.
            AchList[i].transform.localPosition = new Vector3(AchList[i].transform.localPosition.x, (-AchList_grid.cellHeight) * i, AchList[i].transform.localPosition.z);
            AchList[i].SetActive(false);
            // An index of -1 matches no record, so ChangeAchList and UpdatePrecent skip this slot
            // until it is filled.
            AchListSub[i].index = -1;
        }

        // Binds records to slots one to one for at most six records; with more, later records
        // reach the screen through UpdateItem.
        for (int i = 0; i < AchieveMaxListLength; ++i)
        {
            if (i >= AchListLength)
                break;
            AchList[i].SetActive(true);
            AchListSub[i].SetState(Achieve_date_List[i]);
        }

        UI_Manager.PlayTween(TL_M, true, true);
    }

    //===================================================================================外部調用
    public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
    }


    /// <summary>
    /// Builds the title as a UI string followed by the count, such as (3/10), then offsets the help
    /// button from the title by half its width and a quarter of its height.
    /// </summary>
    public void SetTitle(int achieved_number,int max_number)
    {
        Title.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 4054) +"("+ achieved_number + "/" + max_number+")";
        Button_Help.transform.localPosition = new Vector3(Title.transform.localPosition.x + Title.width /2, Title.transform.localPosition.y + Title.height /4, Title.transform.localPosition.z);
    }
    /// <summary>
    /// Must run before SetAchList, SetAchListButton and Show_Achieve_List, which all index into the
    /// records appended here; each call appends length new empty records.
    /// </summary>
    public void SetAchlist_maxlength(int length)
    {
        AchieveMaxListLength = length;
        for(int i = 0; i < length; i++)
        {
            UI_Achieve_List_Sub_Data Data = new UI_Achieve_List_Sub_Data();
            Achieve_date_List.Add(Data);
        }
    }
    public void SetAchList(int index, int Achieve_Name_ID, int Achieve_Info_ID, int present, int star_num, int Unlock_icon_Id, int jewel_num,bool isShowReward,bool is_max)
    {
        // Indexes at or past the record count are ignored; name and info are looked up as quest
        // text strings.
        if (index < AchieveMaxListLength)
        {
            Achieve_date_List[index].index = index;
            Achieve_date_List[index].Name = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Quest_Text, Achieve_Name_ID);
            Achieve_date_List[index].Info = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Quest_Text, Achieve_Info_ID);
            Achieve_date_List[index].Star_number = star_num;
            Achieve_date_List[index].present = present;
            Achieve_date_List[index].Icon_ID = Unlock_icon_Id;
            Achieve_date_List[index].jew_num = jewel_num;
            Achieve_date_List[index].is_showReward = isShowReward;
            Achieve_date_List[index].is_max = is_max;
        }
    }


    public void SetAchListButton(int index, GameObject fun_target, string fun_name, object fun_par)
    {
        if (index < AchieveMaxListLength)
        {
            Achieve_date_List[index].fun_target = fun_target;
            Achieve_date_List[index].fun_name = fun_name;
            Achieve_date_List[index].fun_par = fun_par;
        }
    }
    /// <summary>
    /// Same record update as SetAchList, then redraws the slot showing that record if one is
    /// visible; an off-screen record picks up the change when UpdateItem binds it.
    /// </summary>
    public void ChangeAchList(int index, int Achieve_Name_ID, int Achieve_Info_ID, int present, int star_num, int Unlock_icon_Id, int jewel_num,bool isShowReward,bool is_max)
    {
        if (index < AchieveMaxListLength)
        {
            Achieve_date_List[index].index = index;
            Achieve_date_List[index].Name = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Quest_Text, Achieve_Name_ID);
            Achieve_date_List[index].Info = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Quest_Text, Achieve_Info_ID);
            Achieve_date_List[index].Star_number = star_num;
            Achieve_date_List[index].present = present;
            Achieve_date_List[index].Icon_ID = Unlock_icon_Id;
            Achieve_date_List[index].jew_num = jewel_num;
            Achieve_date_List[index].is_showReward = isShowReward;
            Achieve_date_List[index].is_max = is_max;
        }

        for (int i = 0; i < AchListLength; ++i)
        {
            if (AchListSub[i].index == index)
            {
                AchListSub[i].SetState(Achieve_date_List[index]);
                break;
            }
        }
    }



    public void get_rewards(int number)
    {


        // Walks backwards so that removing a destroyed entry does not skip the next one; live
        // popups move up to make room for the new one.
        for (int i = ItemGetList.Count - 1; i >= 0; i--)
        {
            if (ItemGetList[i] != null)
            {
                ItemGetList[i].moveup();
            }
            else
            {
                ItemGetList.RemoveAt(i);
            }
        }


        GameObject nObject = (GameObject)Instantiate(InfoUI_table);

        // Assigning the parent keeps the clone's world position, so the template's local position
        // and scale are copied afterwards.
        nObject.transform.parent = InfoUI_main.transform;
        nObject.transform.localPosition = InfoUI_table.transform.localPosition;
        nObject.transform.localScale = InfoUI_table.transform.localScale;

        UI_Achieve_TakeList_Sub nSubObject = nObject.GetComponent<UI_Achieve_TakeList_Sub>();

        nSubObject.InfoUI_table.SetActive(true);
        nSubObject.ShowReceiveInfo(number);

        ItemGetList.Add(nSubObject);

        // Each popup gets its own removal timer.
        StartCoroutine(HideReceiveInfo(nObject));
    }
    /// <summary>
    /// Waits 2.5 seconds, then drops the popup from the list and destroys it.
    /// </summary>
    public IEnumerator HideReceiveInfo(GameObject InfoUI_G)
    {
        yield return new WaitForSeconds(2.5f);

        ItemGetList.Remove(InfoUI_G.GetComponent<UI_Achieve_TakeList_Sub>());

        Destroy(InfoUI_G);
    }
    /// <summary>
    /// Destroys every popup still alive, then empties the list.
    /// </summary>
    public void Hide_All_ReceiveInfo()
    {


        for (int i = ItemGetList.Count - 1; i >= 0; i--)
        {
            if (ItemGetList[i] != null)
            {
                Destroy(ItemGetList[i].gameObject);
            }
            else
            {
                ItemGetList.RemoveAt(i);
            }



        }
        ItemGetList.Clear();


    }
    public void HideUI()
    {
        Hide_All_ReceiveInfo();
        // Stops all coroutines on this component, including the pending HideReceiveInfo timers
        // whose popups were just destroyed.
        StopAllCoroutines();
    }

    /// <summary>
    /// Changes only the progress value, then redraws the slot bound to that record if one is
    /// showing it.
    /// </summary>
    public void UpdatePrecent(int index, int percent)
    {
        Achieve_date_List[index].present = percent;
        for (int i = 0; i < AchListLength; ++i)
        {
            if (AchListSub[i].index == index)
            {
                AchListSub[i].SetState(Achieve_date_List[index]);
                break;
            }
        }
    }
}
