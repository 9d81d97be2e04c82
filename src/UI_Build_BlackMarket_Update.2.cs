/*
 * Drives a shop panel with a fixed grid of eight item rows, a refresh button with a cost label and
 * timer, a confirm dialog and short-lived received-item popups. Awake builds and hides the rows
 * once; callers then fill each row by index through the SetItemList_* methods and wire buttons to
 * their own handlers by target, method name and parameter. A row moves between three looks:
 * locked, purchasable (SetItemList_Data) and sold out (SetItemList_Sellout), and each call
 * overwrites what the previous one set. Received-item popups are cloned from a template, older
 * ones are pushed up to make room, and each is destroyed two seconds after it appears.
 */
using UnityEngine;
using System.Collections;

public class UI_Build_BlackMarket_Update : MonoBehaviour
{
    public UIButtonMessage_Plus Button_esc;

    public UIButtonMessage_Plus Button_Refresh;
    public UIButtonMessage_Plus Button_Help;
    public UILabel Lable_f;
    public UISprite Button_Refresh_Res;

    public UILabel Button_Refresh_Count;
    public UILabel Label_timeReflesh;

    public GameObject ItemList_Item;
    public UIGrid ItemList_Table;

    public GameObject ItemGetYN_Table;
    public UISprite ItemGetYN_Table_res;
    public UILabel ItemGetYN_Table_Count;
    public UIButtonMessage_Plus ItemGetYN_Table_Y;
    public UIButtonMessage_Plus ItemGetYN_Table_N;


    public GameObject Itemget;
    public GameObject ItemGet_Table;

    /// <summary>
    /// Fixed number of row slots; Awake creates exactly this many rows and every index check in
    /// this class compares against it.
    /// </summary>
    private static int ItemListLength = 8;
    /// <summary>
    /// Parallel to ItemListSub: slot i holds the row object whose component sits at ItemListSub[i].
    /// </summary>
    private GameObject[] ItemList = new GameObject[ItemListLength];
    private UI_Build_BlackMarket_Update_ItemListSub[] ItemListSub = new UI_Build_BlackMarket_Update_ItemListSub[ItemListLength];
    /// <summary>
    /// Popups currently on screen, oldest first; the loops over it treat destroyed entries as
    /// Unity-null and drop them.
    /// </summary>
    private System.Collections.Generic.List<UI_Build_BlackMarket_Update_ItemGetListSub> ItemGetList = new System.Collections.Generic.List<UI_Build_BlackMarket_Update_ItemGetListSub>();


    // Use this for initialization
    void Awake()
    {
        ItemList.Initialize();
        ItemListSub.Initialize();

        GameObject tmpObj = null;

        UI_Build_BlackMarket_Update_ItemListSub ItemTable = null;

        for (int i = 0; i < ItemListLength; i++)
        {
            // Names pad the index to two digits, e.g. i = 7 gives (7 / 10) % 10 = 0 and 7 % 10 =
            // 7, so "Unit_07"; names stay unique only for indexes below 100.
            tmpObj = UI_Manager.CreateObject(ItemList_Item, "Unit_" + (i / 10 % 10).ToString() + (i % 10).ToString(), ItemList_Table.transform);
            ItemTable = tmpObj.GetComponent<UI_Build_BlackMarket_Update_ItemListSub>();
            if (ItemTable != null)
            {
            }
            ItemList[i] = tmpObj;
            // A prefab without this component stores null here, and every SetItemList_* call on
            // that index would then throw a NullReferenceException.
            ItemListSub[i] = ItemTable;
            ItemList_Table.repositionNow = true;
            tmpObj.SetActive(false);
        }

        UI_Manager.SetButtonFunction(Button_Help, gameObject, "ShowHelp", 0);
        // Places the help button at the title label's position plus half its width and height;
        // width is an int, so width 201 gives an offset of 100. SetTitle repeats this because new
        // text changes the width.
        Button_Help.transform.localPosition = new Vector3(Lable_f.transform.localPosition.x + Lable_f.width / 2, Lable_f.transform.localPosition.y + Lable_f.height / 2, Lable_f.transform.localPosition.z);
    }

    /// <summary>
    /// Invoked by name through the button message set up in Awake; opens a help window and loads
    /// the page for this shop type.
    /// </summary>
    void ShowHelp()
    {
        GameObject obj = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(obj);
        UI_Help_Manager.LoadHelp(obj, UI_Type_Help.BlackMarket);
    }

