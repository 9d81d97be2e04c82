/*
 * Holds the scene references for the black-market window and turns calls from
 * UI_Build_BlackMarket_Data into changes on them: label text and colour, icon toggles, goods-table
 * rows and button bindings. Buttons are wired through SetButtonEvent with a target object, a
 * method name, a hover message name and an argument. Row-level work goes to ui_tablelist_choose by
 * index. The yes/no menu and the item-get panel are shown and hidden by switching their objects on
 * and off.
 */
using UnityEngine;
using System;
using FenreBex;

public class UI_Build_BlackMarket_Update : UI_Base_Update
{

    //------------------UI------------------------
    public UILabel Label_ItemInfoGet;
    public UILabel Lebel_Title;
    public UIButton UIBtn_Close;
    public UIButton UIBtn_Refresh;
    public UILabel UILabel_RefreshCostInfo;
    public UILabel UILabel_RefreshCost;
    public GameObject RefreshTimeCost_STAR;
    public GameObject RefreshTimeCost_DIAMOND;

	//------------------YorN------------------------    
    public UISprite RefreshTimeCost_Gold;
    public UISprite RefreshTimeCost_Gem;
	
	public GameObject YorN_menu;
	public UILabel Label_YorN;
	public UILabel Label_YorN_showcost;
	public UILabel Label_DesList_1;
	public UIButton UIBtn_YorN_Y;
	public UIButton UIBtn_YorN_N;
	//------------------ItemGet------------------------
	public GameObject Menu_Item_get;
	public UILabel Label_ItemInfoGetName;
	
	public UISprite Sprite_ItemInfoGetIcon;
	public UISprite Sprite_ItemInfoGetRarBar;
	public UITweener ItemGetTween;

    //------------------ButtonItem------------------------
    public UI_TableShowList_Items ui_tablelist_choose;

    public UI_Build_BlackMarket_Data BlackMarket_Data;
    //------------------数据------------------------
    #region 数据
    #endregion
    public void SetButton_Close(GameObject fun_target,string fun_name,int fun_par){
		SetButtonEvent( UIBtn_Close.gameObject,	fun_target,	fun_name,"OnHoverClose",	fun_par);
    }

    public void SetButton_Refresh(GameObject fun_target, string fun_name, int fun_par)
    {
        SetButtonEvent(UIBtn_Refresh.gameObject, fun_target, fun_name, "OnHoverRefresh", fun_par);
    }

    public void SetButton_RefreshCostType(UI_Type_Resources Type)
    {
        // Only Diamond shows the diamond icon; every other type, listed or not, shows the star
        // icon.
        switch (Type)
        {
            case UI_Type_Resources.Diamond:
                RefreshTimeCost_STAR.SetActive(false);
                RefreshTimeCost_DIAMOND.SetActive(true);
                break;
            case UI_Type_Resources.Gold:
            case UI_Type_Resources.Crystal:
            case UI_Type_Resources.VipPoint:
            case UI_Type_Resources.Res1:
            default:
                RefreshTimeCost_STAR.SetActive(true);
                RefreshTimeCost_DIAMOND.SetActive(false);
                break;
        }
        return;
    }

    public void SetButton_RefreshCost(int Value, bool red)
    {
        // The number is coloured according to the red flag and inserted into a text template
        // looked up by numeric id.
        UILabel_RefreshCost.text = TextForMatching.ReplaceNumber(7005, RedAndBlueNumberColor(Value, red));
        return;
    }

    public void SetButton_Trade(GameObject fun_target, string fun_name, int fun_par)
    {
        SetButtonEvent(Menu_Item_get, fun_target, fun_name, "OnHover", fun_par);
    }

    public void SetItemList_Lock(int index , bool is_lock , int lock_level)
    {
        ui_tablelist_choose.Set_Lock(index , is_lock , lock_level);
        return;
    }

    public void SetItemList_Data(int index , UI_Struct_ComplexItem ItmeStruct , UI_Type_Resources Type , int Item_Cost , bool red)
    {
        ui_tablelist_choose.Set_Resource(index , ItmeStruct , Type , Item_Cost , red);
        return;
    }

    public void SetItemList_Button(int index, GameObject fun_target, string fun_name, object fun_par, GameObject info_fun_target, string info_fun_name,object info_fun_par)
    {
        ui_tablelist_choose.Set_TableClickEvent( index  , fun_target , fun_name , fun_par , info_fun_target , info_fun_name , info_fun_par );
        return;
    }

    public void SetRefresh_Time(string time)
    {
        UILabel_RefreshCostInfo.text = time;
        return;
    }

