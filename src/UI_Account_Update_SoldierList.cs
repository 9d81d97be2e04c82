/*
 * Shows two rows of unit icons with counts, one for kills and one for losses, each with up to 30
 * entries. Entries are created lazily from DefaultUnit under their own grid and reused when an
 * index repeats. SetAccount_SoldierListSorting lays both rows out after they are filled. Display
 * and Disappear only switch the Account root on and off.
 */
using UnityEngine;
public class UI_Account_Update_SoldierList : MonoBehaviour {
    static int List_Length = 30;
    /// <summary>
    /// Static initializers run first, so all four arrays get 30 slots.
    /// </summary>
    private GameObject[] KillList = new GameObject[List_Length];
    private UI_Account_Update_SoldierList_sub[] KillList_Sub = new UI_Account_Update_SoldierList_sub[List_Length];
    private GameObject[] LostList = new GameObject[List_Length];
    private UI_Account_Update_SoldierList_sub[] LostList_Sub = new UI_Account_Update_SoldierList_sub[List_Length];
    public GameObject Account;
    public UIButtonMessage_Plus BottomButton;
    public GameObject UnitList;
    public GameObject DefaultUnit;

    public GameObject KillList_Grid;
    public GameObject LostList_Grid;

    void Awake()
    {
        KillList.Initialize();
        KillList_Sub.Initialize();

        LostList.Initialize();
        LostList_Sub.Initialize();
    }

    public void SetAccount_KillList_Unit(int index, UI_Type_Icon unit_Type, int unit_id, int count)
    {
        // Indexes of 30 or more are ignored.
        if (index < List_Length)
        {
            GameObject NewUnitList = KillList[index];
            if (NewUnitList == null)
            {
                // The name uses a two-digit suffix taken from the index; index 12 gives "Item_12".
                NewUnitList = UI_Manager.CreateObject(DefaultUnit, "Item_" + ((int)(index / 10) % 10).ToString() + (index % 10).ToString(), KillList_Grid.transform);
                KillList[index] = NewUnitList;
                KillList_Sub[index] = NewUnitList.GetComponent<UI_Account_Update_SoldierList_sub>();
            }

            // Unlike the hero rows, these use the small icon variant; the count label shows the
            // number as given.
            KillList_Sub[index].Icon.spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Little, unit_id);
            KillList_Sub[index].Label.text = count.ToString();

            NewUnitList.SetActive(true);
        }
    }

    public void SetAccount_LostList_Unit(int index, UI_Type_Icon unit_Type, int unit_id, int count)
    {
        if (index < List_Length)
        {
            GameObject NewUnitList = LostList[index];
            if (NewUnitList == null)
            {
                // Loss entries use a "Unit_" name prefix with the same two-digit suffix.
                NewUnitList = UI_Manager.CreateObject(DefaultUnit, "Unit_" + ((int)(index / 10) % 10).ToString() + (index % 10).ToString(), LostList_Grid.transform);
                LostList[index] = NewUnitList;
                LostList_Sub[index] = NewUnitList.GetComponent<UI_Account_Update_SoldierList_sub>();
            }

            LostList_Sub[index].Icon.spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Little, unit_id);
            LostList_Sub[index].Label.text = count.ToString();

            NewUnitList.SetActive(true);
        }
    }

    public void SetAccount_BottomButton(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(BottomButton, fun_target, fun_name, fun_par);
    }

    public void SetAccount_SoldierListSorting()
    {
        // Both rows start at 0 with a fixed step of 92, so they are not centred the way the hero
        // row is.
        UI_Manager.SetGameObjectListSort(KillList, UI_Type_Direction.Horizontal, 0, 92f);
        UI_Manager.SetGameObjectListSort(LostList, UI_Type_Direction.Horizontal, 0, 92f);
    }

    public void Display()
    {
        Account.SetActive(true);
    }

    public void Disappear()
    {
        Account.SetActive(false);
    }
}