    public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_esc, fun_target, fun_name, fun_par);
    }

    public void SetTitle(int residue_number, int max_number)
    {
        // With residue 3 and max 5 the title becomes the looked-up UI string followed by " (3/5)".
        Lable_f.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 2100) + " (" + residue_number.ToString() + "/" + max_number.ToString() + ")";
        Button_Help.transform.localPosition = new Vector3(Lable_f.transform.localPosition.x + Lable_f.width / 2, Lable_f.transform.localPosition.y + Lable_f.height / 2, Lable_f.transform.localPosition.z);
    }

    public void SetButton_Refresh(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Refresh, fun_target, fun_name, fun_par);
    }
    public void SetButton_RefreshCostType(UI_Type_Resources Type)
    {

    }
    /// <summary>
    /// The cost is shown as a plain integer, unlike row prices which go through SetAmountFormat;
    /// red only switches the colour between red and white.
    /// </summary>
    public void SetButton_RefreshCost(int Value,bool red)
    {
        Button_Refresh_Count.text = Value.ToString();

        if (red)
        {
            Button_Refresh_Count.color = Color.red;
        }
        else
        {
            Button_Refresh_Count.color = Color.white;
        }
    }

    public void SetButton_Trade(GameObject fun_target, string fun_name, int fun_par)
    {
    }

    // ==============================

    public void SetItemList_Lock(int Index, bool is_lock, int lock_level)
    {
        // Indexes at or above ItemListLength are ignored.
        if (Index < ItemListLength)
        {
            if (is_lock)
            {
                ItemListSub[Index].Button_Unit.gameObject.SetActive(true);
                ItemListSub[Index].Can_Buy.SetActive(false);
                ItemListSub[Index].Lock.SetActive(true);
                // The looked-up UI string is used as a format template with the level as its only
                // argument.
                ItemListSub[Index].Lock_Level.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 2105),lock_level.ToString());
                // Locking disables clicks, but the unlocked branch below does not turn the
                // collider back on; only SetItemList_Data does, so it must follow an unlock for
                // the row to be clickable.
                ItemListSub[Index].Button_Unit.collider.enabled = false;
            }
            else
            {
                ItemListSub[Index].Button_Unit.gameObject.SetActive(true);
                ItemListSub[Index].Can_Buy.SetActive(true);
                ItemListSub[Index].Lock.SetActive(false);
            }

        }
    }

    public void SetItemList_Data(int Index, UI_Struct_ComplexItem ItmeStruct, UI_Type_Resources Type, int Item_Cost,bool red)
    {
        if (Index < ItemListLength)
        {
            ItemListSub[Index].SetItem(ItmeStruct);

            ItemListSub[Index].Sprite_Res.gameObject.SetActive(true);
            // Shows the currency icon for the given resource type; SetItemList_Sellout hides it
            // again.
            UI_Manager.getInstance().Get_ResourcesInfo_SpriteName(ItemListSub[Index].Sprite_Res, Type, 0);

            // Quantity received, e.g. m_Count 5 shows "5 x", drawn in dark brown (79, 32, 0 out of
            // 255).
            ItemListSub[Index].Label_Count_Get.text = ItmeStruct.m_Count.ToString() + " x";
            ItemListSub[Index].Label_Count_Get.color = new Color(79.0f / 255.0f, 32f / 255.0f, 0f);
            ItemListSub[Index].Label_Count.gameObject.SetActive(true);
            ItemListSub[Index].Label_Count.text = UI_Manager.SetAmountFormat(Item_Cost);
            ItemListSub[Index].SoldOut.gameObject.SetActive(false);

            // These lines undo everything SetItemList_Sellout disables except the name colour,
            // which only SetItemList_Rare sets again, so a reused row needs SetItemList_Rare after
            // this call.
            ItemListSub[Index].Button_Unit.collider.enabled = true;
            UI_Manager.SetButtonColorState(ItemListSub[Index].Button_Sp, UI_Type_ButtonState.Enabled);
            UI_Manager.SetSpriteColorState(ItemListSub[Index].Sprite_resBK, UI_Type_SpriteColorState.Default);
            UI_Manager.SetSpriteColorState(ItemListSub[Index].Sprite_BG, UI_Type_SpriteColorState.Default);
            UI_Manager.SetSpriteColorState(ItemListSub[Index].Sprite_Icon, UI_Type_SpriteColorState.Default);

            if (red)
            {
                ItemListSub[Index].Label_Count.color = Color.red;

            }
            else
            {
                ItemListSub[Index].Label_Count.color = Color.white;
            }
        }


    }


    public void SetItemList_Rare(int index, inch.dramevo.ItemQualityEnum rare)
    {
        if (index < ItemListLength)
        {
            // Colours only the name label; the quality-to-colour mapping lives in UI_Manager.
            UI_Manager.getInstance().SetItemNameColorByQuality(rare, ItemListSub[index].Label_Name);
        }
    }

    public void SetItemList_Button(int index, GameObject fun_target, string fun_name, object fun_par, GameObject info_fun_target, string info_fun_name, object info_fun_par)
    {
        if (index < ItemListLength)
        {
            // Both the buy button and the info button are wired per row, with object parameters,
            // unlike the int-only setters for the panel buttons.
            UI_Manager.SetButtonFunction(ItemListSub[index].Button_Unit, fun_target, fun_name, fun_par);
            UI_Manager.SetButtonFunction(ItemListSub[index].Button_Info, info_fun_target, info_fun_name, info_fun_par);
        }
    }

    // ================ refresh ================
    public void SetRefresh_Time(string time)
    {
        // The text is shown verbatim; any time formatting is up to the caller.
        Label_timeReflesh.text = time;
    }

    // 實際進行兌換 更新介面用
    public void SetItemList_Sellout(int index)
    {
        // Unlike the other row setters, this one also rejects negative indexes.
        if (index < ItemListLength && index >= 0)
        {
            // 設定成無法點擊的物品
            ItemListSub[index].Button_Unit.collider.enabled = false;
            ItemListSub[index].SoldOut.gameObject.SetActive(true);

            // Hides the price and currency icon and greys the quantity and frame; SetItemList_Data
            // reverses all of this except the name colour.
            ItemListSub[index].Label_Count.gameObject.SetActive(false);
            ItemListSub[index].Sprite_Res.gameObject.SetActive(false);
            ItemListSub[index].Label_Name.color = new Color(1f, 1f, 1f);
            ItemListSub[index].Label_Count_Get.color = new Color(0.32f, 0.32f, 0.32f);

            UI_Manager.SetButtonColorState(ItemListSub[index].Button_Sp, UI_Type_ButtonState.Disabled);
            UI_Manager.SetSpriteColorState(ItemListSub[index].Sprite_resBK, UI_Type_SpriteColorState.Disabled);
            UI_Manager.SetSpriteColorState(ItemListSub[index].Sprite_BG, UI_Type_SpriteColorState.Disabled);
            UI_Manager.SetSpriteColorState(ItemListSub[index].Sprite_Icon, UI_Type_SpriteColorState.Disabled);
        }
    }

    public void Show_YNmenu(UI_Type_Resources Type, int cost)
    {
        // Shows the dialog with the currency icon and the raw cost; what Yes and No do comes from
        // SetButton_YNmenu_Y and SetButton_YNmenu_N.
        ItemGetYN_Table.SetActive(true);
        UI_Manager.getInstance().Get_ResourcesInfo_SpriteName(ItemGetYN_Table_res, Type, 0);
        ItemGetYN_Table_Count.text = cost.ToString();

    }
    public void SetButton_YNmenu_Y(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(ItemGetYN_Table_Y, fun_target, fun_name, fun_par);
    }
    public void SetButton_YNmenu_N(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(ItemGetYN_Table_N, fun_target, fun_name, fun_par);
    }
    public void Hide_YNmenu()
    {
    }

    // item get ----------------------------

    public void Show_ItemGet_Table(UI_Struct_ComplexItem ItmeStruct)
    {
        // Walks backwards so RemoveAt does not shift entries not yet visited; every surviving
        // popup is pushed up before the new one appears at the template position.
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
            // Assigning transform.parent keeps the world transform, so local position and scale
            // are copied from the template afterwards to put the clone exactly where the template
            // sits.
            GameObject tablesss = Instantiate(ItemGet_Table) as GameObject;
            tablesss.transform.parent = Itemget.transform;
            tablesss.transform.localPosition = ItemGet_Table.transform.localPosition;
            tablesss.transform.localScale = ItemGet_Table.transform.localScale;


            UI_Build_BlackMarket_Update_ItemGetListSub table = tablesss.GetComponent<UI_Build_BlackMarket_Update_ItemGetListSub>();
            // The clone's inner table is switched on explicitly, whatever state the template had.
            table.ItemGet_Table.SetActive(true);

            table.Set_Show_Sprite(ItmeStruct);

            // Removal is timed per popup: popups shown at 0 s and 1 s are destroyed at 2 s and 3
            // s.
            StartCoroutine(Hide_ItemGet_Table(tablesss));
            ItemGetList.Add(table);
    }

    public IEnumerator Hide_ItemGet_Table(GameObject Item_G)
    {
        yield return new WaitForSeconds(2f);

        // The popup may already be destroyed; Hide_Item_get destroys popups without stopping
        // these coroutines.
        if (Item_G == null) yield break;
        // Remove does nothing if Hide_Item_get already cleared the list.
        ItemGetList.Remove(Item_G.GetComponent<UI_Build_BlackMarket_Update_ItemGetListSub>());
        Destroy(Item_G);
    }

    public void Hide_Item_get()
    {
        // Destroy takes effect at the end of the frame, so entries stay non-null during this loop;
        // Clear then empties the list regardless.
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
}