    public void SetItemList_Rare(int index, ItemQualityEnum rare)
    {
        ui_tablelist_choose.SetQualityColor( index , rare );
        return;
    }

    public void SetItemList_Sellout(int index)
    {
        ui_tablelist_choose.Set_Sellout( index);
        return;
    }

    public void SetTitle(int residue_number , int max_number)
    {
        // Localized prefix followed by remaining/total, so 5 unsold of 8 reads as the prefix then
        // 5/8.
        Lebel_Title.text = TextForMatching.GetTextByKey("BMARKET_Title") + residue_number.ToString() + "/" + max_number.ToString();
        return;
    }

    /// <summary>
    /// Affordability is checked only for Res1, Res2 and VipPoint. For any other type hava_cost
    /// stays false and the cost is drawn in the red colour. Icons are also switched only for those
    /// three types, so any other type leaves the previously shown icon in place.
    /// </summary>
    public void Show_YNmenu(UI_Type_Resources Type, int cost)
    {
        bool hava_cost = false;

        switch (Type)
        {
            case UI_Type_Resources.Res1:
                hava_cost = UtilsAdapter.Instance.HaveRes1(((ulong)cost));
                break;
            case UI_Type_Resources.Res2:
                hava_cost = UserInfoManager.GetMyUserInfoMgrInstance().HaveRes2(cost);
                break;
            case UI_Type_Resources.VipPoint:
                hava_cost = UserInfoManager.GetMyUserInfoMgrInstance().HaveMoney(cost);
                break;
            case UI_Type_Resources.Gold:
            case UI_Type_Resources.Diamond:
            case UI_Type_Resources.MAX:
            default:
                break;
        }



        switch (Type)
        {
            case UI_Type_Resources.Res1:
                RefreshTimeCost_Gold.gameObject.SetActive(true);
                RefreshTimeCost_Gem.gameObject.SetActive(false);
                break;
            case UI_Type_Resources.Res2:
                RefreshTimeCost_Gold.gameObject.SetActive(false);
                RefreshTimeCost_Gem.gameObject.SetActive(true);
                break;
            case UI_Type_Resources.VipPoint:
                RefreshTimeCost_Gold.gameObject.SetActive(false);
                RefreshTimeCost_Gem.gameObject.SetActive(true);
                break;
        }

        Label_YorN_showcost.color = 
            hava_cost == true ? 
            ColorsData.GreyScale_Colors_Blue_Normal : 
            ColorsData.GreyScale_Colors_Red_Good;

        Label_YorN_showcost.text = cost.ToString();

        YorN_menu.SetActive(true);
        return;
    }

    public void SetButton_YNmenu_Y(GameObject fun_target, string fun_name, int fun_par)
    {
        SetButtonEvent(UIBtn_YorN_Y.gameObject, fun_target, fun_name, "OnHover", fun_par);
        return;
    }
	public void SetButton_YNmenu_N(GameObject fun_target , string fun_name , int fun_par){	
		SetButtonEvent( UIBtn_YorN_N.gameObject,	fun_target,	fun_name,"OnHover",	fun_par);
		return;
	}

    public void Hide_YNmenu()
    {
		YorN_menu.SetActive(false);
        return;
    }

    /// <summary>
    /// Nothing is shown when the icon atlas is missing. The rarity bar sprite changes only for
    /// RCT_ITEM. A negative reward type blanks the type label; otherwise the type value itself is
    /// used as a text id.
    /// </summary>
    public void Show_ItemGet_Table(UI_Struct_ComplexItem ItmeStruct) {
		UI_Atlas_Icon DataIcon = UI_Data.getInstance().Get_Atlas(UI_Atlas_Icon.ATLAS_ID);
		if (DataIcon != null) {
			Menu_Item_get.SetActive(true);
			Label_ItemInfoGetName.text = UI_Data.getInstance().Get_int(ItmeStruct.m_Name_ID);
			DataIcon.ChangeSprite( Sprite_ItemInfoGetIcon , ItmeStruct.m_Icon_ID);

			if (ItmeStruct.m_Type == GameConstants.RewardContentType.RCT_ITEM) {
				DataIcon.ChangeSprite(Sprite_ItemInfoGetRarBar , GameManager.getInstance().GetItemInfoFromTable(ItmeStruct.m_ID).quality);
			}

			if ((int)ItmeStruct.m_Type < 0) {
				Label_ItemInfoGet.text = "";
			}else{
				Label_ItemInfoGet.text = UI_Data.getInstance().Get_int((int)ItmeStruct.m_Type);
			}
		}
	}
	public void Hide_Item_get(){
		Menu_Item_get.SetActive(false);
	}
}
