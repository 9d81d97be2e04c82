/*
 * Drives a multi-page shop screen: a main menu of up to eight cards, two growable lists of sale
 * and diamond goods, and fixed panels for shield, moon card and random pack purchases. Outside
 * controllers call the setters to fill labels, sprites and costs. They also bind each button to a
 * target GameObject and method name through UI_Manager.SetButtonFunction. Change_To_GoodsList
 * hides every page before showing the requested one, so it decides which page is visible. Row
 * setters that take an index only act after the matching Button setter has created that row.
 * Item-get popups stack up and remove themselves after two seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UI_Mall_Update_List : MonoBehaviour {

	public Camera TopMainCam;

	public UIButtonMessage_Plus Button_ESC;
	public UIButtonMessage_Plus Button_Back;
	public UIButtonMessage_Plus Button_Help;
    public UIDragCamera_plus DragGoodsList;
    public UIDraggableCamera_plus GoodsListCamera;

	public Transform UICamera_LocTrans;

    public UIDraggableCamera_plus MainListCamera;
	public GameObject Page_Main;
	public GameObject Page_SpringSale;
	public GameObject Page_RandomPack;
	public GameObject Page_MoonCard;
	public GameObject Page_Diamond;
	public GameObject Page_Shield;

	public UIGrid Grid_Main;
	public GameObject Object_Main;
    /// <summary>
    /// Fixed card count shared by both main-menu arrays; Awake pre-creates exactly this many cards,
    /// and the main-card setters bound their index against it.
    /// </summary>
    private static int List_Main_Length = 8;
    /// <summary>
    /// Parallel to List_Main_Sub: slot i holds the card GameObject whose component sits in
    /// List_Main_Sub at the same i.
    /// </summary>
    private GameObject[] List_Main = new GameObject[List_Main_Length];
	private UI_Mall_Update_List_Main[] List_Main_Sub = new UI_Mall_Update_List_Main[List_Main_Length];

    public UILabel Title;
    public GameObject GameObject_Advertising;
    public UILabel Label_Advertising_Desc;
    public UILabel Label_Advertising_Btn_Text;
    public UIButtonMessage_Plus Button_Advertising;

    public GameObject List_SpringSale_Obj;
    public GameObject List_Diamond_Obj;
    public UIGrid SpringSale_Grid;
    public UIGrid Diamond_Grid;
    public GameObject SpringSale_Refresh;
    /// <summary>
    /// Grown on demand by Set_GoodsList_SpringSale_Button and never shrunk; surplus rows are only
    /// hidden, so the next fill reuses them.
    /// </summary>
    private List<UI_Mall_Update_List_SpringSale> List_SpringSale = new List<UI_Mall_Update_List_SpringSale>();
    private List<UI_Mall_Update_List_Diamond> List_Diamond = new List<UI_Mall_Update_List_Diamond>();

    public UISprite Shield_Pic;
    public UIButtonMessage_Plus Shield_Button;
    public UILabel Shield_Cost;
    public UISprite Shield_CostIcon;
    public UILabel Shield_Desc;
    public UILabel Shield_RefreshTime_Time;
    public GameObject Shield_RefreshTime;

    public UISprite MoonCardPic;
    public UIButtonMessage_Plus MoonCard_Button;
    public GameObject MoonCard_Button_BuyObj;
    public GameObject MoonCard_Button_GetObj;
    public UISprite MoonCard_ButtonCostIcon;
    public UILabel MoonCard_ButtonCost;
    public UILabel MoonCard_Tip1;
    public UILabel MoonCard_Tip2;
    public UISprite RandomPackPic;
    public UIButtonMessage_Plus RandomPack_AddButton;
    public UILabel RandomPack_TicketNumber;
    public UIButtonMessage_Plus RandomPack_Drew;
    public UIButtonMessage_Plus RandomPack_DrewTen;

    public GameObject RandomPack_BuyTicket;
    public UIButtonMessage_Plus RandomPack_BuyTicketClose;
    public UIButtonMessage_Plus RandomPack_BuyTicket1;
    public UIButtonMessage_Plus RandomPack_BuyTicket10;
    public UILabel RandomPack_BuyTicket1Cost;
    public UILabel RandomPack_BuyTicket10Cost;
    public GameObject InfoPage;
    public UISprite Info_Icon;
    public UILabel Info_Name;
    public UILabel Info_Desc;

    public GameObject ItemGet_Table;
    public GameObject CardObj;
    public UISprite HeroCard;
    public GameObject Itemget;
    /// <summary>
    /// Popups currently on screen, oldest first; a slot can turn null once its popup is destroyed,
    /// so loops over it drop null slots.
    /// </summary>
    private List<UI_Build_BlackMarket_Update_ItemGetListSub> ItemGetList = new List<UI_Build_BlackMarket_Update_ItemGetListSub>();

    public GameObject GameObject_TL;
    public GameObject GameObject_TR;
    public GameObject GameObject_BL;
    public GameObject GameObject_BR;

    /// <summary>
    /// Orange-red used in place of plain red to flag an exhausted purchase limit or a remaining
    /// time the caller wants highlighted.
    /// </summary>
    private Color Color_NoTimes = new Color(0.984f, 0.27f, 0.023f);

	void Awake () {

        List_Main.Initialize();
        List_Main_Sub.Initialize();
        // Clones the card template under the grid and hides it; a card stays hidden until
        // SetMainListCard_Botton fills it. Names carry the last two digits of the index, e.g. i =
        // 7 gives "Main_07".
        for (int i = 0; i < List_Main_Length; i++) 
        {
            GameObject Goods = UI_Manager.CreateObject(Object_Main, "Main_" + ((i / 10) % 10).ToString() +(i%10).ToString(), Grid_Main.transform);
            UI_Mall_Update_List_Main Goods_Sub = Goods.GetComponent<UI_Mall_Update_List_Main>();

            List_Main[i] = Goods;
            List_Main_Sub[i] = Goods_Sub;
            Goods.SetActive(false);
        }

        // The target method is looked up by name when the button is clicked, so renaming
        // ShowHelp_List breaks this binding; Change_To_GoodsList rebinds it on every page switch.
        UI_Manager.SetButtonFunction(Button_Help, this.gameObject, "ShowHelp_List", 0);


  
    }

    /// <summary>
    /// Opens the shared help panel with the shop topic; it is reached only through the name-based
    /// button binding.
    /// </summary>
    void ShowHelp_List()
    {
        GameObject Help = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(Help);
        UI_Help_Manager.LoadHelp(Help, UI_Type_Help.Shop);
        UI_Help_Manager.SetCam(Help, 0);
    }

    /// <summary>
    /// Same steps as ShowHelp_List but with the shield topic; it is bound only while the shield
    /// page is shown.
    /// </summary>
    void ShowHelp_Sheild()
    {
        GameObject Help = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(Help);
        UI_Help_Manager.LoadHelp(Help, UI_Type_Help.Shield);
        UI_Help_Manager.SetCam(Help, 0);
    }

    //設定幫助按鈕的位置
    public void SetButtonHelpPos()
    {
        // Offset right of the title by half its width and up by a quarter of its height, e.g. a
        // title at (0, 300) with width 200 and height 40 puts the button at (100, 310). Because it
        // reads the Title's current size, call it after the title text is set.
        Button_Help.transform.localPosition = new Vector3(Title.transform.localPosition.x+Title.width/2, Title.transform.localPosition.y + Title.height / 4, Title.transform.localPosition.z);
    }

    //角落圖片的隱藏
    public void SetCornerIconActive(bool isShow)
    {
        // Shows or hides all four corner decorations together; Change_To_GoodsList turns them on
        // only for the shield and moon card pages.
        GameObject_TL.SetActive(isShow);
        GameObject_TR.SetActive(isShow);
        GameObject_BL.SetActive(isShow);
        GameObject_BR.SetActive(isShow);
    }
    public void SetBotton_Esc(GameObject fun_target, string fun_name, int fun_par)
    {
        // Binds the ESC button; on click, fun_name is invoked on fun_target with fun_par.
        UI_Manager.SetButtonFunction(Button_ESC, fun_target, fun_name, fun_par);
    }
	
	public void SetBotton_Back(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction (Button_Back, fun_target, fun_name, fun_par);
	}

    public void SetBotton_Back_Visible(bool Visible)
    {
        Button_Back.gameObject.SetActive(Visible);
    }

    public void Change_To_GoodsList(UI_Type_Mall type)
    {
        // Every page and the refresh marker are hidden first, so only the requested page stays
        // visible; a type with no case below leaves all pages hidden.
        Page_Main.SetActive(false);
        Page_SpringSale.SetActive(false);
        Page_RandomPack.SetActive(false);
        Page_MoonCard.SetActive(false);
        Page_Diamond.SetActive(false);
        Page_Shield.SetActive(false);

        SpringSale_Refresh.SetActive(false);

        // Reset to the list help on each switch so the shield help binding made below does not
        // carry over to other pages.
        UI_Manager.SetButtonFunction(Button_Help, this.gameObject, "ShowHelp_List", 0);

        switch (type)
        {
            case UI_Type_Mall.MainPage:
                Page_Main.SetActive(true);
                Title.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1401);
                MainListCamera.Press(true);
                // Returning the camera to its local origin shows the list from its start rather
                // than where the last scroll left it.
                MainListCamera.transform.localPosition = new Vector3(0, 0, 0);
                Button_Back.gameObject.SetActive(false);
                break;
            case UI_Type_Mall.SpringSale:
                Title.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Mall_Text, 101);
                GoodsListCamera.Press(true);
                GoodsListCamera.transform.localPosition = new Vector3(0, 0, 0);
                Button_Back.gameObject.SetActive(true);
                // The refresh marker, hidden at the top of this method, is shown only on this
                // page.
                SpringSale_Refresh.SetActive(true);
                Page_SpringSale.SetActive(true);
                break;
            case UI_Type_Mall.Shield:
                Page_Shield.SetActive(true);
                Title.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Mall_Text, 102);
                GoodsListCamera.Press(true);
                GoodsListCamera.transform.localPosition = new Vector3(0, 0, 0);
                // The shield page hides the back button and rebinds help to the shield topic.
                Button_Back.gameObject.SetActive(false);

                UI_Manager.SetButtonFunction(Button_Help, this.gameObject, "ShowHelp_Sheild", 0);

                break;
            case UI_Type_Mall.Diamond:
                Page_Diamond.SetActive(true);
                Title.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Mall_Text, 105);
                GoodsListCamera.Press(true);
                GoodsListCamera.transform.localPosition = new Vector3(0, 0, 0);
                Button_Back.gameObject.SetActive(true);
                break;
            // The random pack and moon card pages leave both list cameras where they were.
            case UI_Type_Mall.RandomPack:
                Page_RandomPack.SetActive(true);
                Title.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Mall_Text, 103);
                Button_Back.gameObject.SetActive(true);
                break;
            case UI_Type_Mall.Moon:
                Page_MoonCard.SetActive(true);
                Title.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Mall_Text, 104);
                Button_Back.gameObject.SetActive(true);
                break;
        }

        if (type == UI_Type_Mall.Shield || type == UI_Type_Mall.Moon)
        {
            SetCornerIconActive(true);
        }
        else
        {
            SetCornerIconActive(false);
        }

        // Done last, after a case has set the Title text, because the position is read from the
        // Title's size and place.
        SetButtonHelpPos();
    }


    /// <summary>
    /// 設定主選單上的選單建構
    /// </summary>
    public void SetMainListCard_Botton(int index,int IconID, string title, string Info, GameObject fun_target, string fun_name, int fun_par)
    {
		// Only the upper bound is checked: an index of 8 or more is silently ignored, and callers
		// must keep it non-negative. The method fills a card created in Awake, shows it and binds
		// its button.
		if (index < List_Main_Length) {
			List_Main_Sub [index].Self.SetActive (true);
            List_Main_Sub[index].Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, IconID);
			List_Main_Sub [index].Label_Name.text = title;
			List_Main_Sub [index].Label_Info.text = Info;

			UI_Manager.SetButtonFunction (List_Main_Sub[index].ButtonMessage, fun_target, fun_name, fun_par);
			// The grid re-lays its children on its next update, so newly shown cards take their
			// slots in order.
			Grid_Main.repositionNow = true;
		}
    }

    /// <summary>
    /// 設定主選單上的New Hot 狀態
    /// </summary>
    public void SetMainListCard_State(int index, bool New, bool Hot)
    {
		// Same bound as SetMainListCard_Botton; the two flags toggle the New and Hot badges
		// independently.
		if (index < List_Main_Length) {
			List_Main_Sub [index].New.SetActive (New);
			List_Main_Sub [index].Hot.SetActive (Hot);

		}
    }



    public void SetAdvertisingActive(bool isShow)
    {
        GameObject_Advertising.SetActive(isShow);
    }

    public void SetAdvertisingDesc(string str)
    {
        Label_Advertising_Desc.text = str;
    }

    public void SetAdvertisingButtonText(string str)
    {
        Label_Advertising_Btn_Text.text = str;
    }


    public void SetAdvertisingButton(GameObject funTarget,string funName,object funPar)
    {
        // funPar is object here, unlike int in most setters, so a parameter of any type can reach
        // the bound method.
        UI_Manager.SetButtonFunction(Button_Advertising, funTarget, funName, funPar);
    }

    /// <summary>
    /// 設置選單大小
    /// </summary>
    public void SetMenuSizeByType(int index, PkgRegionType type)
    {
        // No bounds check: index must be 0 to 7 or the array access throws.
        List_Main_Sub[index].SetMenuPosByType(type);
    }


    #region "選購頁"

    public void Set_GoodsList_Shield_Button(int Index,int GoodsIconID, int GoodsNameID, GameObject fun_target, string fun_name, int fun_par)
    {

    }

    public void Set_GoodsList_Shield_Cost(int Index,int Cost_Number, bool Enough)
    {
    }

    public void Set_GoodsList_Shield_RefreshTime(int Index, bool CanBuy, string RefreshTime)
    {
    }

    public void Set_GoodsList_Shield_InfoButton(int Index, GameObject fun_target, string fun_name, int fun_par)
    {
    }




    public void Set_GoodsList_Shield_Button(bool Canbuy, GameObject fun_target, string fun_name, int fun_par)
    {
        // When Canbuy is false the button is greyed and its collider is turned off, so clicks are
        // ignored even though the callback below is still bound.
        if(Canbuy)
        {
            UI_Manager.SetButtonColorState(Shield_Button.GetComponent<UIButton>(), UI_Type_ButtonState.Enabled);
            UI_Manager.SetSpriteColorState(Shield_CostIcon, UI_Type_SpriteColorState.Default);
            Shield_Button.collider.enabled = true;
        }
        else
        {
            UI_Manager.SetButtonColorState(Shield_Button.GetComponent<UIButton>(), UI_Type_ButtonState.Disabled);
            UI_Manager.SetSpriteColorState(Shield_CostIcon, UI_Type_SpriteColorState.Disabled);

            Shield_Button.collider.enabled = false;
        }


        UI_Manager.SetButtonFunction(Shield_Button, fun_target, fun_name, fun_par);
    }

    public void Set_GoodsList_Shield_Cost(int Cost, bool Enough)
    {
        Shield_Cost.text = Cost.ToString();

        // Same affordability rule as the other cost setters: white when Enough, red otherwise.
        if (Enough)
        {
            Shield_Cost.color = Color.white;
        }
        else
        {
            Shield_Cost.color = Color.red;
        }
    }

    public void Set_GoodsList_Shield_Pic(int PicID)
    {
        // PicID goes through the Interface sprite table to get the atlas sprite name.
        Shield_Pic.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, PicID);
    }

    public void Set_GoodsList_Shield_Desc(int descID)
    {
        Shield_Desc.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Mall_Text, descID);
    }

    public void Set_GoodsList_Shield_Refresh(bool Refresh)
    {
        Shield_RefreshTime.SetActive(Refresh);
    }

    public void Set_GoodsList_Shield_RefreshTime(string RefreshTime)
    {
        // A fixed UserInterface string is put before the caller's text, so RefreshTime should hold
        // only the time part.
        Shield_RefreshTime_Time.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1412) + RefreshTime; 
    }

    public void Set_GoodsList_Diamond_Button(int Index, int GoodsIconID, int Diamond_Number, int Diamond_BonusNumber, GameObject fun_target, string fun_name, int fun_par)
    {
        // Creates any missing rows up to Index, each hidden. For example, Index 3 on an empty list
        // creates rows 0 to 3, but only row 3 is shown below; the lower rows stay hidden until
        // their own calls fill them.
        while (Index >= List_Diamond.Count)
        {
            int NewIndex = List_Diamond.Count;
            GameObject Diamond_Obj = UI_Manager.CreateObject(List_Diamond_Obj, "Diamond_" + ((NewIndex / 10) % 10).ToString() + (NewIndex % 10).ToString(), Diamond_Grid.transform);
            Diamond_Obj.SetActive(false);
            List_Diamond.Add(Diamond_Obj.GetComponent<UI_Mall_Update_List_Diamond>());
        }


        List_Diamond[Index].Self.SetActive(true);
        List_Diamond[Index].Icon.spriteName =  UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface,GoodsIconID);
        List_Diamond[Index].DiamondNumber.text = Diamond_Number.ToString();
        // A bonus of zero hides the bonus badge; any other value, negative included, shows it.
        if (Diamond_BonusNumber != 0)
        {
            List_Diamond[Index].Bonu.SetActive(true);
            List_Diamond[Index].BonuNumber.text = Diamond_BonusNumber.ToString(); ;
        }
        else
        {
            List_Diamond[Index].Bonu.SetActive(false);
        }
        UI_Manager.SetButtonFunction(List_Diamond[Index].Button, fun_target, fun_name, fun_par);

        Diamond_Grid.repositionNow = true;
    }

    public void Set_GoodsList_Diamond_Cost(int Index, int Cost_Number, bool Enough)
    {
        // A row exists only after Set_GoodsList_Diamond_Button has run for that index; calls made
        // earlier are ignored.
        if (Index < List_Diamond.Count)
        {
            // Cost_Number is in hundredths and always shows two decimals: 499 gives "4.99" and
            // 1000 gives "10.00".
            List_Diamond[Index].Cost.text = string.Format("{0:0.00}",Cost_Number/(float)100);
        }
    }

    public void Set_GoodsList_Diamond_InfoButton(int Index, GameObject fun_target, string fun_name, object fun_par)
    {
        if (Index < List_Diamond.Count)
        {
            UI_Manager.SetButtonFunction(List_Diamond[Index].InfoButton, fun_target, fun_name, fun_par);
        }
    }


    public void Set_GoodsList_SpringSale_Button(int Index, int GoodsIconID ,int NameID, bool Refresh ,GameObject fun_target, string fun_name, object fun_par)
    {
        // Same lazy growth as the diamond list: missing rows are created hidden, and only the
        // requested one is shown.
        while (Index >= List_SpringSale.Count)
        {
            int NewIndex = List_SpringSale.Count;
            GameObject SpringSaleObj = UI_Manager.CreateObject(List_SpringSale_Obj, "SpringSale_" + ((NewIndex / 10) % 10).ToString() + (NewIndex % 10).ToString(), SpringSale_Grid.transform);
            SpringSaleObj.SetActive(false);
            List_SpringSale.Add(SpringSaleObj.GetComponent<UI_Mall_Update_List_SpringSale>());
        }


        List_SpringSale[Index].Self.SetActive(true);
        if (Refresh)
        {
            List_SpringSale[Index].Refresh.SetActive(true);
        }
        else
        {
            List_SpringSale[Index].Refresh.SetActive(false);
        }

        List_SpringSale[Index].Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, GoodsIconID);
        List_SpringSale[Index].Name.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Mall_Text,NameID);

        UI_Manager.SetButtonFunction(List_SpringSale[Index].Button, fun_target, fun_name, fun_par);

        SpringSale_Grid.repositionNow = true;
    }

    /// <summary>
    /// 把SpringSale之後的物件隱藏
    /// </summary>
    /// <param name="index"></param>
    public void Set_ReaminList_Disactive(int index)
    {
        // Hides every sale row from index to the end without removing it. For example, after rows
        // 0 to 2 are filled, a call with 3 hides rows left over from an earlier, longer fill.
        for (; index < List_SpringSale.Count; index++)
        {
            GameObject Goods_SpringSale = List_SpringSale[index].gameObject;
            if (Goods_SpringSale != null)
            {
                Goods_SpringSale.SetActive(false);
            }
        }
    }

    public void Set_GoodsList_SpringSale_Cost(int Index, int Cost_Number, bool Enough)
    {
        // Ignored until the row has been created by Set_GoodsList_SpringSale_Button.
        if (Index < List_SpringSale.Count)
        {
            List_SpringSale[Index].Cost.text = Cost_Number.ToString();

            if (Enough)
            {
                List_SpringSale[Index].Cost.color = Color.white;
            }
            else
            {
                List_SpringSale[Index].Cost.color = Color.red;
            }
        }
    }

    public void Set_GoodsList_SpringSale_TimeLimit(int Index,int LimitTimes,int MaxTimes)
    {
        if (Index < List_SpringSale.Count)
        {
            // Shown as "LimitTimes/MaxTimes", e.g. 0 and 5 give "0/5". A negative LimitTimes hides
            // the limit box, zero tints the count with Color_NoTimes, and any positive value is
            // white.
            List_SpringSale[Index].TimeLimit_count.text = LimitTimes.ToString() +"/"+ MaxTimes.ToString();
           if(LimitTimes>=0)
           {
               List_SpringSale[Index].TimeLimit.gameObject.SetActive(true);
           }
           else
           {
               List_SpringSale[Index].TimeLimit.gameObject.SetActive(false);
           }

           if (LimitTimes==0)
           {
               List_SpringSale[Index].TimeLimit_count.color = Color_NoTimes;
           }
           else
           {
               List_SpringSale[Index].TimeLimit_count.color = Color.white;
           }
        }
    }

    public void Set_GoodsList_SpringSale_InfoButton(int Index, GameObject fun_target, string fun_name, object fun_par)
    {
        if (Index < List_SpringSale.Count)
        {
            UI_Manager.SetButtonFunction(List_SpringSale[Index].InfoButton, fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// 顯示剩餘時間
    /// </summary>
    /// <param name="Index"></param>
    public void Set_GoodsList_SpringSale_RemainTime_IsShow(int Index,bool Show)
    {
        if (Index < List_SpringSale.Count)
        {
            List_SpringSale[Index].TimeLast.SetActive(Show);    
        }
    }

    public void Set_GoodsList_SpringSale_RemainTime_Color(int Index,bool Red)
    {
        if (Index < List_SpringSale.Count)
        {
            // Red selects Color_NoTimes rather than Color.red.
            if(Red)
            {
                List_SpringSale[Index].TimeLast_count.color = Color_NoTimes;
            }
            else
            {
                List_SpringSale[Index].TimeLast_count.color = Color.white;
            }
        }
    }

    public void Set_GoodsList_SpringSale_RemainTime_Count(int Index, string Count_Time)
    {
        if (Index < List_SpringSale.Count)
        {
            // Count_Time is shown exactly as given, so the caller does all formatting.
            List_SpringSale[Index].TimeLast_count.text = Count_Time;
        }
    }

   

    public void Set_GoodsList_MoonCard_State(bool Active, bool Purchased,bool Geted)
    {
        // There are four outcomes. When not Active, the button is disabled and the buy face shown.
        // When Active but not Purchased, buying is enabled. When Purchased but not Geted, the get
        // face is enabled. When both, the get face is shown disabled. Each branch sets its own tip
        // string.
        if (Active)
        {
            if (Purchased)
            {
                MoonCard_Button_BuyObj.SetActive(false);
                MoonCard_Button_GetObj.SetActive(true);
                if (Geted)
                {
                    MoonCard_Tip1.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1418);
                    UI_Manager.SetButtonColorState(MoonCard_Button.GetComponent<UIButton>(), UI_Type_ButtonState.Disabled);
                    // The collider is turned off so the button takes no clicks in this state.
                    MoonCard_Button.collider.enabled = false;
                    UI_Manager.SetSpriteColorState(MoonCard_ButtonCostIcon, UI_Type_SpriteColorState.Disabled);
                }
                else
                {
                    MoonCard_Tip1.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1417);
                    UI_Manager.SetButtonColorState(MoonCard_Button.GetComponent<UIButton>(), UI_Type_ButtonState.Enabled);
                    MoonCard_Button.collider.enabled = true;
                    UI_Manager.SetSpriteColorState(MoonCard_ButtonCostIcon, UI_Type_SpriteColorState.Default);
                }
            }
            else
            {
                MoonCard_Tip1.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1415);
                UI_Manager.SetButtonColorState(MoonCard_Button.GetComponent<UIButton>(), UI_Type_ButtonState.Enabled);
                MoonCard_Button.collider.enabled = true;
                UI_Manager.SetSpriteColorState(MoonCard_ButtonCostIcon, UI_Type_SpriteColorState.Default);
                MoonCard_Button_BuyObj.SetActive(true);
                MoonCard_Button_GetObj.SetActive(false);
            }
        }
        else
        {
            MoonCard_Tip1.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1416);
            UI_Manager.SetButtonColorState(MoonCard_Button.GetComponent<UIButton>(), UI_Type_ButtonState.Disabled);
            UI_Manager.SetSpriteColorState(MoonCard_ButtonCostIcon, UI_Type_SpriteColorState.Disabled);
            MoonCard_Button.collider.enabled = false;
            MoonCard_Button_BuyObj.SetActive(true);
            MoonCard_Button_GetObj.SetActive(false);
        }
        
    }
    public void Set_GoodsList_MoonCard_Pictrue(int PicID)
    {
    }
    public void Set_GoodsList_MoonCard_Button(GameObject fun_target, string fun_name, int fun_par)
    {
        // One binding covers both the buy and the get face, since both states use MoonCard_Button.
        UI_Manager.SetButtonFunction(MoonCard_Button, fun_target, fun_name, fun_par);
    }
    public void Set_GoodsList_MoonCard_Cost(int Cost,bool Enough)
    {
        MoonCard_ButtonCost.text = Cost.ToString();

        if(Enough)
        {
            MoonCard_ButtonCost.color = Color.white;
        }
        else
        {
            MoonCard_ButtonCost.color = Color.red;
        }
    }


    public void Set_GoodsList_RandomPack_Pictrue(int PictrueID)
    {
        
    }
    public void Set_GoodsList_RandomPack_ButtonAddTicket(GameObject fun_target,string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(RandomPack_AddButton, fun_target, fun_name, fun_par);
    }
    public void Set_GoodsList_RandomPack_TicketNumber(int Number)
    {
        RandomPack_TicketNumber.text = Number.ToString();
    }
    public void Set_GoodsList_RandomPack_Button_Draw(GameObject fun_target, string fun_name, object fun_par)
    {
        UI_Manager.SetButtonFunction(RandomPack_Drew, fun_target, fun_name, fun_par);
    }
    public void Set_GoodsList_RandomPack_Button_TenTimeDraw(GameObject fun_target, string fun_name, object fun_par)
    {
        UI_Manager.SetButtonFunction(RandomPack_DrewTen, fun_target, fun_name, fun_par);
    }

    public void Set_GoodsList_RandomPack_BuyTicketActive(bool Active)
    {
        // Shows or hides the ticket purchase popup; its close and buy buttons are bound by the
        // setters below.
        RandomPack_BuyTicket.SetActive(Active);
    }

    public void Set_GoodsList_RandomPack_BuyTicketActive_ButtonEsc(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(RandomPack_BuyTicketClose, fun_target, fun_name, fun_par);
    }

    public void Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyOne(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(RandomPack_BuyTicket1, fun_target, fun_name, fun_par);
    }

    public void Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyOneCost(int Cost, bool Enough)
    {
        // Prefixed with "x", e.g. a cost of 30 gives "x30"; the label turns red when the cost is
        // not affordable.
        RandomPack_BuyTicket1Cost.text = "x" + Cost.ToString();
        if (Enough)
        {
            RandomPack_BuyTicket1Cost.color = Color.white;
        }
        else
        {
            RandomPack_BuyTicket1Cost.color = Color.red;
        }  
    }

    public void Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyTen(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(RandomPack_BuyTicket10, fun_target, fun_name, fun_par);
    }

    public void Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyTenCost(int Cost, bool Enough)
    {
        RandomPack_BuyTicket10Cost.text = "x" + Cost.ToString();
        if (Enough)
        {
            RandomPack_BuyTicket10Cost.color = Color.white;
        }
        else
        {
            RandomPack_BuyTicket10Cost.color = Color.red;
        }
    }


    public void ShowGoods_Info(UI_Type_Mall type, int IconID, int NameID, int DescID)
    {
        // Opens the info popup and fills the icon, name and description from their ids; Close_Info
        // hides it again.
        InfoPage.SetActive(true);
        Info_Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, IconID); 
        Info_Name.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Mall_Text, NameID);
        Info_Desc.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Mall_Text, DescID);
    }
    public void Close_Info()
    {
        InfoPage.SetActive(false);
    }

    public void Show_ItemGet_Table(UI_Struct_ComplexItem ItmeStruct)
    {
        // Walks backward so RemoveAt does not skip the next entry. Destroyed popups test equal to
        // null and are dropped, and each live one gets moveup() before the new popup is added.
        for (int i = ItemGetList.Count - 1; i >= 0; i--)
        {
            if(ItemGetList[i]!=null)
            {
                ItemGetList[i].moveup();
            }
            else
            {
                ItemGetList.RemoveAt(i);
            }
        }

        // Clones the template, then copies the template's local position and scale after
        // reparenting, because assigning transform.parent keeps world placement and would
        // otherwise shift the clone.
        GameObject ItemObj = Instantiate(ItemGet_Table) as GameObject;
        ItemObj.transform.parent = Itemget.transform;
        ItemObj.transform.localPosition = ItemGet_Table.transform.localPosition;
        ItemObj.transform.localScale = ItemGet_Table.transform.localScale;
        UI_Build_BlackMarket_Update_ItemGetListSub Item_Call = ItemObj.GetComponent<UI_Build_BlackMarket_Update_ItemGetListSub>();
        Item_Call.ItemGet_Table.SetActive(true);
        Item_Call.Set_Show_Sprite(ItmeStruct);

     

        // Each popup schedules its own removal two seconds later.
        StartCoroutine(Hide_ItemGet_Table(ItemObj));

        // Added after the loop so the new popup is not moved along with the older ones.
        ItemGetList.Add(Item_Call);
    }

    /// <summary>
    /// If Hide_Item_get has already destroyed the panel, nothing is left to remove.
    /// </summary>
    public IEnumerator Hide_ItemGet_Table(GameObject Item_G)
    {
        yield return new WaitForSeconds(2F);
        if (Item_G == null) yield break;
        // The entry is removed before the object is destroyed, so ItemGetList keeps only popups
        // still on screen.
        ItemGetList.Remove(Item_G.GetComponent<UI_Build_BlackMarket_Update_ItemGetListSub>());
        Destroy(Item_G);
    }

    public void Hide_Item_get()
    {
        // Destroys every live popup. Destroy takes effect at the end of the frame, so Clear
        // empties the list in one step. Pending Hide_ItemGet_Table coroutines later find their
        // object null and stop.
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

    public GameObject GetShopMainListCard_Obj(int index)
    {
        // No bounds check: index must be 0 to 7.
        return List_Main_Sub[index].Self;
    }

    public Camera GetMainCam()
    {
        // Returns the Camera component on the main list drag camera's GameObject.
        return MainListCamera.camera;
    }

    public Camera GetTopMainCam()
    {
        return TopMainCam;
    }

    public GameObject GetButtonEsc()
    {
        return Button_ESC.gameObject;
    }


    public GameObject GetButtonRandomPack_Obj()
    {
        // These getters hand the GameObjects of the draw and ticket buttons to outside code.
        return RandomPack_Drew.gameObject;
    }
    public GameObject GetButtonRandomPackTen_Obj()
    {
        return RandomPack_DrewTen.gameObject;
    }
    public GameObject GetButtonBuyTicket_Obj()
    {
        return RandomPack_BuyTicket1.gameObject;
    }
    public GameObject GetButtonBuyTicketTen_Obj()
    {
        return RandomPack_BuyTicket10.gameObject;
    }
    #endregion



}
