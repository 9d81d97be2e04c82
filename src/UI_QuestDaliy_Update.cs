/*
 * Builds and drives a fixed-size list of daily-quest rows. SetEvnlist_maxlength destroys the old
 * rows and creates one hidden row from the Quest_List template, plus one blank data object, for
 * each slot. SetQuest and SetQuestButton only write into the data object at an index.
 * Show_QuestDaliy_List activates each row, renders it from its data and asks the grid to lay the
 * rows out again. The data list and the row list are parallel, share indices, and stay empty until
 * SetEvnlist_maxlength runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_QuestDaliy_Update : MonoBehaviour {
    public Camera M_camera;
    public UICamera List_c;
    public UIDraggableCamera List_CD;
    public GameObject Quest_List;
    public UIGrid Quest_grid;
    public GameObject Quest_List_M,Quest_Empty;
    public int QuestDaliyMaxListLength;
    /// <summary>
    /// One entry per slot, created blank by SetEvnlist_maxlength and filled in later by the
    /// SetQuest overloads.
    /// </summary>
    private List<UI_QuestDaliy_List_Sub_Data> QuestDaliy_date_List = new List<UI_QuestDaliy_List_Sub_Data>();
    /// <summary>
    /// Row components at the same indices as QuestDaliy_date_List; each row renders the data entry
    /// that has its index.
    /// </summary>
    private List<UI_QuestDaliy_List_Sub>QuestSub=new List<UI_QuestDaliy_List_Sub>();
    void Awake()
    {
    }
    public void Show_QuestDaliy_List()
    {
        List_CD.Press(true);
        // Moves the list camera vertically by half the difference between the screen height and
        // 768; a screen height of 868 gives -50.
        List_c.transform.localPosition = new Vector3(0, (UI_Manager.getInstance().GetScreenHeight(M_camera) - 768f) * -0.5f, 0);
        
        for (int i = 0; i < QuestDaliyMaxListLength; i++)
        {
            QuestSub[i].Self.SetActive(true);
            QuestSub[i].SetState(QuestDaliy_date_List[i]);
        }
        // Asks the grid to reposition, so rows that were just activated are laid out again.
        Quest_grid.repositionNow = true;
    }
    /// <summary>
    /// Exactly one of the empty placeholder and the list container is visible after this call.
    /// </summary>
    public void SetEvnlist_Empty(bool Empty)
    {
        Quest_Empty.SetActive(Empty);
        Quest_List_M.SetActive(!Empty);
    }
    /// <summary>
    /// Rebuilds both lists from scratch, so every row object and all data set earlier are
    /// discarded.
    /// </summary>
    public void SetEvnlist_maxlength(int length)
    {
        QuestDaliyMaxListLength = length;
        QuestDaliy_date_List.Clear();
        foreach (UI_QuestDaliy_List_Sub c in QuestSub)
        {
            Destroy(c.Self);
        }
        QuestSub.Clear();
        for (int tt = 0; tt < length; tt++)
        {
            UI_QuestDaliy_List_Sub_Data d=new UI_QuestDaliy_List_Sub_Data();
            QuestDaliy_date_List.Add(d);
        }

        GameObject tt2 = null;
        UI_QuestDaliy_List_Sub tt3 = null;
        for (int i = 0; i < length; i++)
        {
            // Rows are named from the last two digits of the index: 7 gives "Evn_07", 123 gives
            // "Evn_23".
            tt2 = UI_Manager.CreateObject(Quest_List, "Evn_" + ((i / 10) % 10).ToString() + (i % 10).ToString(), Quest_grid.transform);
            tt3 = tt2.GetComponent<UI_QuestDaliy_List_Sub>();
            QuestSub.Add(tt3);
            // Rows stay hidden until Show_QuestDaliy_List activates and renders them.
            tt2.SetActive(false);
        }
    }
    /// <summary>
    /// Only stores the values; the row updates on the next Show_QuestDaliy_List or
    /// ChangeQuest_ButtonActive. A count of 3 of 5 is stored as "3/5".
    /// </summary>
    public void SetQuest(int index, string Name, string QuestDaliy_Info, int Complete_Now, int Complete_Max, bool CanTakeReward, UI_Struct_ComplexItem[] Reward, GameObject[] Item_fun_target, string[] Item_fun_name, object[] Item_fun_par)
    {
        if (index < QuestDaliyMaxListLength)
        {
            UI_QuestDaliy_List_Sub_Data d = QuestDaliy_date_List[index];
            d.index = index;
            d.Name = Name;
            d.Info = QuestDaliy_Info;
            d.Complete = Complete_Now.ToString() + "/" + Complete_Max.ToString();
            d.CanTakeReward = CanTakeReward;
            d.Reward = Reward;
            d.Reward = Reward;
            d.item_Target = Item_fun_target;
            d.item_Name = Item_fun_name;
            d.item_Par = Item_fun_par;
        }
    }
    /// <summary>
    /// Same as the overload above, but the progress text is stored exactly as given, with no
    /// formatting.
    /// </summary>
    public void SetQuest(int index, string Name, string QuestDaliy_Info, string Progress, bool CanTakeReward, UI_Struct_ComplexItem[] Reward, GameObject[] Item_fun_target, string[] Item_fun_name, object[] Item_fun_par)
    {
        if (index < QuestDaliyMaxListLength)
        {
            UI_QuestDaliy_List_Sub_Data d = QuestDaliy_date_List[index];
            d.index = index;
            d.Name = Name;
            d.Info = QuestDaliy_Info;
            d.Complete = Progress;
            d.CanTakeReward = CanTakeReward;
            d.Reward = Reward;
            d.Reward = Reward;
            d.item_Target = Item_fun_target;
            d.item_Name = Item_fun_name;
            d.item_Par = Item_fun_par;
        }
    }
    public void SetQuestButton(int index,   GameObject fun_target, string fun_name, object fun_par)
    {
        if (index < QuestDaliyMaxListLength)
        {
            UI_QuestDaliy_List_Sub_Data d = QuestDaliy_date_List[index];
            d.fun_target = fun_target;
            d.fun_name = fun_name;
            d.fun_par = fun_par;
        }
    }
    /// <summary>
    /// Unlike SetQuest, this redraws the row at once.
    /// </summary>
    public void ChangeQuest_ButtonActive(int index, bool Active)
    {
        if (index < QuestDaliyMaxListLength)
        {
            QuestDaliy_date_List[index].CanTakeReward = Active;
            QuestSub[index].SetState(QuestDaliy_date_List[index]);
        }
    }
    /// <summary>
    /// Hides the row and moves every later row up by one cell height. Both lists keep their length,
    /// so later indices still refer to the same slots, and a second removal moves the remaining
    /// rows up again.
    /// </summary>
    public void RemoveQuest(int index)
    {
        if (index < QuestDaliyMaxListLength)
        {
            QuestSub[index].Self.SetActive(false);
            for (int i = index + 1; i < QuestDaliyMaxListLength;i++)
            {
                QuestSub[i].moveup(Quest_grid.cellHeight);
            }
        }
    }
}
