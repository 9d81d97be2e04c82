/*
 * Shows a long mail list with only six row objects. Rows that scroll more than two cells above the
 * list camera, or more than four cells below it, are handed a shift of six cell heights and
 * rebound to the entry whose slot matches their new height. Callers size the data list with
 * Set_MailList_Mail_number, fill entries with Set_Mail_List and Set_Mail_List_DeleteButton, and
 * then call Show_MailList. Update and Remove_Mail_List both turn a row's local y into a data slot,
 * so rows must sit on a grid of whole cell heights at or below zero. UIList gates the recycling,
 * and removals pause it until UIListchange_D restores it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using Facebook.MiniJSON;
using ICSharpCode.SharpZipLib.Zip;
using System.Security.Cryptography;

public class UI_MailList_UpdateMsgList : MonoBehaviour
{
    public Camera M_camera;
    public UIDraggableCamera List_c_D;
    public UICamera List_c;
    public TweenPosition TL_M;

    public GameObject MailList_Mail;
    public UIGrid MailList_Table;

    /// <summary>
    /// Entries in display order. A removal shifts later entries down, so after the first delete an
    /// entry's list position and its own index field can differ.
    /// </summary>
    public List<UI_MailList_Update_MailList_Data> Mail_date_List = new List<UI_MailList_Update_MailList_Data>();
    /// <summary>
    /// Pool size, and also the number of cells that Update passes to move when it recycles a row.
    /// </summary>
    static int MailListLength = 6;
    GameObject[] MailList = new GameObject[MailListLength];
    UI_MailList_Update_Sub_Msg[] MailListSub = new UI_MailList_Update_Sub_Msg[MailListLength];

    /// <summary>
    /// Count given to Set_MailList_Mail_number. The setters check their index against it, and it
    /// does not drop on removal.
    /// </summary>
    public int Mail_MaxListLength = 0;
    /// <summary>
    /// Live entry count, which drops by one for each successful removal. Update and the slot checks
    /// compare against it.
    /// </summary>
    public int Mail_nowListLength = 0;

    /// <summary>
    /// Recycling switch: 1 lets Update recycle rows and -1 pauses it during a removal. The int
    /// default 0 keeps it off until Show_MailList sees more than six entries.
    /// </summary>
    int UIList;

    void Update()
    {
        // Recycling runs only while the camera is below its origin and recycling is on. The inner
        // test stops it once the camera is within four cells of the end: with 10 entries and
        // cellHeight 100, it runs only while camera y is between -600 and 0.
        if (List_c.transform.localPosition.y < 0 && UIList == 1)
        {
            if (List_c.transform.localPosition.y > -MailList_Table.cellHeight * (Mail_nowListLength - 4))
            {
                for (int i = 0; i < MailListLength; i++)
                {
                    // The slot after the shift is the row's y over the cell height, truncated
                    // toward zero. For example, y -650 with cellHeight 100 gives slot 6.
                    if (MailList[i].transform.localPosition.y > List_c.transform.localPosition.y + MailList_Table.cellHeight * 2)
                    {
                        MailListSub[i].move(-MailList_Table.cellHeight * MailListLength);
                        int j = -(int)MailListSub[i].transform.localPosition.y / (int)MailList_Table.cellHeight;
                        // A slot at or past the live count has no entry, so the row is hidden and
                        // marked -1, which Remove_Mail_List never matches.
                        if (j < Mail_nowListLength)
                        {
                            MailList[i].gameObject.SetActive(true);
                            MailListSub[i].Set_Button(Mail_date_List[j]);
                        }
                        else
                        {
                            MailList[i].gameObject.SetActive(false);
                            MailListSub[i].index = -1;
                        }
                    }
                    // Rows far below the camera are handed a shift of six cells the other way. A
                    // negative slot would lie above the first entry, so that row is hidden.
                    if (MailList[i].transform.localPosition.y < List_c.transform.localPosition.y - MailList_Table.cellHeight * 4)
                    {
                        MailListSub[i].move(MailList_Table.cellHeight * MailListLength);
                        int j = -(int)MailListSub[i].transform.localPosition.y / (int)MailList_Table.cellHeight;
                        if (j < 0)
                        {
                            MailList[i].gameObject.SetActive(false);
                            MailListSub[i].index = -1;
                        }
                        else
                        {
                            MailList[i].gameObject.SetActive(true);
                            MailListSub[i].Set_Button(Mail_date_List[j]);
                        }
                    }
                }
            }
        }
    }

    void Awake()
    {
        MailList.Initialize();
        MailListSub.Initialize();

        UI_MailList_Update_Sub_Msg outputData = null;
        GameObject outputObject = null;

        for (int i = 0; i < MailListLength; i++)
        {
            // Names are "Replay_" plus two digits of i, Replay_00 to Replay_05, each parented
            // under the grid.
            outputObject = UI_Manager.CreateObject(MailList_Mail, "Replay_" + ((i / 10) % 10).ToString() + (i % 10).ToString(), MailList_Table.transform);
            outputData = outputObject.GetComponent<UI_MailList_Update_Sub_Msg>();
            if (outputData != null)
            {
            }
            MailList[i] = outputObject;
            MailListSub[i] = outputData;
            // Rows start hidden, and Show_MailList positions and reveals them.
            outputObject.SetActive(false);

            MailList_Table.repositionNow = true;
            MailListSub[i].Self.gameObject.SetActive(false);
        }
    }

    public void Set_MailList_Mail_number(int number)
    {
        // Rebuilds the list as number blank entries whose index stays -1 until Set_Mail_List fills
        // them. Both counts are reset to number, and a count of zero leaves the list empty.
        Mail_date_List.Clear();
        Mail_MaxListLength = number;
        Mail_nowListLength = number;
        for (int i = 0; i < number; i++)
        {
            UI_MailList_Update_MailList_Data temp = new UI_MailList_Update_MailList_Data();
            Mail_date_List.Add(temp);
        }
    }


    public void Show_MailList()
    {
        // Six entries or fewer fit in the pool, so recycling is only switched on above that.
        if (Mail_nowListLength > 6)
            UIList = 1;

        MailList_Table.gameObject.SetActive(true);

        for (int i = 0; i < MailListLength; i++)
        {
            // Row i is put at slot i (y = -cellHeight * i), hidden and unbound, so Update's slot
            // arithmetic starts from a known layout.
            MailListSub[i].Self.transform.localPosition = new Vector3(MailListSub[i].Self.transform.localPosition.x, -MailList_Table.cellHeight * i, MailListSub[i].Self.transform.localPosition.z);
            MailListSub[i].Self.gameObject.SetActive(false);
            MailListSub[i].index = -1;
        }
        MailList_Table.repositionNow = true;
        // Offsets the camera by 0.6 of the screen height above 768. A screen 868 high gives camera
        // y -60.
        List_c.transform.localPosition = new Vector3(0, (UI_Manager.getInstance().GetScreenHeight(M_camera) - 768) * -0.6f, 0);
        List_c_D.Press(true);
        // Binds entry i to row i for the first min(count, 6) entries. Later entries are bound by
        // Update while scrolling.
        for (int i = 0; i < Mail_nowListLength; i++)
        {
            if (i >= MailListLength)
                break;
            MailListSub[i].Self.gameObject.SetActive(true);
            MailListSub[i].Set_Button(Mail_date_List[i]);
        }

        UI_Manager.PlayTween(TL_M, true, true);
    }

    public void Set_Mail_List(int index, string title, string content)
    {
        if (index < Mail_MaxListLength)
        {
            // Stores the position as the entry's id, which Remove_Mail_List matches after earlier
            // removals shift positions. Only the upper bound is checked.
            Mail_date_List[index].index = index;
            Mail_date_List[index].Title = title;
            Mail_date_List[index].Content = content;

        }
    }

    public void Set_Mail_List_DeleteButton(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        if (index < Mail_MaxListLength)
        {
            // Target, function name and parameter travel with the entry and reach the row through
            // Set_Button when it is bound.
            Mail_date_List[index].Button_Delete_Obj = fun_target;
            Mail_date_List[index].Button_Delete_fun = fun_name;
            Mail_date_List[index].Button_Delete_par = fun_par;

        }
    }
    /// <summary>
    /// Takes the id stored by Set_Mail_List, not a list position. It drops that entry, then rebinds
    /// the row that showed it and every row lower on screen. For example, with 8 entries and
    /// cellHeight 100, removing the entry in slot 2 leaves 7, and the row at y -200 then shows the
    /// entry that was in slot 3. If no row shows the id, only the data list changes.
    /// </summary>
    public void Remove_Mail_List(int index)
    {
        if (index < Mail_MaxListLength)
        {
            for (int i = 0 ; i < Mail_nowListLength ; i++)
            {
                if (Mail_date_List[i].index == index)
                {
                    Mail_date_List.RemoveAt(i);
                    Mail_nowListLength -= 1;
                    break;
                }
            }
            for (int i = 0; i < MailListLength;i++ )
            {
                if (MailListSub[i].index == index)
                {
                    int j = -(int)MailListSub[i].Self.transform.localPosition.y / (int)MailList_Table.cellHeight;
                    if (j < Mail_nowListLength)
                    {
                        // Pauses Update's recycling while rows shift; UIListchange_D sets it back
                        // after 0.8 s.
                        UIList = -1;
                        StartCoroutine(UIListchange_D());
                        MailListSub[i].move( - MailList_Table.cellHeight);
                        MailListSub[i].Set_Button(Mail_date_List[j]);
                        MailListSub[i].moveup(MailList_Table.cellHeight);
                        for (int k = 0; k < MailListLength; k++)
                        {
                            // Only rows lower than the removed row change content, each taking the
                            // entry that now occupies its slot.
                            if (MailListSub[k].Self.transform.localPosition.y < MailListSub[i].Self.transform.localPosition.y)
                            {
                                int l = -(int)MailListSub[k].Self.transform.localPosition.y / (int)MailList_Table.cellHeight;
                                if (l < Mail_nowListLength)
                                {
                                    MailListSub[k].move(-MailList_Table.cellHeight);
                                    MailListSub[k].Set_Button(Mail_date_List[l]);
                                    MailListSub[k].moveup(MailList_Table.cellHeight);
                                }
                                else
                                {
                                    // A row whose slot now lies past the new end is handed a full
                                    // pool height of shift and its slot is recomputed. It is
                                    // hidden if that slot comes out negative.
                                    MailListSub[k].move(MailList_Table.cellHeight * MailListLength);
                                    int m = -(int)MailListSub[k].Self.transform.localPosition.y / (int)MailList_Table.cellHeight;
                                    if (m < 0)
                                    {
                                        MailList[k].gameObject.SetActive(false);
                                        MailListSub[k].index = -1;
                                    }
                                    else
                                    {
                                        MailList[k].gameObject.SetActive(true);
                                        MailListSub[k].Set_Button(Mail_date_List[m]);
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        // The removed entry was the last one, so nothing moves into its slot and
                        // the row is recycled the same way.
                        MailListSub[i].move(MailList_Table.cellHeight * MailListLength);
                        int m = -(int)MailListSub[i].Self.transform.localPosition.y / (int)MailList_Table.cellHeight;
                        if (m < 0)
                        {
                            MailList[i].gameObject.SetActive(false);
                            MailListSub[i].index = -1;
                        }
                        else
                        {
                            MailList[i].gameObject.SetActive(true);
                            MailListSub[i].Set_Button(Mail_date_List[m]);
                        }
                    }
                    break;
                }
            }

        }
    }
    /// <summary>
    /// After the delete animation this sets UIList back to 1, which turns recycling on again.
    /// </summary>
    public IEnumerator UIListchange_D()
    {
        yield return new WaitForSeconds(0.8f); // 0.8秒間一時停止

        // Each removal starts its own wait, so the first wait to finish re-enables recycling even
        // while a later removal's 0.8 s is still running.
        if (UIList == -1)
            UIList = 1;
    }
}
