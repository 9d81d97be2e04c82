/*
 * Runs the end-of-level result panel. SetLevel_State or Set_individual_Mode shows the win or loss
 * view. A grid of up to 100 reward items is created lazily, one slot per index. Display should be
 * called after the items are set: it staggers the tween delays of the active items, centres the
 * grid and records when the last one finishes, which GetLevel_AnimeFinishTime returns.
 * SetLevel_AddItem adds an item after the fact and places it and the grid directly.
 */
using UnityEngine;
public class UI_Account_Update_Level : MonoBehaviour {
    static int Win_ItemList_Length = 100;
    /// <summary>
    /// Static initializers run first, so these arrays have 100 slots even though the length field
    /// is declared in this class.
    /// </summary>
    private GameObject[] Win_ItemList = new GameObject[Win_ItemList_Length];
    private UI_Account_Update_Level_ItemSub[] Win_ItemSub = new UI_Account_Update_Level_ItemSub[Win_ItemList_Length];
    public GameObject Level;
    public Camera MainCam;
    private float FinishTime;
    public float Win_Item_TweenDelay = 2f;
    void Awake()
    {
        Win_ItemList.Initialize();
        Win_ItemSub.Initialize();

        // The bottom button cannot be pressed until SetLevel_BottomButtonEnabled turns its
        // collider back on.
        Bottom_Button_Collider.enabled = false;
    }

    public UILabel Top_Title_label;
    public UIButtonMessage_Plus Bottom_Button;
	public BoxCollider	Bottom_Button_Collider;

