/*
 * Shows the player-message list with the same six-row pool as UI_MailList_UpdateMsgList. Each
 * entry also carries a share-replay flag and a replay-button callback besides the delete callback.
 * Callers size the list with Set_PlayerMsgList_PlayerMsg_number, fill entries and callbacks by
 * position, then call Show_PlayerMsgList. Update recycles rows that scroll out of view by handing
 * them a shift of six cells and rebinding them to the entry at their new slot (local y over cell
 * height). Remove_PlayerMsg_List rebinds rows after a deletion and pauses recycling through UIList
 * until UIListchange_D restores it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using Facebook.MiniJSON;
using ICSharpCode.SharpZipLib.Zip;
using System.Security.Cryptography;

public class UI_MailList_UpdatePlayerMsgList : MonoBehaviour
{
    public Camera M_camera;
    public UIDraggableCamera List_c_D;
    public UICamera List_c;
    public TweenPosition TL_M;

    public GameObject PlayerMsgList_PlayerMsg;
    public UIGrid PlayerMsgList_Table;

    /// <summary>
    /// Entries in display order. A removal shifts later entries down, so list position and an
    /// entry's index field can differ after a delete.
    /// </summary>
    public List<UI_MailList_Update_MailList_Data> PlayerMsg_date_List = new List<UI_MailList_Update_MailList_Data>();
    /// <summary>
    /// Pool size, and also the number of cells a recycled row is shifted.
    /// </summary>
    static int PlayerMsgListLength = 6;
    GameObject[] PlayerMsgList = new GameObject[PlayerMsgListLength];
    UI_MailList_Update_Sub_PlayerMsg[] PlayerMsgListSub = new UI_MailList_Update_Sub_PlayerMsg[PlayerMsgListLength];

    /// <summary>
    /// Count set by Set_PlayerMsgList_PlayerMsg_number. The setters check against it, and it does
    /// not drop on removal.
    /// </summary>
    public int PlayerMsg_MaxListLength = 0;
    /// <summary>
    /// Live count, which drops by one for each removal found in the data list.
    /// </summary>
    public int PlayerMsg_nowListLength = 0;

    /// <summary>
    /// Recycling switch: 1 on, -1 paused during a removal. The default 0 stays off until a show
    /// with more than six entries.
    /// </summary>
    int UIList;

    void Update()
    {
        // Recycling happens only with the camera below zero, recycling on, and the camera not yet
        // within four cells of the end. With 12 entries and cellHeight 80, that means camera y
        // between -640 and 0.
        if (List_c.transform.localPosition.y < 0 && UIList == 1)
        {
            if (List_c.transform.localPosition.y > -PlayerMsgList_Table.cellHeight * (PlayerMsg_nowListLength - 4))
            {
                for (int i = 0; i < PlayerMsgListLength; i++)
                {
                    if (PlayerMsgList[i].transform.localPosition.y > List_c.transform.localPosition.y + PlayerMsgList_Table.cellHeight * 2)
                    {
                        PlayerMsgListSub[i].move(-PlayerMsgList_Table.cellHeight * PlayerMsgListLength);
                        // Reads the GameObject's transform, which is the same object as
                        // PlayerMsgListSub[i], since Awake took the component from it. For
                        // example, y -480 with cellHeight 80 gives slot 6.
                        int j = -(int)PlayerMsgList[i].transform.localPosition.y / (int)PlayerMsgList_Table.cellHeight;
                        // Slots at or past the live count have no entry, so the row is hidden and
                        // marked -1.
                        if (j < PlayerMsg_nowListLength)
                        {
                            PlayerMsgList[i].gameObject.SetActive(true);
                            PlayerMsgListSub[i].Set_Button(PlayerMsg_date_List[j]);
                        }
                        else
                        {
                            PlayerMsgList[i].gameObject.SetActive(false);
                            PlayerMsgListSub[i].index = -1;
                        }
                    }
                    // Rows more than four cells below the camera are shifted up by the pool
                    // height. A negative slot is above the first entry and gets hidden.
                    if (PlayerMsgList[i].transform.localPosition.y < List_c.transform.localPosition.y - PlayerMsgList_Table.cellHeight * 4)
                    {
                        PlayerMsgListSub[i].move(PlayerMsgList_Table.cellHeight * PlayerMsgListLength);
                        int j = -(int)PlayerMsgListSub[i].transform.localPosition.y / (int)PlayerMsgList_Table.cellHeight;
                        if (j < 0)
                        {
                            PlayerMsgList[i].gameObject.SetActive(false);
                            PlayerMsgListSub[i].index = -1;
                        }
                        else
                        {
                            PlayerMsgList[i].gameObject.SetActive(true);
                            PlayerMsgListSub[i].Set_Button(PlayerMsg_date_List[j]);
                        }
                    }
                }
            }
        }
    }

    void Awake()
    {
        PlayerMsgList.Initialize();
        PlayerMsgListSub.Initialize();

        UI_MailList_Update_Sub_PlayerMsg outputData = null;
        GameObject outputObject = null;

        for (int i = 0; i < PlayerMsgListLength; i++)
        {
            // Rows are named Replay_00 to Replay_05 from the two digits of i and parented under
            // the grid.
            outputObject = UI_Manager.CreateObject(PlayerMsgList_PlayerMsg, "Replay_" + ((i / 10) % 10).ToString() + (i % 10).ToString(), PlayerMsgList_Table.transform);
            outputData = outputObject.GetComponent<UI_MailList_Update_Sub_PlayerMsg>();
            if (outputData != null)
            {
            }
            PlayerMsgList[i] = outputObject;
            PlayerMsgListSub[i] = outputData;
            outputObject.SetActive(false);

            PlayerMsgList_Table.repositionNow = true;
            PlayerMsgListSub[i].Self.gameObject.SetActive(false);
        }
    }

    public void Set_PlayerMsgList_PlayerMsg_number(int number)
    {
        // Rebuilds number blank entries with index -1 and sets both counts to number.
        PlayerMsg_date_List.Clear();
        PlayerMsg_MaxListLength = number;
        PlayerMsg_nowListLength = number;
        for (int i = 0; i < number; i++)
        {
            UI_MailList_Update_MailList_Data temp = new UI_MailList_Update_MailList_Data();
            PlayerMsg_date_List.Add(temp);
        }
    }


    public void Show_PlayerMsgList()
    {
        // Up to six entries fit in the pool without recycling.
        if (PlayerMsg_nowListLength > 6)
            UIList = 1;

        PlayerMsgList_Table.gameObject.SetActive(true);

        for (int i = 0; i < PlayerMsgListLength; i++)
        {
            // Resets row i to slot i, hidden and unbound, so later slot arithmetic starts from a
            // clean layout.
            PlayerMsgListSub[i].Self.transform.localPosition = new Vector3(PlayerMsgListSub[i].Self.transform.localPosition.x, -PlayerMsgList_Table.cellHeight * i, PlayerMsgListSub[i].Self.transform.localPosition.z);
            PlayerMsgListSub[i].Self.gameObject.SetActive(false);
            PlayerMsgListSub[i].index = -1;
        }
        PlayerMsgList_Table.repositionNow = true;
        // Camera y is 0.6 times the screen height over 768, negated. An 868-high screen gives -60.
        List_c.transform.localPosition = new Vector3(0, (UI_Manager.getInstance().GetScreenHeight(M_camera) - 768) * -0.6f, 0);
        List_c_D.Press(true);
        // Only the first six entries are bound here; the rest are bound by Update as the list
        // scrolls.
        for (int i = 0; i < PlayerMsg_nowListLength; i++)
        {
            if (i >= PlayerMsgListLength)
                break;
            PlayerMsgListSub[i].Self.gameObject.SetActive(true);
            PlayerMsgListSub[i].Set_Button(PlayerMsg_date_List[i]);
        }

        UI_Manager.PlayTween(TL_M, true, true);
    }

    public void Set_PlayerMsg_List(int index, string title, string content, bool ShareReplay)
    {
        if (index < PlayerMsg_MaxListLength)
        {
            // The position becomes the entry's id, which Remove_PlayerMsg_List matches later. A
            // negative index is not guarded.
            PlayerMsg_date_List[index].index = index;
            PlayerMsg_date_List[index].Title = title;
            PlayerMsg_date_List[index].Content = content;
            // The flag is kept with the text and passed to the row in Set_Button.
            PlayerMsg_date_List[index].ShareReplay = ShareReplay;
        }
    }

    public void Set_PlayerMsg_List_DeleteButton(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        if (index < PlayerMsg_MaxListLength)
        {
            PlayerMsg_date_List[index].Button_Delete_Obj = fun_target;
            PlayerMsg_date_List[index].Button_Delete_fun = fun_name;
            PlayerMsg_date_List[index].Button_Delete_par = fun_par;
        }
    }
    public void Set_PlayerMsg_List_ReplayButton(int index, GameObject fun_target, string fun_name, int fun_par)
    {
        if (index < PlayerMsg_MaxListLength)
        {
            // Replay callback fields are stored on the entry and reach the row when it is bound.
            PlayerMsg_date_List[index].Button_Replay_Obj = fun_target;
            PlayerMsg_date_List[index].Button_Replay_fun = fun_name;
            PlayerMsg_date_List[index].Button_Replay_par = fun_par;
        }
    }
    /// <summary>
    /// Takes an id from Set_PlayerMsg_List, removes that entry, then rebinds the row that showed it
    /// and every lower row to the entries now at their slots. If no visible row shows the id, only
    /// the data list changes.
    /// </summary>
    public void Remove_PlayerMsg_List(int index)
    {
        if (index < PlayerMsg_MaxListLength)
        {
            for (int i = 0 ; i < PlayerMsg_nowListLength ; i++)
            {
                if (PlayerMsg_date_List[i].index == index)
                {
                    PlayerMsg_date_List.RemoveAt(i);
                    PlayerMsg_nowListLength -= 1;
                    break;
                }
            }
            for (int i = 0; i < PlayerMsgListLength;i++ )
            {
                if (PlayerMsgListSub[i].index == index)
                {
                    int j = -(int)PlayerMsgListSub[i].Self.transform.localPosition.y / (int)PlayerMsgList_Table.cellHeight;
                    if (j < PlayerMsg_nowListLength)
                    {
                        // Pauses recycling while rows shift; UIListchange_D restores it after 0.8
                        // s.
                        UIList = -1;
                        StartCoroutine(UIListchange_D());
                        PlayerMsgListSub[i].move( - PlayerMsgList_Table.cellHeight);
                        PlayerMsgListSub[i].Set_Button(PlayerMsg_date_List[j]);
                        PlayerMsgListSub[i].moveup(PlayerMsgList_Table.cellHeight);
                        for (int k = 0; k < PlayerMsgListLength; k++)
                        {
                            // Only rows lower than the removed row are rebound, each to the entry
                            // now at its slot.
                            if (PlayerMsgListSub[k].Self.transform.localPosition.y < PlayerMsgListSub[i].Self.transform.localPosition.y)
                            {
                                int l = -(int)PlayerMsgListSub[k].Self.transform.localPosition.y / (int)PlayerMsgList_Table.cellHeight;
                                if (l < PlayerMsg_nowListLength)
                                {
                                    PlayerMsgListSub[k].move(-PlayerMsgList_Table.cellHeight);
                                    PlayerMsgListSub[k].Set_Button(PlayerMsg_date_List[l]);
                                    PlayerMsgListSub[k].moveup(PlayerMsgList_Table.cellHeight);
                                }
                                else
                                {
                                    // A row past the new end is handed a full pool height of shift
                                    // and its slot is recomputed. A negative result hides it.
                                    PlayerMsgListSub[k].move(PlayerMsgList_Table.cellHeight * PlayerMsgListLength);
                                    int m = -(int)PlayerMsgListSub[k].Self.transform.localPosition.y / (int)PlayerMsgList_Table.cellHeight;
                                    if (m < 0)
                                    {
                                        PlayerMsgList[k].gameObject.SetActive(false);
                                        PlayerMsgListSub[k].index = -1;
                                    }
                                    else
                                    {
                                        PlayerMsgList[k].gameObject.SetActive(true);
                                        PlayerMsgListSub[k].Set_Button(PlayerMsg_date_List[m]);
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        // The removed entry was last, so the row is recycled like in Update.
                        PlayerMsgListSub[i].move(PlayerMsgList_Table.cellHeight * PlayerMsgListLength);
                        int m = -(int)PlayerMsgListSub[i].Self.transform.localPosition.y / (int)PlayerMsgList_Table.cellHeight;
                        if (m < 0)
                        {
                            PlayerMsgList[i].gameObject.SetActive(false);
                            PlayerMsgListSub[i].index = -1;
                        }
                        else
                        {
                            PlayerMsgList[i].gameObject.SetActive(true);
                            PlayerMsgListSub[i].Set_Button(PlayerMsg_date_List[m]);
                        }
                    }
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Waits 0.8 s, then sets UIList to 1 only if it is still -1. Every removal starts its own
    /// wait, so the earliest one to finish turns recycling back on.
    /// </summary>
    public IEnumerator UIListchange_D()
    {
        yield return new WaitForSeconds(0.8f); // 0.8秒間一時停止

        if (UIList == -1)
            UIList = 1;
    }
}
