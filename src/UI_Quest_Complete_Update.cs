/*
 * Queues completion banners so that each one appears at least 0.3 seconds after the previous one.
 * AddInfo shows a banner at once when canmoveout is set, and otherwise holds it. Update releases
 * one held banner each time the interval passes. Each shown banner pushes the ones already shown
 * down one slot. Every added banner restarts a 12-second countdown, and when it expires the shown
 * list is cleared and Date is hidden.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class UI_Quest_Complete_Update : MonoBehaviour
{

    public UI_Quest_Complete_Data Date;
    public GameObject QuestList_Quest;
    public UIGrid QuestList_Table;
    public List<UI_Quest_Complete_Sub> QuestListsub = new List<UI_Quest_Complete_Sub>();
    public List<UI_Quest_Complete_Sub> HoldQuestListsub = new List<UI_Quest_Complete_Sub>();
    private float lastShowUpTime;
    private bool canmoveout;

    void Awake()
    {
        // Sets the start 0.4 s in the future, so the first banner can appear no sooner than about
        // 0.7 s after Awake (0.4 + 0.3).
        lastShowUpTime = Time.realtimeSinceStartup + 0.4f;
    }


    void Update()
    {
        // Once the interval passes with nothing held, canmoveout stays true, so the next AddInfo
        // shows its banner immediately.
        if (!canmoveout && Time.realtimeSinceStartup - lastShowUpTime > 0.3f)
        {
            canmoveout = true;
            if (HoldQuestListsub.Count > 0)
            {
                // A held banner is placed back at the origin before it slides.
                HoldQuestListsub[0].transform.localPosition = new Vector3(0, 0, 0);
                HoldQuestListsub[0].moveout();
                canmoveout = false;
                OldList_MoveDown();
                lastShowUpTime = Time.realtimeSinceStartup;
                // The banner joins the shown list only after the older banners move down, so it is
                // not pushed down itself.
                QuestListsub.Add(HoldQuestListsub[0]);
                HoldQuestListsub.RemoveAt(0);
            }
        }
    }

    public void Addinfo_QuestComplete( int quset_nameID)
    {
        UI_Quest_Complete_SubData data = new UI_Quest_Complete_SubData();
        data.mode = 1;
        data.name = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Quest_Text, quset_nameID);
        UI_Quest_Complete_Sub tempsub = UI_Manager.CreateObject(QuestList_Quest, "quest", QuestList_Table.transform).GetComponent<UI_Quest_Complete_Sub>();
        tempsub.setdate(data);
        tempsub.gameObject.SetActive(true);
        AddInfo(tempsub);
    }
    public void Addinfo_AchieveComplete(int Achieve_nameID, int Star)
    {
        UI_Quest_Complete_SubData data = new UI_Quest_Complete_SubData();
        data.mode = 2;
        data.name = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Quest_Text, Achieve_nameID);
        UI_Quest_Complete_Sub tempsub = UI_Manager.CreateObject(QuestList_Quest, "quest", QuestList_Table.transform).GetComponent<UI_Quest_Complete_Sub>();
        tempsub.setdate(data);
        tempsub.Set_Star(Star);
        tempsub.gameObject.SetActive(true);
        AddInfo(tempsub);
    }

    public void Addinfo_ColonizationEnd(int heroType, bool beTerminated, bool hasReward) {
        UI_Quest_Complete_Sub tempsub = UI_Manager.CreateObject(QuestList_Quest, "quest", QuestList_Table.transform).GetComponent<UI_Quest_Complete_Sub>();
        tempsub.SetData(heroType, beTerminated, hasReward);
        tempsub.gameObject.SetActive(true);
        AddInfo(tempsub);
    }
    
    private void AddInfo(UI_Quest_Complete_Sub uiSubQuest)
    {
        // Cancels any running Close_Count, so the 12-second countdown always starts from the
        // latest banner.
        StopAllCoroutines();
        StartCoroutine(Close_Count());

        if (canmoveout)
        {
            uiSubQuest.moveout();
            canmoveout = false;
            // Older banners are shifted before the new banner is added, for the same reason as in
            // Update.
            OldList_MoveDown();
            lastShowUpTime = Time.realtimeSinceStartup;
            QuestListsub.Add(uiSubQuest);
        }
        else
        {
            HoldQuestListsub.Add(uiSubQuest);
        }
    }

    private void OldList_MoveDown()
    {
        if (QuestListsub.Count > 0)
        {
            for (int i = 0; i < QuestListsub.Count; i++)
            {
                if (QuestListsub[i] != null)
                {
                    QuestListsub[i].movedown();
                }
                else
                {
                    // Entries whose banner object has been destroyed compare equal to null and are
                    // dropped. Stepping i back keeps the next entry from being skipped.
                    QuestListsub.RemoveAt(i);
                    i--;
                }
            }
        }
    }

    public IEnumerator Close_Count()
    {
        // Runs to the end only if no banner was added during the 12 seconds.
        yield return new WaitForSeconds(12);
        StopAllCoroutines();
        // Only the shown list is emptied; banners in HoldQuestListsub stay queued.
        QuestListsub.Clear();
        Date.Hide();
        Date.Disappear();
    }
}
