/*
 * Shows a long player list using only seven reusable row objects, which are moved as the list
 * scrolls. Awake builds the rows. Set_AllianceListLength sizes the backing data list, and
 * Set_Alliance_PalyerListItemData fills its entries. ShowAllianceList resets the view and fills
 * the first rows. After that, Update moves any row that leaves the visible band to the opposite
 * end and reloads it from the data entry that matches its new position. So the data must be sized
 * and filled before the list is shown.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Alliance_Config_ListUpdate : MonoBehaviour
{
    public UIDraggableCamera_plus List_c;
    /// <summary>
    /// Number of data entries. Set_AllianceListLength sets it, and it bounds both the scroll range
    /// checked in Update and the row indices that receive data.
    /// </summary>
    public int AllianceMaxListLength;

    public GameObject Alliance_List;
    public UIGrid      AllianceList_grid;

    /// <summary>
    /// Stays false until ShowAllianceList runs, so Update does no recycling before the rows have
    /// been laid out and filled.
    /// </summary>
    private bool active = false;

    public List<UI_Alliance_PlayerListCo_Sub_Date> Alliance_date_List = new List<UI_Alliance_PlayerListCo_Sub_Date>();

    /// <summary>
    /// Pool size: the number of row objects Awake creates. It is also the distance, in rows, that a
    /// recycled row jumps.
    /// </summary>
    private static int AllianceListLength = 7;
    private GameObject[] AllianceList = new GameObject[AllianceListLength];
    private UI_Alliance_PlayerListCo_Sub[] AllianceListSub = new UI_Alliance_PlayerListCo_Sub[AllianceListLength];

    void Update()
    {
        // Recycling runs only while the camera y is between 0 and -(Max - 6) cell heights. With
        // cellHeight 100 and 20 entries, that is between 0 and -1400. With 6 or fewer entries the
        // lower bound is zero or positive, so no recycling happens.
        if (List_c.transform.localPosition.y < 0 &&
            List_c.transform.localPosition.y > -(AllianceMaxListLength - AllianceListLength + 1) * AllianceList_grid.cellHeight
            && active == true)
        {
            for (int i = 0; i < AllianceListLength; i++)
            {
                //檢查是否脫離螢幕
                if (AllianceList[i].transform.localPosition.y >
                    List_c.transform.localPosition.y + AllianceList_grid.cellHeight)
                {
                    AllianceListSub[i].move(-AllianceList_grid.cellHeight * AllianceListLength);
                    // The negated y is cast to int and divided by the cell height as an integer. A
                    // row at y -700 with cellHeight 100 gives index 7. Rows past the last entry
                    // are hidden and marked with index -1.
                    int index = (int)-AllianceListSub[i].transform.localPosition.y / (int)AllianceList_grid.cellHeight;
                    if (index < AllianceMaxListLength)
                    {
                        AllianceList[i].gameObject.SetActive(true);
                        AllianceListSub[i].SetData(Alliance_date_List[index]);

                    }
                    else
                    {
                        AllianceList[i].gameObject.SetActive(false);
                        AllianceListSub[i].index = -1;
                    }
                }
                // Likewise, a row more than six cells below the camera is sent up seven cells. A
                // negative resulting index means the row now sits above the first entry, so it is
                // hidden.
                if (AllianceList[i].transform.localPosition.y <
                    List_c.transform.localPosition.y - (AllianceList_grid.cellHeight * (AllianceListLength - 1)))
                {
                    AllianceListSub[i].move(AllianceList_grid.cellHeight * AllianceListLength);
                    int index = (int)-AllianceListSub[i].transform.localPosition.y / (int)AllianceList_grid.cellHeight;
                    if (index < 0)
                    {
                        AllianceList[i].gameObject.SetActive(false);
                        AllianceListSub[i].index = -1;
                    }
                    else
                    {
                        AllianceList[i].gameObject.SetActive(true);
                        AllianceListSub[i].SetData(Alliance_date_List[index]);
                    }
                }
            }

        }
    }

    /// <summary>
    ///初始化階段 將列表中項目刷入
    /// </summary>
	void Awake()
    {
        AllianceList.Initialize();
        AllianceListSub.Initialize();

        // Creates the seven rows under the grid with a two-digit name suffix (count 7 gives
        // Alliance_PalyerList_07) and hides them until ShowAllianceList fills them.
        for (int count = 0; count < AllianceListLength; count++)
        {
            GameObject Alliance_Obj =
                UI_Manager.CreateObject(Alliance_List, "Alliance_PalyerList_" + ((count / 10) % 10).ToString() + (count % 10).ToString(), AllianceList_grid.transform);
            UI_Alliance_PlayerListCo_Sub sub = Alliance_Obj.GetComponent<UI_Alliance_PlayerListCo_Sub>();
            AllianceList[count] = Alliance_Obj;
            AllianceListSub[count] = sub;

            AllianceList_grid.repositionNow = true;
            Alliance_Obj.SetActive(false);

        }
    }
    /// <summary>
    /// 設定列表顯示數量
    /// </summary>
    /// <param name="number"></param>
    public void Set_AllianceListLength(int number)
    {
        // Replaces every entry with a fresh empty data object. Earlier item data is discarded, and
        // entries 0 to number-1 now exist for Set_Alliance_PalyerListItemData to fill.
        Alliance_date_List.Clear();
        AllianceMaxListLength = number;

        for (int i = 0; i < number; i++)
        {
            UI_Alliance_PlayerListCo_Sub_Date new_data = new UI_Alliance_PlayerListCo_Sub_Date();
            Alliance_date_List.Add(new_data);
        }


    }

    /// <summary>
    /// 設定列表項目資訊
    /// </summary>
    /// <param name="index">項目索引 0 到 MaxLength-1之間 </param>
    /// <param name="IsSelf">Boolean 標示是否為列表持有者本人</param>
    /// <param name="PlayerName">玩家名稱</param>
    /// <param name="PlayerIconID">玩家ID</param>
    /// <param name="PlayerPoint">玩家貢獻度</param>
    /// <param name="Player_Level">玩家等級</param>
    /// <param name="Job">玩家職位</param>

    public void Set_Alliance_PalyerListItemData(int index, bool IsSelf, string PlayerName,
    int PlayerIconID, int PlayerPoint, int Player_Level, string Job, GameObject fun_target, string fun_name, int fun_par)
    {
        // Indices at or above the current length are ignored, so Set_AllianceListLength must run
        // first.
        if (index < AllianceMaxListLength)
        {
            Alliance_date_List[index].index = index;
            Alliance_date_List[index].Player_IconID = PlayerIconID;
            Alliance_date_List[index].Player_name = PlayerName;
            Alliance_date_List[index].Player_Level = Player_Level;
            Alliance_date_List[index].Player_Point = PlayerPoint;
            Alliance_date_List[index].Player_Job = Job;
            Alliance_date_List[index].Button_Obj = fun_target;
            Alliance_date_List[index].Button_fun = fun_name;
            Alliance_date_List[index].Button_par = fun_par;
        }
    }

    public void ShowAllianceList()
    {
        List_c.Press(true);
        // Scrolls back to the top and puts row i at -i cell heights, so row positions match data
        // indices 0 to 6 before Update starts recycling.
        List_c.transform.localPosition = new Vector3(0, 0, 0);
        for (int i = 0; i < AllianceListLength; i++)
        {
            AllianceList[i].transform.localPosition = new Vector3(AllianceList[i].transform.localPosition.x,
                -AllianceList_grid.cellHeight * i,
                AllianceList[i].transform.localPosition.z);
            AllianceList[i].SetActive(false);
            AllianceListSub[i].index = -1;
        }

        // Shows at most seven rows. With 3 entries, rows 0 to 2 get data and rows 3 to 6 stay
        // hidden with index -1.
        for (int i = 0; i < AllianceMaxListLength; i++)
        {
            if (i >= AllianceListLength)
            {
                break;
            }
            AllianceList[i].SetActive(true);
            AllianceListSub[i].SetData(Alliance_date_List[i]);
        }
        active = true;

    }

}