    public void SetLevel_BottomButton(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Bottom_Button, fun_target, fun_name, fun_par);
    }

    public void SetLevel_BottomButtonEnabled()
    {
        Bottom_Button_Collider.enabled = true;
    }

    public GameObject Lost;
    public GameObject Lost_ItemLabel;// 失败界面,道具 str
    public GameObject Win_individual_Label;
    public GameObject Lost_individual_Label;
    public GameObject Win;
	public	BoxCollider	Win_Collider_label;
	public	BoxCollider	Win_Collider_wing_left;
	public	BoxCollider	Win_Collider_wing_right;
    public UIGrid Win_ItemGrid;
    public GameObject Win_Item;

    /// <summary>
    /// Starts as a win; Display uses it to show the reward grid only on a win.
    /// </summary>
    private bool LevelState = true;
    public void SetLevel_State(bool isWin)
    {
        LevelState = isWin;
        if (isWin)
        {
            Win.SetActive(true);
            UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Win, 1f);
        }
        else
        {
            Lost.SetActive(true);
            Lost_ItemLabel.SetActive(true);
        }
    }

    /// <summary>
    /// Individual mode hides the title, shows the individual label and plays no sound.
    /// </summary>
    public void Set_individual_Mode(bool isWin)
    {
        Top_Title_label.gameObject.SetActive(false);
        LevelState = isWin;
        if (isWin)
        {
            Win.SetActive(true);
            Win_individual_Label.SetActive(true);
        }
        else
        {
            Lost.SetActive(true);
            Lost_individual_Label.SetActive(true);
        }
    }

    public void SetLevel_Title(int InstanceNameID)
    {
        Top_Title_label.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Other_Text, InstanceNameID);
    }

    public void SetLevel_ItemListData(int index, UI_Struct_ComplexItem ItemStruct)
    {
        if (index < Win_ItemList_Length)
        {
            GameObject NewItemList = Win_ItemList[index];
            if (NewItemList == null)
            {
                // The name uses a two-digit suffix taken from the index; index 7 gives "Item_07".
                NewItemList = UI_Manager.CreateObject(Win_Item, "Item_" + ((int)(index / 10) % 10).ToString() + (index % 10).ToString(), Win_ItemGrid.transform);
                // New items start at zero scale, so they are not visible when created.
                NewItemList.transform.localScale = Vector3.zero;
                Win_ItemList[index] = NewItemList;
                Win_ItemSub[index] = NewItemList.GetComponent<UI_Account_Update_Level_ItemSub>();
                // Item data and count are set only when the slot is created; a later call with the
                // same index just reactivates it with its old data.
                Win_ItemSub[index].Sub.SetListItem(ItemStruct);
                Win_ItemSub[index].CountB = ItemStruct.m_Count;
            }

            NewItemList.SetActive(true);
        }
    }

    public void SetLevel_AddItem(int index, UI_Struct_ComplexItem ItemStruct)
    {
        if (index < Win_ItemList_Length)
        {
            GameObject NewItemList = Win_ItemList[index];
            if (NewItemList == null)
            {
                NewItemList = UI_Manager.CreateObject(Win_Item, "Item_" + ((int)(index / 10) % 10).ToString() + (index % 10).ToString(), Win_ItemGrid.transform);
                NewItemList.transform.localScale = Vector3.zero;
                NewItemList.SetActive(true);
                // Placed by hand at cellWidth × index, because this item arrives after the grid
                // was laid out.
                NewItemList.transform.localPosition = new Vector3(Win_ItemGrid.cellWidth * index, NewItemList.transform.localPosition.y, transform.localPosition.z);
                Win_ItemList[index] = NewItemList;
                Win_ItemSub[index] = NewItemList.GetComponent<UI_Account_Update_Level_ItemSub>();
                Win_ItemSub[index].Sub.SetListItem(ItemStruct);
                Win_ItemSub[index].CountB = ItemStruct.m_Count;
                // Late items wait 0.4 s instead of the staggered delays set by Display.
                Win_ItemSub[index].Tween_Alpha.Delay = 0.4f;
                Win_ItemSub[index].Tween_Scale.Delay = 0.4f;
            }

            Win_ItemGrid.repositionNow = true;
            // Centres indexes 0 to index: with cellWidth 100 and index 4, the grid moves to x =
            // -200.
            Win_ItemGrid.transform.localPosition = new Vector3(-Win_ItemGrid.cellWidth * index / 2f, Win_ItemGrid.transform.localPosition.y, Win_ItemGrid.transform.localPosition.z);
        }
    }

    /// <summary>
    /// The index must be within 0 to 99; this method does not check the upper bound, unlike the
    /// setters.
    /// </summary>
    public void Change_ItemListCount(int index, int Count)
    {
        if (Win_ItemList[index] != null)
        {
            Win_ItemSub[index].Change_Count(Count);
        }
    }

    public void Change_ItemList(int index, UI_Struct_ComplexItem ItemStruct)
    {
        if (Win_ItemList[index] != null)
        {
            Win_ItemSub[index].Sub.SetListItem(ItemStruct);
        }
    }

    public void SetLevel_ItemListButton(int index, GameObject fun_target, string fun_name, object fun_par)
    {
        if (index < Win_ItemList_Length && Win_ItemSub[index] != null)
        {
            UI_Manager.SetButtonFunction(Win_ItemSub[index].ButtonMessage, fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// Returns the item's screen position with z set to 0, or the zero vector if the slot is empty.
    /// </summary>
    public Vector3 GetItemList_Position(int index)
    {
        Vector3 TempVector = Vector3.zero;
        if (Win_ItemList[index] != null)
        {
            TempVector = MainCam.WorldToScreenPoint(Win_ItemSub[index].Sub.Self.transform.position);
            TempVector.z = 0f;
        }

        return TempVector;
    }

    public float GetLevel_AnimeFinishTime()
    {
        return FinishTime;
    }

    public void TitleCanBePress()
    {
        Win_Collider_label.enabled = true;
        Win_Collider_wing_left.enabled = true;
        Win_Collider_wing_right.enabled = true;
    }

    public void Display()
    {
        GameObject Item_temp = null;
        int temp = 0;
        float finish_temp = 0f;
        for (int i = 0; i < Win_ItemList_Length; ++i)
        {
            Item_temp = Win_ItemList[i];
            if (Item_temp != null && Item_temp.activeSelf)
            {
                // The nth active item waits n × 0.15 s plus the base delay; with the default of 2
                // s that gives 2, 2.15, 2.3 and so on.
                float time_temp = temp * 0.15f + Win_Item_TweenDelay;
                Win_ItemSub[i].Tween_Alpha.Delay = time_temp;
                Win_ItemSub[i].Tween_Scale.Delay = time_temp;

                finish_temp = time_temp;
                temp++;
            }
        }

        // Adds half a second after the last item's delay; with no active items, FinishTime is 0.5.
        FinishTime = finish_temp + 0.5f;

        // Centres the active items: three items with cellWidth 100 move the grid to -100.
        Win_ItemGrid.transform.localPosition = new Vector3(-Win_ItemGrid.cellWidth * (temp - 1) / 2f, Win_ItemGrid.transform.localPosition.y, Win_ItemGrid.transform.localPosition.z);

        Win_ItemGrid.gameObject.SetActive(LevelState);

        Level.SetActive(true);
    }
     public void ShowButton_Next()
      {
        // Expects a UITween_Alpha component on the bottom button's object.
        Bottom_Button.GetComponent<UITween_Alpha>().Play(true);
      }
    public void Disappear()
    {
        Level.SetActive(false);
    }

}
