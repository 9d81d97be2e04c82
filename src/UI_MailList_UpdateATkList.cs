/*
 * Shows a scrollable list of attack replay entries using a pool of six row objects that are
 * recycled as the list camera scrolls. Callers first size the data with Set_Attack_Replay_number,
 * fill each entry through the Set_Attack_Replay_List setters, then call Show_AttackList, which
 * binds the first rows and enables recycling when there are more than six entries. While recycling
 * is on, Update sends rows that leave the view six cell heights away and rebinds them to the entry
 * for their new slot. Removing an entry shifts the bound rows up and pauses recycling for 0.8
 * seconds through UIList, and a shared pop-up menu is placed beside a chosen row.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class UI_MailList_UpdateATkList : MonoBehaviour
{
    /// <summary>
    /// Only passed to UI_Manager to read the screen height, which sets the starting scroll offset
    /// and the vertical limits of the menu.
    /// </summary>
    public Camera M_camera;
    public UIDraggableCamera List_c_D;
    /// <summary>
    /// The local y of this camera is the scroll offset; it is zero or negative while scrolled, and
    /// Update compares each row's y against it.
    /// </summary>
    public UICamera List_c;
    public TweenPosition TL_M;
    public GameObject Menu_List_Attack;
    public GameObject Menu_List_Attack_Arrow;
    public UILabel Menu_List_Attack_N;
    public UIButtonMessage_Plus List_Attack_Button_Check;
    public UIButtonMessage_Plus List_Attack_Button_Msg;
    public UIButtonMessage_Plus List_Attack_Button_Delete;

    /// <summary>
    /// Entry count given to Set_Attack_Replay_number; removals leave it unchanged, so it is the
    /// upper bound every setter checks.
    /// </summary>
    public int Replay_A_MaxListLength;
    /// <summary>
    /// Entries currently in Attack_date_List; lowered by one on each removal and used to decide
    /// which slots have data.
    /// </summary>
    public int Replay_A_nowListLength;
    //编配列表
    public GameObject Replay_A_List_Replay;
    public UIGrid Replay_A_List_Table;
    public List<UI_ReplayList_Update_Attack_List_Data> Attack_date_List = new List<UI_ReplayList_Update_Attack_List_Data>();
    /// <summary>
    /// The static length is initialised before any instance field, so these arrays already have six
    /// slots; Awake reallocates them before filling.
    /// </summary>
    private GameObject[] Replay_A_List = new GameObject[Replay_A_ListLength];
    private UI_ReplayList_Update_Sub_A[] Replay_A_ListSub = new UI_ReplayList_Update_Sub_A[Replay_A_ListLength];

    //历史讯息
    static int Replay_A_ListLength = 6;
    /// <summary>
    /// Scroll-recycling state: 1 lets Update recycle rows, -1 pauses it while a removal shifts
    /// rows, and any other value, including the initial 0, keeps rows fixed.
    /// </summary>
    private int UIList = 0;
    void Update()
    {
        //list的移動偵測
        if (List_c.transform.localPosition.y < 0 && UIList == 1)
        {
            // Recycling runs only while the offset lies above minus the height of the entries
            // beyond the first six; with cell height 100 and 10 entries it runs between -400 and
            // 0.
            if (List_c.transform.localPosition.y > -Replay_A_List_Table.cellHeight * (Replay_A_nowListLength - 6))
            {
                for (int i = 0; i < Replay_A_ListLength; i++)
                {
                    // A row more than two cells above the offset has scrolled out of the top, so
                    // it is sent six cells down, below the rest of the pool.
                    if (Replay_A_List[i].transform.localPosition.y > List_c.transform.localPosition.y + Replay_A_List_Table.cellHeight * 2)
                    {
                        Replay_A_ListSub[i].move(-Replay_A_List_Table.cellHeight * Replay_A_ListLength);
                        // The slot is the row's y truncated to int, negated and divided by the
                        // truncated cell height: a row at -700 with cells of 100 maps to entry 7.
                        int t = -(int)Replay_A_ListSub[i].transform.localPosition.y / (int)Replay_A_List_Table.cellHeight;
                        // Slots past the last entry get a hidden row with index -1, so menu and
                        // removal lookups skip it.
                        if (t < Replay_A_nowListLength)
                        {
                            Replay_A_List[i].gameObject.SetActive(true);
                            Replay_A_ListSub[i].Set_Button(Attack_date_List[t]);
                        }
                        else
                        {
                            Replay_A_List[i].gameObject.SetActive(false);
                            Replay_A_ListSub[i].index = -1;
                        }
                    }
                    // A row more than four cells below the offset is sent six cells up; a negative
                    // resulting slot means it passed above the first entry and is hidden.
                    if (Replay_A_List[i].transform.localPosition.y < List_c.transform.localPosition.y - Replay_A_List_Table.cellHeight * 4)
                    {
                        Replay_A_ListSub[i].move(Replay_A_List_Table.cellHeight * Replay_A_ListLength);
                        int t = -(int)Replay_A_ListSub[i].transform.localPosition.y / (int)Replay_A_List_Table.cellHeight;
                        if (t < 0)
                        {
                            Replay_A_List[i].gameObject.SetActive(false);
                            Replay_A_ListSub[i].index = -1;
                        }
                        else
                        {
                            Replay_A_List[i].gameObject.SetActive(true);
                            Replay_A_ListSub[i].Set_Button(Attack_date_List[t]);
                        }
                    }
                }
            }
        }
    }
    void Awake()
    {
        //初始紀錄
        Replay_A_List = new GameObject[Replay_A_ListLength];
        Replay_A_ListSub = new UI_ReplayList_Update_Sub_A[Replay_A_ListLength];
        GameObject obj = null;
        UI_ReplayList_Update_Sub_A subobj = null;
        for (int a = 0; a < Replay_A_ListLength; a++)
        {
            // Each row is created from the template under the grid and named with two digits of
            // its position, so row 3 becomes Replay_03.
            obj = UI_Manager.CreateObject(Replay_A_List_Replay, "Replay_" + ((a / 10) % 10).ToString() + (a % 10).ToString(), Replay_A_List_Table.transform);
            subobj = obj.GetComponent<UI_ReplayList_Update_Sub_A>();
            if (subobj != null)
            {
            }
            Replay_A_List[a] = obj;
            Replay_A_ListSub[a] = subobj;
            obj.SetActive(false);
            Replay_A_List_Table.repositionNow = true;
            Replay_A_ListSub[a].Button.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Replaces the data with number blank entries and sets both counts to it; this must come
    /// before the setters and Show_AttackList, which index the list directly. Zero or a negative
    /// number leaves the list empty.
    /// </summary>
    public void Set_Attack_Replay_number(int number)
    {
        Attack_date_List.Clear();
        Replay_A_MaxListLength = number;
        Replay_A_nowListLength = number;
        for (int m = 0; m < number; m++)
        {
            UI_ReplayList_Update_Attack_List_Data times = new UI_ReplayList_Update_Attack_List_Data();
            Attack_date_List.Add(times);
        }


    }
    //顯示訊息 

    public void Show_AttackList()
    {
        // Recycling is enabled only when entries outnumber the six pooled rows.
        if (Replay_A_nowListLength > 6)
        {
            UIList = 1;
        }
        Replay_A_List_Table.gameObject.SetActive(true);
        for (int i = 0; i < Replay_A_ListLength; i++)
        {

            // Each button is put back at its own slot, row i at -cellHeight*i, hidden and unbound,
            // undoing recycling from an earlier showing.
            Replay_A_ListSub[i].Button.transform.localPosition = new Vector3(Replay_A_ListSub[i].Button.transform.localPosition.x,
                -Replay_A_List_Table.cellHeight * i,
                Replay_A_ListSub[i].Button.transform.localPosition.z);
            Replay_A_ListSub[i].Button.gameObject.SetActive(false);
            Replay_A_ListSub[i].index = -1;

        }
        Replay_A_List_Table.repositionNow = true;
        // The starting offset grows with screen height above 768: an 868-high screen gives
        // (868-768)*-0.6 = -60.
        List_c.transform.localPosition = new Vector3(0, (UI_Manager.getInstance().GetScreenHeight(M_camera) - 768f) * -0.6f, 0);

        List_c_D.Press(true);
        for (int i = 0; i < Replay_A_nowListLength; i++)
        {
            if (i >= Replay_A_ListLength) break;
            Replay_A_ListSub[i].Button.gameObject.SetActive(true);
            Replay_A_ListSub[i].Set_Button(Attack_date_List[i]);
        }
        UI_Manager.PlayTween(TL_M, true, true);

    }
    //設定資訊
    public void Set_Attack_Replay_List(int index, string player_name, int playerIconID, int player_star, string time, UI_Type_BattleEvaluate type, int star_change, int get_res1, int get_res2)
    {
        // Only the upper bound is checked; a negative index reaches the list indexer, which throws
        // ArgumentOutOfRangeException. Entries are addressed by position, which matches the stored
        // index only until the first removal; the stored index is what removal searches for.
        if (index < Replay_A_MaxListLength)
        {
            Attack_date_List[index].index = index;
            Attack_date_List[index].Player_name = player_name;
            Attack_date_List[index].Player_Star = player_star;
            Attack_date_List[index].Player_IconID = playerIconID;
            Attack_date_List[index].Time_L = time;
            Attack_date_List[index].win = type;
            Attack_date_List[index].Star_Change = star_change;
            Attack_date_List[index].Res1_Change = get_res1;
            Attack_date_List[index].Res2_Change = get_res2;

        }
    }

    /// <summary>
    /// Sets the flag by list position, unlike the defence list, which searches by stored index; no
    /// row is rebound here.
    /// </summary>
    public void Set_Attack_Replay_List_Taget(int index, bool is_tager)
    {
        if (index < Replay_A_MaxListLength)
        {
            Attack_date_List[index].taget = is_tager;
        }
    }

    /// <summary>
    /// The button setters only store the target object, method name and parameter on the entry; no
    /// pooled row is rebound.
    /// </summary>
    public void Set_Attack_Replay_List_MainBotton(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        if (index < Replay_A_MaxListLength)
        {
            Attack_date_List[index].Button_Main_Obj = fun_target;
            Attack_date_List[index].Button_Main_fun = fun_name;
            Attack_date_List[index].Button_Main_par = fun_par;

        }
    }
    public void Set_Attack_Replay_List_ShareBotton(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        if (index < Replay_A_MaxListLength)
        {
            Attack_date_List[index].Button_Share_Obj = fun_target;
            Attack_date_List[index].Button_Share_fun = fun_name;
            Attack_date_List[index].Button_Share_par = fun_par;
        }
    }
    public void Set_Attack_Replay_List_ReplayBotton(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        if (index < Replay_A_MaxListLength)
        {
            Attack_date_List[index].Button_Replay_Obj = fun_target;
            Attack_date_List[index].Button_Replay_fun = fun_name;
            Attack_date_List[index].Button_Replay_par = fun_par;
        }
    }

    //刪除訊息
    public void Remove_Attack_Replay_List(int index)
    {
        if (index < Replay_A_MaxListLength)
        {
            // Finds the entry by its stored index rather than position, since earlier removals
            // shift positions; only the first match is removed.
            for (int m = 0; m < Replay_A_nowListLength; m++)
            {
                if (Attack_date_List[m].index == index)
                {
                    Attack_date_List.RemoveAt(m);
                    Replay_A_nowListLength--;
                    break;
                }
            }
            // Then looks for the pooled row bound to that index; if no row shows it, rows are left
            // alone.
            for (int a = 0; a < Replay_A_ListLength; a++)
            {

                if (Replay_A_ListSub[a].index == index)
                {
                    // t is the row's slot; after the removal, the entry that followed now sits at
                    // position t, if there is one.
                    int t = -(int)Replay_A_ListSub[a].Button.transform.localPosition.y / (int)Replay_A_List_Table.cellHeight;
                    if (t < Replay_A_nowListLength)
                    {
                        // Pausing recycling keeps Update from moving rows during the shift;
                        // UIListchange_A sets it back to 1 after 0.8 seconds.
                        UIList = -1;
                        StartCoroutine(UIListchange_A());
                        Replay_A_ListSub[a].move(-Replay_A_List_Table.cellHeight);
                        Replay_A_ListSub[a].Set_Button(Attack_date_List[t]);
                        Replay_A_ListSub[a].moveup(Replay_A_List_Table.cellHeight);
                        // Each row lower on screen steps up one entry: with 8 entries and slot 2
                        // removed, rows at slots 3, 4 and 5 show positions 3, 4 and 5 of the 7
                        // left, formerly 4, 5 and 6.
                        for (int i = 0; i < Replay_A_ListLength; i++)
                        {
                            if (Replay_A_ListSub[i].Button.transform.localPosition.y < Replay_A_ListSub[a].Button.transform.localPosition.y)
                            {
                                int ty = -(int)Replay_A_ListSub[i].Button.transform.localPosition.y / (int)Replay_A_List_Table.cellHeight;
                                if (ty < Replay_A_nowListLength)
                                {
                                    Replay_A_ListSub[i].move(-Replay_A_List_Table.cellHeight);
                                    Replay_A_ListSub[i].Set_Button(Attack_date_List[ty]);
                                    Replay_A_ListSub[i].moveup(Replay_A_List_Table.cellHeight);
                                }
                                else
                                {
                                    // A lower row with no entry left for its slot moves six cells
                                    // up for reuse, or is hidden if that lands above slot 0.
                                    Replay_A_ListSub[i].move(Replay_A_List_Table.cellHeight * Replay_A_ListLength);
                                    int u = -(int)Replay_A_ListSub[i].Button.transform.localPosition.y / (int)Replay_A_List_Table.cellHeight;
                                    if (u < 0)
                                    {
                                        Replay_A_List[i].gameObject.SetActive(false);
                                        Replay_A_ListSub[i].index = -1;
                                    }
                                    else
                                    {
                                        Replay_A_List[i].gameObject.SetActive(true);
                                        Replay_A_ListSub[i].Set_Button(Attack_date_List[u]);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The removed entry was the last one, so its row is moved six cells up and
                        // shows that slot's entry, or hides when the slot is negative.
                        Replay_A_ListSub[a].move(Replay_A_List_Table.cellHeight * Replay_A_ListLength);
                        int ti = -(int)Replay_A_ListSub[a].Button.transform.localPosition.y / (int)Replay_A_List_Table.cellHeight;
                        if (ti < 0)
                        {
                            Replay_A_List[a].gameObject.SetActive(false);
                            Replay_A_ListSub[a].index = -1;
                        }
                        else
                        {
                            Replay_A_List[a].gameObject.SetActive(true);
                            Replay_A_ListSub[a].Set_Button(Attack_date_List[ti]);
                        }
                    }
                    break;
                }
            }
        }
    }
    // 顯示列表選項
    public void Show_Attack_List_Menu(int index)
    {
        for (int a = 0; a < Replay_A_ListLength; a++)
        {
            if (Replay_A_ListSub[a].index == index)
            {
                List_c_D.Press(true);
                Menu_List_Attack.SetActive(true);
                Menu_List_Attack_N.text = Replay_A_ListSub[a].Player_name.text;
                // y is the row's top relative to the scroll offset plus 15: a row at -200 with
                // cell height 100 and offset -50 gives -200+100+50+15 = -35.
                float y = Replay_A_ListSub[a].transform.localPosition.y + Replay_A_List_Table.cellHeight - List_c.transform.localPosition.y + 15;

                Menu_List_Attack_Arrow.transform.localPosition = new Vector3(Menu_List_Attack_Arrow.transform.localPosition.x, 0, Menu_List_Attack_Arrow.transform.localPosition.z);

                // The menu stays within screen height / 3.5 of centre and the arrow takes the
                // overflow so it still points at the row. With height 700 the band is 200: y =
                // -260 puts the menu at -200 and the arrow at -60, while y = -400 would need -200
                // and is held at -105.
                if (y < -(float)(UI_Manager.getInstance().GetScreenHeight(M_camera) / 3.5))
                {
                    if ((float)(y + UI_Manager.getInstance().GetScreenHeight(M_camera) / 3.5) < -105)
                    {
                        Menu_List_Attack_Arrow.transform.localPosition = new Vector3(Menu_List_Attack_Arrow.transform.localPosition.x, -105, Menu_List_Attack_Arrow.transform.localPosition.z);
                    }
                    else
                    {
                        Menu_List_Attack_Arrow.transform.localPosition = new Vector3(Menu_List_Attack_Arrow.transform.localPosition.x, (float)(y + UI_Manager.getInstance().GetScreenHeight(M_camera) / 3.5), Menu_List_Attack_Arrow.transform.localPosition.z);
                    }
                    y = -(float)(UI_Manager.getInstance().GetScreenHeight(M_camera) / 3.5);

                }

                // The same limit on the upper side, with the arrow held at no more than 105.
                if (y > (float)(UI_Manager.getInstance().GetScreenHeight(M_camera) / 3.5))
                {
                    if ((float)(y - UI_Manager.getInstance().GetScreenHeight(M_camera) / 3.5) > 105)
                    {
                        Menu_List_Attack_Arrow.transform.localPosition = new Vector3(Menu_List_Attack_Arrow.transform.localPosition.x, 105, Menu_List_Attack_Arrow.transform.localPosition.z);
                    }
                    else
                    {
                        Menu_List_Attack_Arrow.transform.localPosition = new Vector3(Menu_List_Attack_Arrow.transform.localPosition.x, (float)(y - UI_Manager.getInstance().GetScreenHeight(M_camera) / 3.5), Menu_List_Attack_Arrow.transform.localPosition.z);
                    }
                    y = (float)(UI_Manager.getInstance().GetScreenHeight(M_camera) / 3.5);

                }


                Menu_List_Attack.transform.localPosition = new Vector3(50, y, 0);
                break;
            }
        }
    }
    /// <summary>
    /// These three bind the shared menu's buttons, one binding each at a time, so callers set them
    /// for the row whose menu is open.
    /// </summary>
    public void Set_List_Attack_Button_Check(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(List_Attack_Button_Check, fun_target, fun_name, fun_par);
    }
    public void Set_List_Attack_Button_Msg(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(List_Attack_Button_Msg, fun_target, fun_name, fun_par);
    }
    public void Set_List_Attack_Button_Delete(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(List_Attack_Button_Delete, fun_target, fun_name, fun_par);
    }
    public void Hide_Attack_List_Menu()
    {
        Menu_List_Attack.SetActive(false);
    }

    /// <summary>
    /// Sets UIList to 1 only if it is still -1; each removal starts its own wait, so the first to
    /// finish resumes recycling, even when six or fewer entries remain.
    /// </summary>
    public IEnumerator UIListchange_A()
    {
        yield return new WaitForSeconds(.8f);

        if (UIList == -1)
        {
            UIList = 1;
        }

    }

}
