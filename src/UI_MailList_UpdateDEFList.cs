/*
 * Runs the defence replay list like the attack list: Awake creates six pooled rows,
 * Set_Denfence_Replay_number sizes the data, the setters fill it, and Show_DenfenceList binds the
 * first rows. While UIList is 1, Update sends rows that scroll out of view six cell heights away
 * and rebinds them to the entry for their new slot. Unlike the attack list, the target and revenge
 * flags are looked up by each entry's stored index, marking a target shows the Taget object on its
 * row, and the menu's target button label follows the target state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class UI_MailList_UpdateDEFList : MonoBehaviour
{
    public Camera M_camera;
    public UIDraggableCamera List_c_D;
    /// <summary>
    /// Scroll camera: its local y, zero or below while scrolled, is what row positions are compared
    /// with.
    /// </summary>
    public UICamera List_c;
    public TweenPosition TL_M;
    public GameObject Menu_List_Denfence;
    public GameObject Menu_List_Denfence_Arrow;
    public UILabel Menu_List_Denfence_N;
    public UIButtonMessage_Plus List_Denfence_Button_Check;
    public UIButtonMessage_Plus List_Denfence_Button_Taget;
    /// <summary>
    /// Label of the menu's target button, switched between two interface strings by
    /// Set_List_Denfence_Button_Taget.
    /// </summary>
    public UILabel List_Denfence_Button_Taget_L;
    public UIButtonMessage_Plus List_Denfence_Button_Msg;
    public UIButtonMessage_Plus List_Denfence_Button_Delete;

    /// <summary>
    /// The count from Set_Denfence_Replay_number, which bounds every setter and is not lowered by
    /// removals.
    /// </summary>
    public int Replay_D_MaxListLength;
    /// <summary>
    /// Drops by one per removal and limits which slots show data.
    /// </summary>
    public int Replay_D_nowListLength;
    public GameObject ReplayList_Replay;
    public UIGrid ReplayList_Table;
    /// <summary>
    /// The detail and button setters address entries by position; the target, revenge and removal
    /// methods search for the stored index field.
    /// </summary>
    public List<UI_ReplayList_Update_Def_List_Data> Def_date_List = new List<UI_ReplayList_Update_Def_List_Data>();
    private GameObject[] ReplayList = new GameObject[ReplayListLength];
    private UI_ReplayList_Update_Sub[] ReplayListSub = new UI_ReplayList_Update_Sub[ReplayListLength];
    /// <summary>
    /// Size of the row pool; as a static field it is set before the instance array initialisers
    /// above run, so those arrays get six slots.
    /// </summary>
    static int ReplayListLength = 6;

    /// <summary>
    /// Public scroll state: 1 enables recycling in Update, -1 pauses it during a removal until
    /// UIListchange_D runs, and anything else leaves rows in place.
    /// </summary>
    public int UIList = 0;
    void Update()
    {
        //list的移動偵測
        if (List_c.transform.localPosition.y < 0 && UIList == 1)
        {
            // This bound subtracts four rows, not six as in the attack list, so recycling runs two
            // cells further: with cell height 100 and 10 entries it stays active from 0 down to
            // -600.
            if (List_c.transform.localPosition.y > -ReplayList_Table.cellHeight * (Replay_D_nowListLength - 4))
            {
                for (int i = 0; i < ReplayListLength; i++)
                {
                    // Rows scrolled over two cells above the offset jump six cells down; the
                    // truncated slot from -y / cellHeight then picks the entry, so y -650 with
                    // cells of 100 gives slot 6.
                    if (ReplayList[i].transform.localPosition.y > List_c.transform.localPosition.y + ReplayList_Table.cellHeight * 2)
                    {
                        ReplayListSub[i].move(-ReplayList_Table.cellHeight * ReplayListLength);
                        int t = -(int)ReplayListSub[i].transform.localPosition.y / (int)ReplayList_Table.cellHeight;
                        // Past the last entry the row is hidden and given index -1, which keeps it
                        // out of every index lookup.
                        if (t < Replay_D_nowListLength)
                        {
                            ReplayList[i].gameObject.SetActive(true);
                            ReplayListSub[i].Set_Button(Def_date_List[t]);
                        }
                        else
                        {
                            ReplayList[i].gameObject.SetActive(false);
                            ReplayListSub[i].index = -1;
                        }
                    }
                    // Rows more than four cells below the offset jump six cells up, and a slot
                    // under 0 hides the row.
                    if (ReplayList[i].transform.localPosition.y < List_c.transform.localPosition.y - ReplayList_Table.cellHeight * 4)
                    {
                        ReplayListSub[i].move(ReplayList_Table.cellHeight * ReplayListLength);
                        int t = -(int)ReplayListSub[i].transform.localPosition.y / (int)ReplayList_Table.cellHeight;
                        if (t < 0)
                        {
                            ReplayList[i].gameObject.SetActive(false);
                            ReplayListSub[i].index = -1;
                        }
                        else
                        {
                            ReplayList[i].gameObject.SetActive(true);
                            ReplayListSub[i].Set_Button(Def_date_List[t]);
                        }

                    }
                }
            }

        }
    }
    void Awake()
    {
        //初始訊息
        ReplayList = new GameObject[ReplayListLength];
        ReplayListSub = new UI_ReplayList_Update_Sub[ReplayListLength];
        GameObject obj = null;
        UI_ReplayList_Update_Sub subobj = null;
        for (int a = 0; a < ReplayListLength; a++)
        {
            // Creates each row from the template under the grid, named Replay_00 to Replay_05 by
            // its two-digit position.
            obj = UI_Manager.CreateObject(ReplayList_Replay, "Replay_" + ((a / 10) % 10).ToString() + (a % 10).ToString(), ReplayList_Table.transform);
            subobj = obj.GetComponent<UI_ReplayList_Update_Sub>();
            if (subobj != null)
            {
            }
            ReplayList[a] = obj;
            ReplayListSub[a] = subobj;
            // Rows and buttons start hidden until Show_DenfenceList binds them.
            obj.SetActive(false);
            ReplayList_Table.repositionNow = true;
            ReplayListSub[a].Button.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Drops all earlier entries and makes number blank ones; call this before the setters and
    /// Show_DenfenceList, which index Def_date_List directly.
    /// </summary>
    public void Set_Denfence_Replay_number(int number)
    {
        Def_date_List.Clear();
        Replay_D_MaxListLength = number;
        Replay_D_nowListLength = number;
        for (int m = 0; m < number; m++)
        {
            UI_ReplayList_Update_Def_List_Data times = new UI_ReplayList_Update_Def_List_Data();
            Def_date_List.Add(times);
        }


    }
    //顯示訊息 

    public void Show_DenfenceList()
    {
        // Scroll recycling turns on only when entries outnumber the six pooled rows.
        if (Replay_D_nowListLength > 6)
        {
            UIList = 1;
        }
        ReplayList_Table.gameObject.SetActive(true);
        for (int i = 0; i < ReplayListLength; i++)
        {
            // Puts every button back at slot i, y = -cellHeight*i, and unbinds it with index -1
            // before the rebinding below.
            ReplayListSub[i].Button.transform.localPosition = new Vector3(ReplayListSub[i].Button.transform.localPosition.x,
                -ReplayList_Table.cellHeight * i,
                ReplayListSub[i].Button.transform.localPosition.z);
            ReplayListSub[i].Button.gameObject.SetActive(false);
            ReplayListSub[i].index = -1;

        }
        ReplayList_Table.repositionNow = true;
        // The starting offset is (screen height - 768) * -0.6: 0 on a 768-high screen and -120 on
        // a 968-high one.
        List_c.transform.localPosition = new Vector3(0, (UI_Manager.getInstance().GetScreenHeight(M_camera) - 768f) * -0.6f, 0);

        List_c_D.Press(true);
        // Binds entries to rows in order, up to the six rows available.
        for (int i = 0; i < Replay_D_nowListLength; i++)
        {
            if (i >= ReplayListLength) break;
            ReplayListSub[i].Button.gameObject.SetActive(true);
            ReplayListSub[i].Set_Button(Def_date_List[i]);
        }
        UI_Manager.PlayTween(TL_M, true, true);

    }
    //設定資訊
    public void Set_Denfence_Replay_List(int index, string player_name, int playerIconID, int player_star, string time, bool is_win, int star_change, int lost_res1, int lost_res2)
    {
        // Only index < Replay_D_MaxListLength is checked; a negative index makes the list indexer
        // throw. The stored index is what later searches match on.
        if (index < Replay_D_MaxListLength)
        {
            Def_date_List[index].index = index;
            Def_date_List[index].Player_name = player_name;
            Def_date_List[index].Player_IconID = playerIconID;
            Def_date_List[index].Player_Star = player_star;
            Def_date_List[index].Time_L = time;
            Def_date_List[index].is_win = is_win;
            Def_date_List[index].Star_Change = star_change;
            Def_date_List[index].Res1_Change = lost_res1;
            Def_date_List[index].Res2_Change = lost_res2;

        }
    }

    public void Set_Denfence_Replay_List_Taget(int index, bool is_tager)
    {
        if (index < Replay_D_MaxListLength)
        {
            // Unlike the detail setters, this searches for the entry by stored index, so it still
            // finds it after earlier removals shift positions.
            for (int m = 0; m < Replay_D_nowListLength; m++)
            {
                if (Def_date_List[m].index == index)
                {
                    Def_date_List[m].is_tager = is_tager;
                    break;
                }
            }

            // Only true reaches the rows: each visible row bound to this index gets its Taget
            // object shown, while false changes the data alone.
            if (is_tager)
            {
                for (int a = 0; a < ReplayListLength; a++)
                {
                    if (ReplayListSub[a].index == index)
                    {
                        ReplayListSub[a].Taget.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Button setters store the target object, method name and parameter by list position and
    /// rebind no row.
    /// </summary>
    public void Set_Denfence_Replay_List_MainBotton(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        if (index < Replay_D_MaxListLength)
        {
            Def_date_List[index].Button_Main_Obj = fun_target;
            Def_date_List[index].Button_Main_fun = fun_name;
            Def_date_List[index].Button_Main_par = fun_par;

        }
    }
    public void Set_Denfence_Replay_List_ShareBotton(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        if (index < Replay_D_MaxListLength)
        {
            Def_date_List[index].Button_Share_Obj = fun_target;
            Def_date_List[index].Button_Share_fun = fun_name;
            Def_date_List[index].Button_Share_par = fun_par;
        }
    }
    public void Set_Denfence_Replay_List_ReplayBotton(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        if (index < Replay_D_MaxListLength)
        {
            Def_date_List[index].Button_Replay_Obj = fun_target;
            Def_date_List[index].Button_Replay_fun = fun_name;
            Def_date_List[index].Button_Replay_par = fun_par;
        }
    }
    public void Set_Denfence_Replay_List_RevengeBotton(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        if (index < Replay_D_MaxListLength)
        {
            Def_date_List[index].Button_Revenge_Obj = fun_target;
            Def_date_List[index].Button_Revenge_fun = fun_name;
            Def_date_List[index].Button_Revenge_par = fun_par;
        }
    }

    /// <summary>
    /// Finds the entry by stored index and sets its revenge flag; no pooled row is refreshed.
    /// </summary>
    public void Set_Denfence_Replay_List_CanRevenge(int index, bool CanRevenge)
    {
        if (index < Replay_D_MaxListLength)
        {
            for (int m = 0; m < Replay_D_nowListLength; m++)
            {
                if (Def_date_List[m].index == index)
                {
                    Def_date_List[m].Can_Revenge = CanRevenge;
                    break;
                }
            }
        }
    }
    //刪除訊息
    public void Remove_Denfence_Replay_List(int index)
    {
        if (index < Replay_D_MaxListLength)
        {
            // The first entry with this stored index is removed and the live count lowered;
            // entries after it shift down one position.
            for (int m = 0; m < Replay_D_nowListLength; m++)
            {
                if (Def_date_List[m].index == index)
                {
                    Def_date_List.RemoveAt(m);
                    Replay_D_nowListLength--;
                    break;
                }

            }
            // The pooled row showing the removed entry, if any, is then reused for what follows
            // it.
            for (int a = 0; a < ReplayListLength; a++)
            {

                if (ReplayListSub[a].index == index)
                {
                    // t is that row's slot; if it is still below the new count, the entry that
                    // came after the removed one now sits at t.
                    int t = -(int)ReplayListSub[a].Button.transform.localPosition.y / (int)ReplayList_Table.cellHeight;
                    if (t < Replay_D_nowListLength)
                    {
                        // Recycling pauses so Update does not move rows during the shift;
                        // UIListchange_D resumes it after 0.8 seconds.
                        UIList = -1;
                        StartCoroutine(UIListchange_D());
                        ReplayListSub[a].move(-ReplayList_Table.cellHeight);
                        ReplayListSub[a].Set_Button(Def_date_List[t]);
                        ReplayListSub[a].moveup(ReplayList_Table.cellHeight);
                        // Rows below the removed one each show the next entry up: with 9 entries
                        // and slot 4 removed, the row at slot 5 is rebound to position 5 of the 8
                        // left, formerly entry 6.
                        for (int i = 0; i < ReplayListLength; i++)
                        {
                            if (ReplayListSub[i].Button.transform.localPosition.y < ReplayListSub[a].Button.transform.localPosition.y)
                            {
                                int ty = -(int)ReplayListSub[i].Button.transform.localPosition.y / (int)ReplayList_Table.cellHeight;
                                if (ty < Replay_D_nowListLength)
                                {
                                    ReplayListSub[i].move(-ReplayList_Table.cellHeight);
                                    ReplayListSub[i].Set_Button(Def_date_List[ty]);
                                    ReplayListSub[i].moveup(ReplayList_Table.cellHeight);
                                }
                                else
                                {
                                    // A lower row with no entry for its slot moves six cells up
                                    // for reuse, and is hidden if that slot is negative.
                                    ReplayListSub[i].move(ReplayList_Table.cellHeight * ReplayListLength);
                                    int u = -(int)ReplayListSub[i].Button.transform.localPosition.y / (int)ReplayList_Table.cellHeight;
                                    if (u < 0)
                                    {
                                        ReplayList[i].gameObject.SetActive(false);
                                        ReplayListSub[i].index = -1;
                                    }
                                    else
                                    {
                                        ReplayList[i].gameObject.SetActive(true);
                                        ReplayListSub[i].Set_Button(Def_date_List[u]);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The removed entry was last, so its row jumps six cells up and either
                        // shows that slot's entry or hides.
                        ReplayListSub[a].move(ReplayList_Table.cellHeight * ReplayListLength);
                        int ti = -(int)ReplayListSub[a].Button.transform.localPosition.y / (int)ReplayList_Table.cellHeight;
                        if (ti < 0)
                        {
                            ReplayList[a].gameObject.SetActive(false);
                            ReplayListSub[a].index = -1;
                        }
                        else
                        {
                            ReplayList[a].gameObject.SetActive(true);
                            ReplayListSub[a].Set_Button(Def_date_List[ti]);
                        }
                    }
                    break;
                }
            }
        }
    }
    // 顯示列表選項
    public void Show_Denfence_List_Menu(int index)
    {
        // The loop has no break, so if several rows carry index, the last one places the menu;
        // hidden rows carry -1.
        for (int a = 0; a < ReplayListLength; a++)
        {
            if (ReplayListSub[a].index == index)
            {
                List_c_D.Press(true);
                Menu_List_Denfence.SetActive(true);
                Menu_List_Denfence_N.text = ReplayListSub[a].Player_name.text;
                // Menu height is the row's top relative to the scroll offset plus 15: row y -300,
                // cell 100 and offset -100 give -300+100+100+15 = -85.
                float y = ReplayListSub[a].transform.localPosition.y + ReplayList_Table.cellHeight - List_c.transform.localPosition.y + 15;

                Menu_List_Denfence_Arrow.transform.localPosition = new Vector3(Menu_List_Denfence_Arrow.transform.localPosition.x, 0, Menu_List_Denfence_Arrow.transform.localPosition.z);

                // The band here is a quarter of screen height. Below it the menu stops at the band
                // edge and the arrow takes the difference, floored at -145: height 800 gives a
                // band of 200, so y -250 puts the arrow at -50 and y -400 puts it at -145.
                if (y < -UI_Manager.getInstance().GetScreenHeight(M_camera) / 4.0f)
                {
                    if (y + UI_Manager.getInstance().GetScreenHeight(M_camera) / 4.0f < -145)
                    {
                        Menu_List_Denfence_Arrow.transform.localPosition = new Vector3(Menu_List_Denfence_Arrow.transform.localPosition.x, -145, Menu_List_Denfence_Arrow.transform.localPosition.z);
                    }
                    else
                    {
                        Menu_List_Denfence_Arrow.transform.localPosition = new Vector3(Menu_List_Denfence_Arrow.transform.localPosition.x, y + UI_Manager.getInstance().GetScreenHeight(M_camera) / 4.0f, Menu_List_Denfence_Arrow.transform.localPosition.z);
                    }
                    y = -UI_Manager.getInstance().GetScreenHeight(M_camera) / 4.0f;

                }

                // Above the band the arrow takes the excess, capped at 150, and the menu stops at
                // the band edge.
                if (y > UI_Manager.getInstance().GetScreenHeight(M_camera) / 4.0f)
                {
                    if (y - UI_Manager.getInstance().GetScreenHeight(M_camera) / 4.0f > 150)
                    {
                        Menu_List_Denfence_Arrow.transform.localPosition = new Vector3(Menu_List_Denfence_Arrow.transform.localPosition.x, 150, Menu_List_Denfence_Arrow.transform.localPosition.z);
                    }
                    else
                    {
                        Menu_List_Denfence_Arrow.transform.localPosition = new Vector3(Menu_List_Denfence_Arrow.transform.localPosition.x, y - UI_Manager.getInstance().GetScreenHeight(M_camera) / 4.0f, Menu_List_Denfence_Arrow.transform.localPosition.z);
                    }
                    y = UI_Manager.getInstance().GetScreenHeight(M_camera) / 4.0f;

                }


                // x is fixed at 50; only the height follows the row.
                Menu_List_Denfence.transform.localPosition = new Vector3(50, y, 0);
            }
        }
    }
    public void Set_List_Denfence_Button_Check(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(List_Denfence_Button_Check, fun_target, fun_name, fun_par);
    }
    /// <summary>
    /// Besides binding the button, picks one of two UserInterface strings for its label according
    /// to Tageted.
    /// </summary>
    public void Set_List_Denfence_Button_Taget(GameObject fun_target, string fun_name, int fun_par, bool Tageted)
    {
        UI_Manager.SetButtonFunction(List_Denfence_Button_Taget, fun_target, fun_name, fun_par);

        if (Tageted)
        {
            List_Denfence_Button_Taget_L.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1327);
        }
        else
        {
            List_Denfence_Button_Taget_L.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1324);
        }
    }
    public void Set_List_Denfence_Button_Msg(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(List_Denfence_Button_Msg, fun_target, fun_name, fun_par);
    }
    public void Set_List_Denfence_Button_Delete(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(List_Denfence_Button_Delete, fun_target, fun_name, fun_par);
    }
    public void Hide_Denfence_List_Menu()
    {
        Menu_List_Denfence.SetActive(false);
    }

    /// <summary>
    /// After 0.8 seconds sets UIList back to 1 if it is still -1; each removal starts its own wait,
    /// so the first to end resumes recycling.
    /// </summary>
    public IEnumerator UIListchange_D()
    {
        yield return new WaitForSeconds(.8f);

        if (UIList == -1)
        {
            UIList = 1;
        }

    }

}
