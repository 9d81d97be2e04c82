/*
 * Shows a scrolling list of donation entries using four pooled rows. The data sit in
 * Donate_date_List, one entry per player, while only four row objects exist, and these are
 * recycled as the drag camera moves. Callers size the data with Set_DonateListLength, fill entries
 * with Set_Donate_PalyerListItemData, then call ShowDonateList, which lays out the rows and sets
 * active so that Update starts recycling. Each row's DonateListSub index records which entry it
 * shows, with -1 for an unused row; Change_Donate_PalyerListItemData uses it to redraw a changed
 * entry that is on screen.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Alliance_Donate_UpdateList : MonoBehaviour
{
    /// <summary>
    /// Number of pooled row objects; no more than this many rows show, however many entries exist.
    /// </summary>
    private const int DonateListLength = 4;

    public UIDraggableCamera_plus List_c;

    public List<UI_Alliance_DonateList_Date> Donate_date_List = new List<UI_Alliance_DonateList_Date>();

    /// <summary>
    /// Entry count set by Set_DonateListLength; it bounds the item setters and the scroll range in
    /// Update.
    /// </summary>
    public int DonateMaxListLength;

    public GameObject Donate_List;
    public UIGrid DonateList_grid;

    GameObject[] DonateList = new GameObject[DonateListLength];
    UI_Alliance_DonateList_Sub[] DonateListSub = new UI_Alliance_DonateList_Sub[DonateListLength];

    /// <summary>
    /// Stays false until ShowDonateList runs, which keeps Update from recycling rows before they
    /// are laid out.
    /// </summary>
    bool active = false;

    void Awake()
    {
        DonateList.Initialize();
        DonateListSub.Initialize();
        GameObject UnitObj = null;
        UI_Alliance_DonateList_Sub USub = null;
        for (int i = 0; i < DonateListLength; i++)
        {
            // Rows are named Donate_PalyerList_00 to Donate_PalyerList_03 and start inactive.
            UnitObj = UI_Manager.CreateObject(Donate_List, "Donate_PalyerList_" + ((i / 10) % 10).ToString() + (i % 10).ToString(), DonateList_grid.transform);
            USub = UnitObj.GetComponent<UI_Alliance_DonateList_Sub>();

            DonateList[i] = UnitObj;
            DonateListSub[i] = USub;
            DonateList_grid.repositionNow = true;
            UnitObj.SetActive(false);
        }

    }

    public void Set_DonateListLength(int number)
    {
        // Replaces all entries with blank ones, so earlier data are dropped and every entry must
        // be set again before showing.
        Donate_date_List.Clear();
        DonateMaxListLength = number;
        UI_Alliance_DonateList_Date uadl;
        for (int x = 0; x < number; x++)
        {
            uadl = new UI_Alliance_DonateList_Date();
            Donate_date_List.Add(uadl);
        }
    }
    /// <summary>
    /// 設定可配置心願列表的心願者UI資訊
    /// </summary>
    /// <param name="index">Idx編號</param>
    /// <param name="PlayerName">配置心願者的名字</param>
    /// <param name="NowCount">心願配置數量</param>
    /// <param name="MaxCount">心願最大數量</param>
    /// <param name="greyState">配置鈕是否為灰色狀態</param>
    /// <param name="UnitList">心願清單</param>
    /// <param name="fun_target">功能當事者</param>
    /// <param name="fun_name">功能名稱</param>
    /// <param name="fun_par">功能內容</param>
    public void Set_Donate_PalyerListItemData(int index, string PlayerName, int NowCount, int MaxCount,
       bool greyState, UI_Donate_Unit[] UnitList,
       GameObject fun_target, string fun_name, object fun_par)
    {
        // An index at or above the current length is ignored without error.
        if (index < DonateMaxListLength)
        {
            UI_Alliance_DonateList_Date List_date = Donate_date_List[index];
            List_date.Index = index;
            List_date.Name = PlayerName;
            List_date.Count_Label = string.Format("{0} {1}/{2}",
                UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 635),
                NowCount.ToString(), MaxCount.ToString());
            List_date.SubList = UnitList;
            List_date.Button_Obj = fun_target;
            List_date.Button_fun = fun_name;
            List_date.Button_par = fun_par;
            List_date.Button_Grey_State = greyState;
        }
    }

    public void Change_Donate_PalyerListItemData(int index, string PlayerName, int NowCount, int MaxCount,
       bool greyState, UI_Donate_Unit[] UnitList,
       GameObject fun_target, string fun_name, object fun_par)
    {
        if (index < DonateMaxListLength)
        {
            UI_Alliance_DonateList_Date List_date = Donate_date_List[index];
            List_date.Index = index;
            // Name is not rewritten here; the count text starts with the PlayerName argument
            // instead of interface string 635.
            List_date.Count_Label = string.Format("{0} {1}/{2}",
               PlayerName,
                NowCount.ToString(), MaxCount.ToString());
            List_date.SubList = UnitList;
            List_date.Button_Obj = fun_target;
            List_date.Button_fun = fun_name;
            List_date.Button_par = fun_par;
            List_date.Button_Grey_State = greyState;

            // Searches the four rows for one showing this entry. If none is showing it, the new
            // data appear when ShowDonateList or Update next binds that entry.
            for (int i = 0; i < DonateListLength; i++)
            {
                if (index == DonateListSub[i].index)
                {
                    DonateListSub[i].SetData(List_date);
                    break;
                }
            }
        }

    }

    ///第一次讀資料，進來調整各項數值
    public void ShowDonateList()
    {

        // Resets the drag camera to the top before the rows are laid out.
        List_c.Press(true);
        List_c.transform.localPosition = new Vector3(0, 0, 0);
        for (int i = 0; i < DonateListLength; i++)
        {
            // Row i goes to y = -cellHeight * i; with a cellHeight of 100, the rows sit at 0,
            // -100, -200 and -300.
            DonateList[i].transform.localPosition = new Vector3(DonateList[i].transform.localPosition.x,
                -DonateList_grid.cellHeight * i, DonateList[i].transform.localPosition.z);
            DonateList[i].SetActive(false);
            DonateListSub[i].index = -1;
        }

        // Activates and binds at most four rows; with two entries, rows 2 and 3 stay hidden with
        // index -1.
        for (int i = 0; i < DonateMaxListLength; i++)
        {
            if (i >= DonateListLength)
            {
                break;
            }
            DonateList[i].SetActive(true);
            DonateListSub[i].SetData(Donate_date_List[i]);
        }

        active = true;
    }

    //資料往上(&往下)滑動的時後，因為滑到外面就看不到，所以動態調整資料及高度
    void Update()
    {
        if (List_c.transform.localPosition.y < 0)
        {
            // Recycling runs only while the camera is above -(DonateMaxListLength - 3) *
            // cellHeight. With 10 entries and a cellHeight of 100 that range is between 0 and
            // -700; with three or fewer entries it never runs.
            if (List_c.transform.localPosition.y > -(DonateMaxListLength - 3) * DonateList_grid.cellHeight && active)
            {
                for (int i = 0; i < DonateListLength; i++)
                {
                    // A row more than one cell above the camera is moved four cells down and bound
                    // again. Its new y gives the entry index, e.g. y = -400 with a cellHeight of
                    // 100 gives index 4. Indexes past the end hide the row.
                    if (DonateList[i].transform.localPosition.y > List_c.transform.localPosition.y + DonateList_grid.cellHeight)
                    {
                        DonateListSub[i].move(-DonateList_grid.cellHeight * DonateListLength);
                        int index = -(int)DonateListSub[i].transform.localPosition.y / (int)DonateList_grid.cellHeight;
                        if (index < DonateMaxListLength)
                        {
                            DonateList[i].gameObject.SetActive(true);
                            DonateListSub[i].SetData(Donate_date_List[index]);

                        }
                        else
                        {
                            DonateList[i].gameObject.SetActive(false);
                            DonateListSub[i].index = -1;
                        }
                    }
                    // A row more than three cells below the camera is moved four cells up. A
                    // negative index means it has gone above the first entry, so it is hidden.
                    if (DonateList[i].transform.localPosition.y < List_c.transform.localPosition.y - DonateList_grid.cellHeight * 3)
                    {
                        DonateListSub[i].move(DonateList_grid.cellHeight * DonateListLength);
                        int index = -(int)DonateListSub[i].transform.localPosition.y / (int)DonateList_grid.cellHeight;
                        if (index < 0)
                        {
                            DonateList[i].gameObject.SetActive(false);
                            DonateListSub[i].index = -1;
                        }
                        else
                        {
                            DonateList[i].gameObject.SetActive(true);
                            DonateListSub[i].SetData(Donate_date_List[index]);
                        }
                    }
                }
            }
        }
    }
}
