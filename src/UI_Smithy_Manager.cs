/*
 * Forwards calls for the smithy screen to the UI_Smithy_Data component on a host GameObject. Each
 * method looks the component up with GetComponent on every call and passes its other arguments to
 * the component method of the same or a near-identical name. Nothing is stored here, so calls are
 * linked only through that component. Callers wire buttons, switch between the forge, store and
 * improvement pages, fill their lists, and read back button objects or positions. With a null
 * host, void methods do nothing and getters return Vector3.zero, null or 0. A host without the
 * component makes the forwarded call throw instead of being skipped.
 */
using UnityEngine;
using inch.dramevo;

/// <summary>
/// Has no fields. Every member acts on whichever host is passed in, so the same methods can drive
/// any object that carries a UI_Smithy_Data component.
/// </summary>
public class UI_Smithy_Manager 
{
	/// <summary>
	/// The depth is passed through with no range check, so any clamping is left to the component.
	/// </summary>
	public static void SetCameraDepth(GameObject TargetObject,int Depth)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Smithy_Data>().SetCameraDepth(Depth);
		}
	}

    /// <summary>
    /// The level is forwarded unchecked. A null host leaves whatever level the component already
    /// shows.
    /// </summary>
    public static void SetBuild_LeveL(GameObject TargetObject, int level)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().SetBuild_LeveL(level);
        }
    }


	/// <summary>
	/// Button wiring takes a target object, a method name and an int argument and forwards all
	/// three as given. Nothing here checks the name against the target.
	/// </summary>
	public static void Mainpage_Set_Button_Close(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{	
			TargetObject.GetComponent<UI_Smithy_Data>().Mainpage_Set_Button_Close(fun_target,fun_name,fun_par);
		}
	}
	/// <summary>
	/// Uses the same target, name and argument wiring as the close button, applied to the main
	/// page's forge button.
	/// </summary>
	public static void Mainpage_SetButton_Forge(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{	
			TargetObject.GetComponent<UI_Smithy_Data>().Mainpage_SetButton_Forge(fun_target,fun_name,fun_par);
		}
	}
    /// <summary>
    /// Only switches the forge button's new-item marker: false hides it, true shows it. A null host
    /// leaves it as it was.
    /// </summary>
    public static void Mainpage_SetForge_NewMark_Visable(GameObject TargetObject, bool Visable)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().Mainpage_SetForge_NewMark_Visable(Visable);
        }
    }
	/// <summary>
	/// Same wiring pattern, for the store button on the main page.
	/// </summary>
	public static void Mainpage_SetButton_Store(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{	
			TargetObject.GetComponent<UI_Smithy_Data>().Mainpage_SetButton_Store(fun_target,fun_name,fun_par);
		}
	}
    /// <summary>
    /// Same wiring pattern, for the improvement button on the main page.
    /// </summary>
    public static void Mainpage_SetButton_Improved(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().Mainpage_SetButton_Improved(fun_target, fun_name, fun_par);
        }
    }

	/// <summary>
	/// Returns Vector3.zero for a null host, so callers cannot tell a missing host from a button
	/// that really sits at the origin. Check the host first if that difference matters.
	/// </summary>
	public static Vector3 GetButton_Forge_Position(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			return TargetObject.GetComponent<UI_Smithy_Data>().GetButton_Forge_Position();
		}
		return Vector3.zero;
	}
	/// <summary>
	/// Returns null for a null host, so code that uses the button object needs its own null check.
	/// </summary>
	public static GameObject GetButton_Forge_Obj(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			return TargetObject.GetComponent<UI_Smithy_Data>().GetButton_Forge_Obj();
		}
		return null;
	}

	
	/// <summary>
	/// Has the same Vector3.zero fallback as the forge button position, so the same ambiguity
	/// applies.
	/// </summary>
	public static Vector3 GetButton_Store_Position(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			return TargetObject.GetComponent<UI_Smithy_Data>().GetButton_Store_Position();
		}
		return Vector3.zero;
	}

    
	/// <summary>
	/// Returns null for a null host, like the other object getters.
	/// </summary>
	public static GameObject GetButton_Store_Obj(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			return TargetObject.GetComponent<UI_Smithy_Data>().GetButton_Store_Obj();
		}
		return null;
	}
    /// <summary>
    /// Uses the same zero-vector fallback for the improvement button.
    /// </summary>
    public static Vector3 GetButton_Improved_Position(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_Smithy_Data>().GetButton_Improved_Position();
        }
        return Vector3.zero;
    }

    /// <summary>
    /// Null for a null host, otherwise the component's improvement button object.
    /// </summary>
    public static GameObject GetButton_Improved_Obj(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_Smithy_Data>().GetButton_Improved_Obj();
        }
        return null;
    }

    /// <summary>
    /// Returns the camera the component reports, or null for a null host. The component lookup is
    /// repeated on each call and nothing is cached.
    /// </summary>
    public static Camera Get_MainCam(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_Smithy_Data>().Get_MainCam();
        }
        return null;
    }


    /// <summary>
    /// Sets one material slot: Indexl selects the slot, IconID the icon and number the count. All
    /// three are forwarded as given, with no bounds check on Indexl here.
    /// </summary>
    public static void Mainpage_Set_Material_Number(GameObject TargetObject,int Indexl, int IconID, int number)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().Mainpage_Set_Material_Number(Indexl,IconID,number);
        }
    }
    
    /// <summary>
    /// The argument is typed object rather than int, so any value can be passed along for the
    /// slot's click. A value type such as an int is boxed on the way.
    /// </summary>
    public static void Mainpage_Set_Material_Click_Button(GameObject TargetObject, int Indexl, GameObject fun_target, string fun_name, object fun_par)
    {
        if (TargetObject != null)
        {   
            TargetObject.GetComponent<UI_Smithy_Data>().Mainpage_Set_Material_Click_Button(Indexl, fun_target, fun_name, fun_par);
        }
    }


    /// <summary>
    /// Takes only the host and calls the component's forge switch. The three ChangeTo methods
    /// differ only in which component method they reach.
    /// </summary>
    public static void ChangeToForge(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ChangeToForge();
        }
    }

    /// <summary>
    /// Calls the component's store switch.
    /// </summary>
    public static void ChangeToStore(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ChangeToStore();
        }
    }

    /// <summary>
    /// Calls the component's improvement switch.
    /// </summary>
    public static void ChangeToImproved(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ChangeToImproved();
        }
    }


    /// <summary>
    /// Each Close*_Page method mirrors a ChangeTo* method, forwarding to the matching close method
    /// on the component.
    /// </summary>
    public static void CloseForge_Page(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().CloseForge_Page();
        }
    }

    /// <summary>
    /// Calls the component's store close method.
    /// </summary>
    public static void CloseStore_Page(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().CloseStore_Page();
        }
    }

    /// <summary>
    /// Calls the component's improvement close method.
    /// </summary>
    public static void CloseImproved_Page(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().CloseImproved_Page();
        }
    }
	


	/// <summary>
	/// Wires the forge page's return button with the same target, name and int argument pattern as
	/// the main page buttons.
	/// </summary>
	public static void ForgePage_Set_Button_Return(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_Set_Button_Return(fun_target, fun_name, fun_par);
		}
	}

    /// <summary>
    /// Unlike most members, this is an instance method, so it is called through a UI_Smithy_Manager
    /// object rather than the class name. Otherwise it forwards exactly like its forge counterpart.
    /// </summary>
    public void ImprovedPage_Set_Button_Return(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ImprovedPage_Set_Button_Return(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// Wires the forge page's create button with the same three values.
    /// </summary>
    public static void ForgePage_Set_Button_Create(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_Set_Button_Create(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// Wires the improvement page's action button with the same three values.
    /// </summary>
    public static void ImprovedPage_Set_Button_Improved(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ImprovedPage_Set_Button_Improved(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// CanCreate is the only input, so the caller decides whether creation is possible and this
    /// call only shows that state on the button.
    /// </summary>
    public static void ForgePage_Set_Button_Create_Color(GameObject TargetObject, bool CanCreate)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_Set_Button_Create_Color(CanCreate);
        }
    }

    /// <summary>
    /// Does the same as the create-button colour call, for the improvement page's button.
    /// </summary>
    public static void ImprovedPage_Set_Button_Improved_Color(GameObject TargetObject, bool CanCreate)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ImprovedPage_Set_Button_Improved_Color(CanCreate);
        }
    }


    /// <summary>
    /// Cost and enough are separate inputs, and this call never compares one with the other. The
    /// caller works out enough: for example, a Cost of 500 against a balance of 300 should be
    /// passed with enough false.
    /// </summary>
    public static void ForgePage_Set_Create_Cost(GameObject TargetObject, int Cost, bool enough)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_Set_Create_Cost(Cost, enough);
        }
    }

    /// <summary>
    /// Mirrors the forge cost call for the improvement page. The caller still computes the enough
    /// flag.
    /// </summary>
    public static void ImprovedPage_Set_Improved_Cost(GameObject TargetObject, int Cost, bool enough)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ImprovedPage_Set_Improved_Cost(Cost, enough);
        }
    }


	/// <summary>
	/// Wires one equipment-type tab. Type picks the tab that receives the target, name and int
	/// argument, so call it once for each type whose tab should respond.
	/// </summary>
	public static void ForgePage_SetButton_ChangeListCrads(GameObject TargetObject, EquipTypeEnum Type, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_SetButton_ChangeListCrads(Type, fun_target, fun_name, fun_par);
		}
	}


	/// <summary>
	/// Forwards only the type. There is no check here that a list exists for that type.
	/// </summary>
	public static void ForgePage_ChangeToList(GameObject TargetObject, EquipTypeEnum Type)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_ChangeToList(Type);
		}
	}

	/// <summary>
	/// index is forwarded without checking it against the count given to
	/// ForgePage_Set_ScrollList_Number.
	/// </summary>
	public static void ForgePage_Set_ScrollList_InCheck(GameObject TargetObject, int index)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_Set_ScrollList_InCheck(index);
		}
	}
	
    /// <summary>
    /// The clean, count and per-index setters all act on the same component list. Nothing here
    /// orders them, so the caller must call them in a sensible sequence.
    /// </summary>
    public static void ForgePage_Clean_ScrollList(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_Clean_ScrollList();
        }
    }
	
    /// <summary>
    /// Number is forwarded unchanged. Zero or negative values are not filtered here.
    /// </summary>
    public static void ForgePage_Set_ScrollList_Number(GameObject TargetObject, int Number)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_Set_ScrollList_Number(Number);
        }
    }

	/// <summary>
	/// Fills one entry at index from ScrollStruct and wires its click with the target, name and int
	/// argument.
	/// </summary>
	public static void ForgePage_Set_ScrollList(GameObject TargetObject, int index, UI_Struct_ListBaseInfo ScrollStruct, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_Set_ScrollList(index, ScrollStruct, fun_target, fun_name, fun_par);
		}
	}

	/// <summary>
	/// Sets the stored-count display for the entry at index. The index is not checked here.
	/// </summary>
	public static void ForgePage_Set_ScrollList_Store_Number(GameObject TargetObject, int index,int Number)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_Set_ScrollList_Store_Number(index, Number);
		}
	}

	/// <summary>
	/// Sets the createable flag for a single entry, not for the whole list.
	/// </summary>
	public static void ForgePage_Set_ScrollList_isCreateable(GameObject TargetObject, int index, bool isCreateable)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_Set_ScrollList_isCreateable(index,isCreateable);
		}
	}
    /// <summary>
    /// Shows or hides the new marker on the entry at index.
    /// </summary>
    public static void ForgePage_Set_ScrollList_isNew(GameObject TargetObject, int index, bool Show)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_Set_ScrollList_isNew(index,Show);
        }
    }

    /// <summary>
    /// Fills one exclusive-list entry. HeroIcon travels as a separate int next to the equipment
    /// info, and click wiring follows the int-argument pattern.
    /// </summary>
    public static void ImprovedPage_Set_ExclusiveList(GameObject TargetObject, int index, UI_Struct_ListBaseInfo EquipInfo, int HeroIcon, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ImprovedPage_Set_ExclusiveList(index, EquipInfo, HeroIcon, fun_target, fun_name, fun_par);
        }
    }


    /// <summary>
    /// Sets the upgradeable flag for a single exclusive-list entry.
    /// </summary>
    public static void ImprovedPage_Set_ExclusiveList_Upgrageable(GameObject TargetObject, int index, bool Upgrageable)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ImprovedPage_Set_ExclusiveList_Upgrageable(index, Upgrageable);
        }
    }
    
    /// <summary>
    /// The equipment struct and heroIconId are forwarded together as given.
    /// </summary>
    public static void ForgePage_Set_CreateInfo(GameObject TargetObject, UI_Struct_EquipSimple EquipStruct, int heroIconId)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_Set_CreateInfo(EquipStruct, heroIconId);
        }
    }

    /// <summary>
    /// Does the same as the forge create info, for the improvement page.
    /// </summary>
    public static void ImprovedPage_Set_ImprovedInfo(GameObject TargetObject, UI_Struct_EquipSimple EquipStruct,int heroIconId)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ImprovedPage_Set_ImprovedInfo(EquipStruct, heroIconId);
        }
    }

    /// <summary>
    /// Uses an object argument, like the material click buttons, so non-int values can be passed
    /// along.
    /// </summary>
    public static void ImprovedPage_Set_Improved_InfoButton(GameObject TargetObject, GameObject fun_target, string fun_name, object fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ImprovedPage_Set_Improved_InfoButton(fun_target, fun_name, fun_par);
        }
    }
		
    /// <summary>
    /// Clears the exclusive list. Refilling it needs fresh ImprovedPage_Set_ExclusiveList calls.
    /// </summary>
    public static void ImprovedPage_Clean_ExclusiveList(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ImprovedPage_Clean_ExclusiveList();
        }
    }
	
    /// <summary>
    /// Clears the forge material list before new ForgePage_Set_MaterialList entries are set.
    /// </summary>
    public static void ForgePage_ClearMaterialList(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_ClearMaterialList();
        }
    }

    /// <summary>
    /// Clears the improvement page's material list.
    /// </summary>
    public static void ImprovedPage_ClearMaterialList(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ImprovedPage_ClearMaterialList();
        }
    }
	/// <summary>
	/// have_num and need_num are passed as raw counts, for example 3 held against 5 needed. Any
	/// comparison or shortfall display is left to the component.
	/// </summary>
	public static void ForgePage_Set_MaterialList(GameObject TargetObject, int index, UI_Struct_ListBaseInfo MaterialInfo,int have_num, int need_num, GameObject fun_target, string fun_name, object fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_Set_MaterialList(index, MaterialInfo, have_num, need_num, fun_target, fun_name, fun_par);
		}
	}

    /// <summary>
    /// Same as the forge material entry, on the improvement page, with the same raw counts and
    /// object argument.
    /// </summary>
    public static void ImprovedPage_Set_MaterialList(GameObject TargetObject, int index, UI_Struct_ListBaseInfo MaterialInfo, int have_num, int need_num, GameObject fun_target, string fun_name, object fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ImprovedPage_Set_MaterialList(index, MaterialInfo, have_num, need_num, fun_target, fun_name, fun_par);
        }
    }
	

    /// <summary>
    /// Forwards the level as given.
    /// </summary>
    public static void ForgePage_Set_RefuseInfo(GameObject TargetObject, int level)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_Set_RefuseInfo(level);
        }
    }
	
	
	/// <summary>
	/// Show, Bar and Hide form a sequence the caller runs: show the creating overlay, update its
	/// bar as often as needed, then hide it. No timer or progress is kept here.
	/// </summary>
	public static void Show_UI_Createing(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Smithy_Data>().Show_UI_Createing();
		}
	}


	/// <summary>
	/// present is forwarded as a float with no clamping here.
	/// </summary>
	public static void Show_UI_Createing_Bar(GameObject TargetObject, float present)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Smithy_Data>().Show_UI_Createing_Bar(present);
		}
	}
	
	
	/// <summary>
	/// Hides the creating overlay. Nothing here checks whether it was shown first.
	/// </summary>
	public static void Hide_UI_Createing(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Smithy_Data>().Hide_UI_Createing();
		}
	}
	
	
    /// <summary>
    /// Wires the forge page's disposal button with the int-argument pattern.
    /// </summary>
    public static void ForgePage_Set_Disposal_Button(GameObject TargetObject,GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_Set_Disposal_Button(fun_target, fun_name, fun_par);
        }
    }
    


    /// <summary>
    /// Turns the disposal panel on or off through the component.
    /// </summary>
    public static void ForgePage_Set_Disposal_UI_Active(GameObject TargetObject, bool active)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_Set_Disposal_UI_Active(active);
        }
    }
    
	
    /// <summary>
    /// Sets the disposal panel's icon from IconStruct.
    /// </summary>
    public static void Set_Disposal_UI_Icon(GameObject TargetObject, UI_Struct_ListBaseInfo IconStruct)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().Set_Disposal_UI_Icon(IconStruct);
        }
    }



    /// <summary>
    /// The confirm button takes an object argument, so a non-int value can be passed along.
    /// </summary>
    public static void ForgePage_Set_Disposal_UI_ConfirmButton(GameObject TargetObject, GameObject fun_target, string fun_name, object fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_Set_Disposal_UI_ConfirmButton(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// The public name ends in CannelButton, but the component method it reaches is
    /// ForgePage_Set_Disposal_UI_CancelButton. Search for both names when tracing calls.
    /// </summary>
    public static void ForgePage_Set_Disposal_UI_CannelButton(GameObject TargetObject, GameObject fun_target, string fun_name, object fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_Set_Disposal_UI_CancelButton(fun_target, fun_name, fun_par);
        }
    }

    

    /// <summary>
    /// Count is forwarded as the upper limit with no check for zero or negative values.
    /// </summary>
    public static void ForgePage_Set_Disposal_Max_Count(GameObject TargetObject, int Count)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_Set_Disposal_Max_Count(Count);
        }
    }

    /// <summary>
    /// This is an instance method, like ImprovedPage_Set_Button_Return. It returns 0 for a null
    /// host, which looks the same as a real count of zero.
    /// </summary>
    public int ForgePage_Get_Disposal_Count(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_Smithy_Data>().ForgePage_Get_Disposal_Count();
        }
        return 0;
    }

    /// <summary>
    /// Returns null for a null host, otherwise the component's create button object.
    /// </summary>
    public static GameObject GetButtonCreate_Obj(GameObject TargetObjcet)
    {
        if (TargetObjcet != null)
        {
            return TargetObjcet.GetComponent<UI_Smithy_Data>().GetButtonCreate_Obj();
        }
        return null;
    }

    /// <summary>
    /// Null-host fallback is null, as with the other object getters.
    /// </summary>
    public static GameObject GetProducePageBack_Obj(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_Smithy_Data>().GetProducePageBack_Obj();
        }
        return null;
    }
    /// <summary>
    /// Returns the close button object, or null for a null host.
    /// </summary>
    public static GameObject GetProducePageCloseBtn_Obj(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_Smithy_Data>().GetProducePageCloseBtn_Obj();
        }
        return null;
    }

	/*----装备----------*/


	public static void StorePage_Set_Button_Return(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		// Store page members below use the same guarded forwarding. This one wires the store
		// page's return button.
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Smithy_Data>().StorePage_Set_Button_Return(fun_target, fun_name, fun_par);
		}
	}

	/// <summary>
	/// Wires the dismantle button with the int-argument pattern.
	/// </summary>
	public static void StorePage_Set_Button_Dismantle(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Smithy_Data>().StorePage_Set_Button_Dismantle(fun_target, fun_name, fun_par);
		}
	}

	/// <summary>
	/// Here fun_par is object, while the forge tab wiring takes an int.
	/// </summary>
	public static void StorePage_SetButton_ChangeListCrads(GameObject TargetObject, EquipTypeEnum Type, GameObject fun_target, string fun_name, object fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Smithy_Data>().StorePage_SetButton_ChangeListCrads(Type, fun_target, fun_name, fun_par);
		}
	}

	/// <summary>
	/// Forwards only the type to switch the store list.
	/// </summary>
	public static void StorePage_ChangeList(GameObject TargetObject, EquipTypeEnum Type)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Smithy_Data>().StorePage_ChangeList(Type);
		}
	}

    /// <summary>
    /// Fills one exclusive-equipment entry at index and wires its click.
    /// </summary>
    public static void StorePage_Set_ExclusiveEquipmentList(GameObject TargetObject, int index, UI_Struct_Equip EquipStruct, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().StorePage_Set_ExclusiveEquipmentList(index, EquipStruct, fun_target, fun_name, fun_par);
        }
    }

	/// <summary>
	/// Fills one entry of the regular equipment list at index.
	/// </summary>
	public static void StorePage_Set_EquipmentList(GameObject TargetObject, int index, UI_Struct_Equip EquipStruct, GameObject fun_target, string fun_name, int fun_par)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Smithy_Data>().StorePage_Set_EquipmentList(index, EquipStruct, fun_target, fun_name, fun_par);
		}
	}

	/// <summary>
	/// Takes only the host; the call forwards no data.
	/// </summary>
	public static void StorePage_Show_Equipment(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Smithy_Data>().StorePage_Show_Equipment();
		}
	}

	/// <summary>
	/// Length is forwarded unchecked. The per-index setters do not compare their index with it
	/// here.
	/// </summary>
	public static void StorePage_Set_EquipmentList_Length(GameObject TargetObject, int Length)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Smithy_Data>().StorePage_Set_EquipmentList_Length(Length);
		}
	}

    /// <summary>
    /// Forwards the equipment info struct as given.
    /// </summary>
    public static void StorePage_Set_EquipmentInfo(GameObject TargetObject, UI_Struct_EquipInfo EquipStruct)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().StorePage_Set_EquipmentInfo(EquipStruct);
        }
    }

    /// <summary>
    /// Like StorePage_Set_EquipmentInfo, plus a hero icon id sent as a separate int.
    /// </summary>
    public static void StorePage_Set_ExEquipmentInfo(GameObject TargetObject, UI_Struct_EquipInfo EquipStruct, int HeroIconID)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().StorePage_Set_ExEquipmentInfo(EquipStruct, HeroIconID);
        }
    }




    /// <summary>
    /// Forwards to the component's Show_Dismantlers_Warning.
    /// </summary>
    public static void Show_Dismantlers_Waring(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().Show_Dismantlers_Warning();
        }
    }

    /// <summary>
    /// Wires the warning dialog's receive button with the int-argument pattern.
    /// </summary>
    public static void DismantlersWarning_Set_Button_Receive(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().DismantlersWarning_Set_Button_Receive(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// Wires the warning dialog's cancel button the same way.
    /// </summary>
    public static void DismantlersWarning_Set_Button_Cancel(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().DismantlersWarning_Set_Button_Cancel(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// Sets the warning dialog's icon from the equipment struct.
    /// </summary>
    public static void DismantlersWarning_SetIcon(GameObject TargetObject, UI_Struct_EquipSimple EquipStruct)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().DismantlersWarning_SetIcon(EquipStruct);
        }
    }

    /// <summary>
    /// Takes only the host; no equipment data is passed.
    /// </summary>
    public static void Show_Dismantlers_Inexistence(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().Show_Dismantlers_Inexistence();
        }
    }

    /// <summary>
    /// Wires the single button of that dialog.
    /// </summary>
    public static void Dismantlers_Inexistence_Set_Button(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().Dismantlers_Inexistence_Set_Button(fun_target, fun_name, fun_par);
        }
    }

    /// <summary>
    /// Forwards to the component's Hide_Dismantlers_Warning.
    /// </summary>
    public static void Hide_Dismantlers_Waring(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().Hide_Dismantlers_Warning();
        }
    }

    /// <summary>
    /// Shows the dismantle view. Its entries are filled through Dismantlers_SetMaterialList.
    /// </summary>
    public static void Show_Dismantlers(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().Show_Dismantlers();
        }
    }

    /// <summary>
    /// index, type, Iconid and number are forwarded unchanged for one entry, with no bounds check
    /// here.
    /// </summary>
    public static void Dismantlers_SetMaterialList(GameObject TargetObject, int index, UI_Type_Equipment_Dismantler type, int Iconid, int number)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().Dismantlers_SetMaterialList(index, type, Iconid, number);
        }
    }

    /// <summary>
    /// Closes the dismantle view.
    /// </summary>
    public static void Close_Dismantlers(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Smithy_Data>().Close_Dismantlers();
        }
    }

    /// <summary>
    /// Returns null for a null host, otherwise the component's button object.
    /// </summary>
    public static GameObject GetStrengthenBtn_Obj(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            return TargetObject.GetComponent<UI_Smithy_Data>().GetStrengthenBtn_Obj();
        }
        return null;
    }

	#region animation
	// animation
	public static void Display(GameObject TargetObject)
	{
		// Display, Disappear, Open and Close only forward to the component methods of the same
		// name. Each returns as soon as that method returns.
		if (TargetObject != null) 
		{
			TargetObject.GetComponent<UI_Smithy_Data> ().Display ();
		}
	}

	public static void Disappear(GameObject TargetObject)
	{
		// Forwards to the component's Disappear.
		if (TargetObject != null) 
		{
			TargetObject.GetComponent<UI_Smithy_Data> ().Disappear ();
		}
	}

	public static void Open(GameObject TargetObject)
	{
		// Forwards to the component's Open.
		if (TargetObject != null) 
		{
			TargetObject.GetComponent<UI_Smithy_Data> ().Open ();
		}
	}

	public static void Close(GameObject TargetObject)
	{
		// Forwards to the component's Close.
		if (TargetObject != null) 
		{
			TargetObject.GetComponent<UI_Smithy_Data> ().Close ();
		}
	}
	#endregion


}
