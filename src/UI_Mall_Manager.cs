/*
 * Static forwarding layer for a mall screen. Each method takes the screen's root GameObject and
 * does nothing when it is null. Otherwise it looks up the UI_Mall_Data component on that object
 * and passes the remaining arguments through unchanged, so a caller needs only the GameObject.
 * Button setters take a target object, a method name and one int parameter, and pass that triple
 * through as is. Getters return null for a null root instead of throwing, and Show_ItemGet_Table
 * forwards to UI_Build_BlackMarket_Data instead.
 */
using UnityEngine;

/// <summary>
/// Has no fields and caches nothing: every member calls GetComponent again on each call, so
/// swapping or re-adding the component on the root takes effect on the next call.
/// </summary>
public class UI_Mall_Manager : MonoBehaviour 
{
	#region SetStruct
	/// <summary>
	/// Precondition for this and every forwarder below: a non-null TargetObject must carry the
	/// component it looks up, because the GetComponent result is used directly.
	/// </summary>
	public static void SetCameraDepth(GameObject TargetObject ,int Depth)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().SetCameraDepth(Depth); }
	}	
	/// <summary>
	/// No range check here: a zero or negative count reaches the component as is, and the same
	/// holds for the crystal, diamond and skill point setters.
	/// </summary>
	public static void SetGold(GameObject TargetObject , int count)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().SetGold(count); }
	}
	public static void SetCrystal(GameObject TargetObject , int count)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().SetCrystal(count); }
	}
	public static void SetDiamond(GameObject TargetObject , int count)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().SetDiamond(count); }
	}
	public static void SetSkillPiont(GameObject TargetObject , int count)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().SetSkillPiont(count); }
	}
	
	/// <summary>
	/// Every button setter in this class takes the fun_target, fun_name and fun_par triple. None of
	/// the three is checked here, so a null fun_target reaches the component unchanged.
	/// </summary>
	public static void SetBotton_Esc(GameObject TargetObject , GameObject fun_target , string fun_name , int fun_par) 
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().SetBotton_Esc(fun_target , fun_name ,fun_par); }		
	}
	public static void SetBotton_Back(GameObject TargetObject , GameObject fun_target , string fun_name , int fun_par)
	{
		if(TargetObject != null)  { TargetObject.GetComponent<UI_Mall_Data>().SetBotton_Back(fun_target , fun_name , fun_par);}		
	}
	/// <summary>
	/// Only toggles the back button's visibility; its callback is set separately through
	/// SetBotton_Back, and the two calls can come in either order.
	/// </summary>
	public static void SetBotton_Back_Visible(GameObject TargetObject , bool Visible)
	{
		if(TargetObject != null)  { TargetObject.GetComponent<UI_Mall_Data>().SetBotton_Back_Visible(Visible); }
	}
	/// <summary>
	/// Passes the UI_Type_Mall value through unchanged; the same enum type is also the first
	/// argument of ShowGoods_Info.
	/// </summary>
	public static void Change_To_GoodsList(GameObject TargetObject , UI_Type_Mall type)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Change_To_GoodsList(type); }
	}
	
	/// <summary>
	/// Index is not bounds-checked here; an out-of-range index reaches the component as is.
	/// GetShopMainListCard_Obj also takes an index for a main list card object.
	/// </summary>
	public static void SetMainListCard_Botton(GameObject TargetObject , int index , int IconID , string title , string info , GameObject fun_target , string fun_name , int fun_par)	
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().SetMainListCard_Botton(index , IconID , title , info , fun_target , fun_name , fun_par); }
	}
	
	/// <summary>
	/// Indexed overload: Index picks one entry of the shield list. The overload without Index,
	/// which takes Canbuy instead, addresses a single control.
	/// </summary>
	public static void Set_GoodsList_Shield_Button(GameObject TargetObject , int Index , int GoodsIconID , int GoodsNameID , GameObject fun_target , string fun_name , int fun_par)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_Shield_Button(Index , GoodsIconID , GoodsNameID , fun_target , fun_name , fun_par); }
	}
	/// <summary>
	/// Enough is decided by the caller: nothing here compares Cost_Number with the amounts given to
	/// SetGold, SetCrystal or SetDiamond.
	/// </summary>
	public static void Set_GoodsList_Shield_Cost(GameObject TargetObject , int Index , int Cost_Number , bool Enough)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_Shield_Cost(Index , Cost_Number , Enough);}
	}
	/// <summary>
	/// RefreshTime arrives as a ready-made string, so any time formatting happens before this call.
	/// </summary>
	public static void Set_GoodsList_Shield_RefreshTime(GameObject TargetObject , int Index , bool CanBuy , string RefreshTime)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_Shield_RefreshTime(Index , CanBuy , RefreshTime); }
	}
	/// <summary>
	/// Sets the per-entry info button's callback; ShowGoods_Info and Close_Info open and close the
	/// info view itself.
	/// </summary>
	public static void Set_GoodsList_Shield_InfoButton(GameObject TargetObject , int Index , GameObject fun_target , string fun_name , int fun_par)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_Shield_InfoButton(Index , fun_target , fun_name , fun_par); }
	}

	
	/// <summary>
	/// C# picks between the two Set_GoodsList_Shield_Button overloads by their parameter lists. For
	/// example, (obj, true, target, "Buy", 0) binds here because the second argument is a bool.
	/// (obj, 2, 5, 7, target, "Buy", 0) binds to the indexed version.
	/// </summary>
	public static void Set_GoodsList_Shield_Button(GameObject TargetObject , bool Canbuy , GameObject fun_target , string fun_name , int fun_par)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_Shield_Button(Canbuy , fun_target , fun_name , fun_par); }
	}
	/// <summary>
	/// Overload chosen by argument count: (obj, 30, true) binds here, while (obj, 1, 30, true)
	/// binds to the indexed version.
	/// </summary>
	public static void Set_GoodsList_Shield_Cost(GameObject TargetObject , int Cost , bool Enough)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_Shield_Cost(Cost , Enough); }		
	}
	public static void Set_GoodsList_Shield_Pic(GameObject TargetObject , int PicID)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_Shield_Pic(PicID); }
	}
	/// <summary>
	/// Unlike most neighbours this is an instance method, so a caller needs a UI_Mall_Manager
	/// reference even though no instance state is used.
	/// </summary>
	public void Set_GoodsList_Shield_Desc(GameObject TargetObject , int descID)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_Shield_Desc(descID); }
	}
	/// <summary>
	/// Also an instance method; it passes the Refresh flag through unchanged.
	/// </summary>
	public void Set_GoodsList_Shield_Refresh(GameObject TargetObject , bool Refresh)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_Shield_Refresh(Refresh); }
	}
	/// <summary>
	/// Index-free counterpart of the indexed RefreshTime setter; the string is passed on
	/// unformatted.
	/// </summary>
	public static void Set_GoodsList_Shield_RefreshTime(GameObject TargetObject , string RefreshTime)
	{	
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_Shield_RefreshTime(RefreshTime); }		
	}

	
	/// <summary>
	/// Diamond_Number and Diamond_BonusNumber travel as two separate values; nothing here adds them
	/// together.
	/// </summary>
	public static void Set_GoodsList_Diamond_Button(GameObject TargetObject , int Index , int GoodsIconID , int Diamond_Number , int Diamond_BonusNumber ,  GameObject fun_target , string fun_name , int fun_par)
	{
		if(TargetObject != null)  { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_Diamond_Button(Index , GoodsIconID , Diamond_Number , Diamond_BonusNumber , fun_target , fun_name , fun_par);	}
	}
	public static void Set_GoodsList_Diamond_Cost(GameObject TargetObject , int Index , int Cost_Number , bool Enough)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_Diamond_Cost(Index , Cost_Number , Enough); }
	}
	public static void Set_GoodsList_Diamond_InfoButton(GameObject TargetObject , int Index , GameObject fun_target , string fun_name , int fun_par)
	{
		if(TargetObject != null)  {TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_Diamond_InfoButton(Index , fun_target , fun_name , fun_par);	}
	}	
	
	
	/// <summary>
	/// Hot is a plain flag passed with the entry's icon and name IDs; no sorting or filtering
	/// happens here.
	/// </summary>
	public static void Set_GoodsList_SpringSale_Button(GameObject TargetObject , int Index , int GoodsIconID , int NameID , bool Hot , GameObject fun_target , string fun_name , int fun_par)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_SpringSale_Button(Index , GoodsIconID , NameID , Hot , fun_target , fun_name , fun_par); }
	}
	public static void Set_GoodsList_SpringSale_Cost(GameObject TargetObject , int Index , int Cost_Number , bool Enough)
	{
		if(TargetObject != null){ TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_SpringSale_Cost(Index , Cost_Number , Enough); }
	}
	/// <summary>
	/// LimitTimes and MaxTime are passed as two ints with no check between them, so LimitTimes
	/// above MaxTime reaches the component as is.
	/// </summary>
	public static void Set_GoodsList_SpringSale_TimeLimit(GameObject TargetObject ,int Index  , int LimitTimes , int MaxTime)
	{
		if(TargetObject != null){ TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_SpringSale_TimeLimit(Index , LimitTimes , MaxTime);}
	}
	public static void Set_GoodsList_SpringSale_InfoButton(GameObject TargetObject , int Index , GameObject fun_target , string fun_name , int fun_par)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_SpringSale_InfoButton(Index , fun_target , fun_name , fun_par); }
	}
	/// <summary>
	/// This and the two RemainTime setters after it are instance methods. Each addresses one
	/// indexed entry with a show flag, a red-colour flag or a preformatted countdown string.
	/// </summary>
	public void Set_GoodsList_SpringSale_RemainTime_IsShow(GameObject TargetObject ,int Index ,  bool Show)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_SpringSale_RemainTime_IsShow(Index , Show); }
	}
	public void Set_GoodsList_SpringSale_RemainTime_Color(GameObject TargetObject ,int Index , bool Red)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_SpringSale_RemainTime_Color(Index , Red); }
	}
	public void Set_GoodsList_SpringSale_RemainTime_Count(GameObject TargetObject ,int Index , string Count_Time)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_SpringSale_RemainTime_Count(Index , Count_Time); }
	}	
	
	/// <summary>
	/// Passes the picture ID through; no lookup happens here.
	/// </summary>
	public static void Set_GoodsList_MoonCard_Pictrue(GameObject TargetObject , int PicID)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_MoonCard_Pictrue(PicID); }
	}
	/// <summary>
	/// Same callback triple as the other button setters, forwarded to the month card button.
	/// </summary>
	public static void Set_GoodsList_MoonCard_Button(GameObject TargetObject , GameObject fun_target , string fun_name , int fun_par)
	{
		if(TargetObject != null) 
		{
			TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_MoonCard_Button(fun_target , fun_name , fun_par); 
		}
	}
	/// <summary>
	/// As with the other cost setters, Enough comes from the caller rather than being computed
	/// here.
	/// </summary>
	public static void Set_GoodsList_MoonCard_Cost(GameObject TargetObject , int Cost , bool Enough)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_MoonCard_Cost(Cost , Enough); }
	}		
	public static void Set_GoodsList_MoonCard_Time(GameObject TargetObject, int Day)
	{
	}	
	
	
	/// <summary>
	/// The RandomPack setters below each configure one control by forwarding; none depends on
	/// another having been called first in this class.
	/// </summary>
	public static void Set_GoodsList_RandomPack_Pictrue(GameObject TargetObject ,int PictrueID)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_RandomPack_Pictrue(PictrueID); }
	}
	public static void Set_GoodsList_RandomPack_ButtonAddTicket(GameObject TargetObject , GameObject fun_target , string fun_name , int fun_par)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_RandomPack_ButtonAddTicket(fun_target , fun_name , fun_par); }
	}
	/// <summary>
	/// Number is forwarded unchanged; the ticket count is not checked against any cost here.
	/// </summary>
	public static void Set_GoodsList_RandomPack_TicketNumber(GameObject TargetObject ,int Number)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_RandomPack_TicketNumber(Number); }
	}
	public static void Set_GoodsList_RandomPack_Button_Draw(GameObject TargetObject , GameObject fun_target , string fun_name , int fun_par)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_RandomPack_Button_Draw(fun_target , fun_name , fun_par); }
	}
	
	/// <summary>
	/// The ten-draw button gets its own callback triple, separate from the single draw's, so each
	/// can call a different method.
	/// </summary>
	public static void Set_GoodsList_RandomPack_Button_TenTimeDraw(GameObject TargetObject  , GameObject fun_target , string fun_name , int fun_par)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_RandomPack_Button_TenTimeDraw(fun_target , fun_name , fun_par); }
	}
	
	
		
	
	/// <summary>
	/// Active is passed as given; the Esc, BuyOne and BuyTen setters below configure controls under
	/// the same BuyTicketActive prefix.
	/// </summary>
	public static void Set_GoodsList_RandomPack_BuyTicketActive(GameObject TargetObject , bool Active)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_RandomPack_BuyTicketActive(Active); }
	}
	public static void Set_GoodsList_RandomPack_BuyTicketActive_ButtonEsc(GameObject TargetObject , GameObject fun_target , string fun_name , int fun_par)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_RandomPack_BuyTicketActive_ButtonEsc(fun_target , fun_name , fun_par); }
	}	
	public static void Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyOne(GameObject TargetObject , GameObject fun_target , string fun_name , int fun_par)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyOne(fun_target , fun_name , fun_par); }
	}
	public static void Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyTen(GameObject TargetObject , GameObject fun_target , string fun_name , int fun_par)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyTen(fun_target , fun_name , fun_par); }
	}
	/// <summary>
	/// Cost and Enough for the single-ticket purchase; the ten-ticket version takes its own pair,
	/// and neither is derived from the other here.
	/// </summary>
	public static void Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyOneCost(GameObject TargetObject , int Cost , bool Enough)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyOneCost(Cost , Enough); }
	}
	public static void Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyTenCost(GameObject TargetObject , int Cost , bool Enough)
	{
		if(TargetObject != null) {TargetObject.GetComponent<UI_Mall_Data>().Set_GoodsList_RandomPack_BuyTicketActive_ButtonBuyTenCost(Cost , Enough);}
	}






	/// <summary>
	/// Takes the list type plus icon, name and description IDs; Close_Info closes the view again.
	/// </summary>
	public static void ShowGoods_Info(GameObject TargetObject , UI_Type_Mall type , int IconID , int NameID , int DescID)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().ShowGoods_Info(type , IconID , NameID , DescID); }
	}
	public static void Close_Info(GameObject TargetObject)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Close_Info(); }
	}
	
	/// <summary>
	/// Looks up UI_Build_BlackMarket_Data rather than UI_Mall_Data, so TargetObject must carry that
	/// component for this call.
	/// </summary>
	public static void Show_ItemGet_Table(GameObject TargetObject ,UI_Struct_ComplexItem ItmeStruct)
	{
		if(TargetObject != null) {TargetObject.GetComponent<UI_Build_BlackMarket_Data>().Show_ItemGet_Table(ItmeStruct);}
	}
	#endregion
	
	#region GetGameObject
	/// <summary>
	/// Returns null when TargetObject is null, so callers must check the result before using it.
	/// </summary>
	public static GameObject GetShopMainListCard_Obj(GameObject TargetObject ,int index)
	{
		if(TargetObject != null)
		{
			return TargetObject.GetComponent<UI_Mall_Data>().GetShopMainListCard_Obj(index);
		}
		return null;
	}
	#endregion
	
	#region GetDataStruct
	/// <summary>
	/// Null-root behaviour matches the other getters: a null TargetObject yields a null Camera.
	/// </summary>
	public static Camera GetTopMainCam(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			return TargetObject.GetComponent<UI_Mall_Data>().GetTopMainCam();
		}
		return null;
	}
	/// <summary>
	/// Returns the Esc button's GameObject, or null for a null root.
	/// </summary>
	public static GameObject GetButtonEsc(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			return TargetObject.GetComponent<UI_Mall_Data>().GetButtonEsc();
		}
		return null;
	}
	/// <summary>
	/// Separate from GetTopMainCam: each returns the Camera the component gives back from its own
	/// getter.
	/// </summary>
	public static Camera GetMainCam(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			return TargetObject.GetComponent<UI_Mall_Data>().GetMainCam();
		}
		return null;
	}	
	
	/// <summary>
	/// Like every getter in this region, returns null rather than throwing when the root is null.
	/// </summary>
	public static GameObject GetButtonRandomPack_Obj(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			return TargetObject.GetComponent<UI_Mall_Data>().GetButtonRandomPack_Obj();
		}
		return null;
	}
	/// <summary>
	/// Object getter for the ten-draw button, paired with GetButtonRandomPack_Obj for the single
	/// draw.
	/// </summary>
	public static GameObject GetButtonRandomPackTen_Obj(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			return TargetObject.GetComponent<UI_Mall_Data>().GetButtonRandomPackTen_Obj();
		}
		return null;
	}
	/// <summary>
	/// Object getter for the single ticket purchase button; GetButtonBuyTicketTen_Obj is the
	/// ten-ticket counterpart.
	/// </summary>
	public static GameObject GetButtonBuyTicket_Obj(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			return TargetObject.GetComponent<UI_Mall_Data>().GetButtonBuyTicket_Obj();
		}
		return null;
	}
	/// <summary>
	/// Returns null for a null root, like the other getters.
	/// </summary>
	public static GameObject GetButtonBuyTicketTen_Obj(GameObject TargetObject)
	{
		if(TargetObject != null)
		{
			return TargetObject.GetComponent<UI_Mall_Data>().GetButtonBuyTicketTen_Obj();
		}
		return null;
	}
	#endregion
	
	#region kUI
	/// <summary>
	/// Display/Disappear and Open/Close are two separate pairs, each forwarded to a method of the
	/// same name on the component.
	/// </summary>
	public static void Display(GameObject TargetObject)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Display(); }
	}
	public static void Disappear(GameObject TargetObject)
	{
		if(TargetObject != null ) { TargetObject.GetComponent<UI_Mall_Data>().Disappear(); }
	}
	public static void Open (GameObject TargetObject)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Open(); }
	}
	public static void Close(GameObject TargetObject)
	{
		if(TargetObject != null) { TargetObject.GetComponent<UI_Mall_Data>().Close(); }
	}
	#endregion
}
