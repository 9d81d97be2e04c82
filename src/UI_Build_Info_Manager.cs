/*
 * Static entry points for a building info window: each method takes the window's GameObject, does
 * nothing when it is null, and otherwise forwards its arguments to that object's
 * UI_Build_Info_Data component. No state is kept here, so the order of calls is whatever the
 * component accepts. The object must carry UI_Build_Info_Data; without it GetComponent returns
 * null and the forwarded call throws a NullReferenceException.
 */
using UnityEngine;


public class UI_Build_Info_Manager
{

    // ================================================================================================================================
    // 設定這個物件要顯示在那個相機下上

    public static void SetCameraDepth(GameObject TargetObject, int Depth)
    {
        // A null target makes this and every other wrapper a silent no-op, so callers get no sign
        // that the window was missing.
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Info_Data>().SetCameraDepth(Depth);
        }
    }

    // ================================================================================================================================

    public static void SetButton_Close(GameObject TargetObject, GameObject fun_target, string fun_name, int fun_par)
    {
        if (TargetObject != null)
        {
            // The close handler is given by target object, method name and int parameter, and the
            // component does the wiring.
            TargetObject.GetComponent<UI_Build_Info_Data>().SetButton_Close(fun_target, fun_name, fun_par);
        }
    }

    public static void SetInfo_Buildname(GameObject TargetObject, int build_id, int level)
    {
        if (TargetObject != null)
        {
            // Building id and level pass through unchanged; the name lookup happens in the
            // component.
            TargetObject.GetComponent<UI_Build_Info_Data>().SetInfo_Buildname(build_id, level);
        }
    }

    public static void SetCastleModle(GameObject TargetObject, int ModelId)
    {
        if (TargetObject != null)
        {
            // The model id goes through as given; this wrapper checks no range.
            TargetObject.GetComponent<UI_Build_Info_Data>().SetCastleModle(ModelId);
        }
    }

    public static void SetInfo_presentation(GameObject TargetObject, int level)
    {
        if (TargetObject != null)
        {
            // Only the level is passed; the text chosen for it is decided in the component.
            TargetObject.GetComponent<UI_Build_Info_Data>().SetInfo_presentation(level);
        }
    }
    //主城玩法介紹
    public static void SetMain_Info_Text(GameObject TargetObject, string Info_Text)
    {
        if (TargetObject != null)
        {
            // The text is forwarded as given, so any formatting must already be done by the
            // caller.
            TargetObject.GetComponent<UI_Build_Info_Data>().SetMain_Info_Text(Info_Text);
        }

    }

    public static void Barlistshow(GameObject TargetObject, int bar_number)
    {
        if (TargetObject != null)
        {
            // bar_number goes straight to the component without any range check here.
            TargetObject.GetComponent<UI_Build_Info_Data>().Barlistshow(bar_number);
        }
    }

    public static void SetNumberList_Number(GameObject TargetObject, int index, int now_value, int max_value)
    {
        // The only wrapper without braces; the forward still runs only for a non-null target.
        if (TargetObject != null)
            TargetObject.GetComponent<UI_Build_Info_Data>().SetNumberList_Number(index, now_value, max_value);
    }

    public static void SetNumberList_Number_UP(GameObject TargetObject, int index, int now_value, int up_value, int max_value)
    {
        if (TargetObject != null)
        {
            // Same as SetNumberList_Number plus up_value, with all four numbers forwarded in the
            // order received.
            TargetObject.GetComponent<UI_Build_Info_Data>().SetNumberList_Number_UP(index, now_value, up_value, max_value);
        }
    }

    public static void SetCastleIsMaxLevel(GameObject TargetObject, bool Max)
    {
        if (TargetObject != null)
        {
            // A plain bool switch; passing false is forwarded just like true.
            TargetObject.GetComponent<UI_Build_Info_Data>().SetCastleIsMaxLevel(Max);
        }
    }

    public static void SetBulidingList_Create(GameObject TargetObject, int Index, int BuildingIconId, int Level, bool New_Building)
    {
        if (TargetObject != null)
        {
            // Index, icon id, level and the new-building flag go through unchecked.
            TargetObject.GetComponent<UI_Build_Info_Data>().SetBulidingList_Create(Index, BuildingIconId, Level, New_Building);
        }
    }

    public static void SetInfo_BuildisMaxLevel(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            // Takes no arguments beyond the target, so it only toggles a fixed state in the
            // component.
            TargetObject.GetComponent<UI_Build_Info_Data>().SetInfo_BuildisMaxLevel();
        }
    }

    public static void SetBarList_Head(GameObject TargetObject, int index, string head_name)
    {
        if (TargetObject != null)
        {
            // The bar index is not checked here, just as in SetBarList_Label.
            TargetObject.GetComponent<UI_Build_Info_Data>().SetBarList_Head(index, head_name);
        }
    }

    public static void SetBarList_Label(GameObject TargetObject, int index, string info)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Info_Data>().SetBarList_Label(index, info);
        }
    }

    public static void SetUIto_Info(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            // Forwarded without arguments; what the switch changes is decided in the component.
            TargetObject.GetComponent<UI_Build_Info_Data>().SetUIto_Info();
        }
    }

    /// <summary>
    /// 轉換到防禦(外框為紅色)
    /// </summary>
    public static void Change_to_DenfendType(GameObject TargetObject)
    {
        if (TargetObject != null )
        {
            TargetObject.GetComponent<UI_Build_Info_Data>().Change_to_DenfendType();
        }
    }

    /// <summary>
    /// 轉換到一般(外框為銀色)
    /// </summary>
    public static void Change_to_MainType(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Info_Data>().Change_to_MainType();
        }
    }

    public static void SetInfo_Denfence_Level(GameObject TargetObject, int level)
    {
        if (TargetObject != null)
        {
            // The level is forwarded unchanged, like SetInfo_presentation does for the main page.
            TargetObject.GetComponent<UI_Build_Info_Data>().SetInfo_Denfence_Level(level);
        }
    }

    public static void SetInfo_DenfenceisMaxLevel(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            TargetObject.GetComponent<UI_Build_Info_Data>().SetInfo_DenfenceisMaxLevel();
        }
    }

    public static void SetDenfecnPage_Outarea_Lock(GameObject TargetObject , bool Lock )
    {
        if (TargetObject != null)
        {
            // Forwards to a differently named method, Set_Outarea_Lock; the SetDenfecnPage_
            // wrappers below all drop that prefix when forwarding.
            TargetObject.GetComponent<UI_Build_Info_Data>().Set_Outarea_Lock(Lock);
        }
    }

    public static void SetDenfecnPage_OutSide_unLock_Level(GameObject TargetObject , int UnLock)
    {
        if (TargetObject != null)
        {
            // The unlock level is passed on as a plain int with no range check here.
            TargetObject.GetComponent<UI_Build_Info_Data>().Set_OutSide_unLock_Level(UnLock);
        }
    }

    public static void SetDenfecnPage_Mainarea_Info_pop(GameObject TargetObject , int Pop , int Popadd)
    {
        if (TargetObject != null)
        {
            // Main-area and outer-area wrappers come in matching pop, Buildpop and Area triples,
            // each taking a current value and an added value.
            TargetObject.GetComponent<UI_Build_Info_Data>().Set_Mainarea_Info_pop( Pop , Popadd );
        }
    }


    public static void SetDenfecnPage_Mainarea_Info_Buildpop(GameObject TargetObject ,int Pop, int Popadd)
    {
        if (TargetObject != null)
        {
            // Same shape as the pop wrapper above, forwarding current and added values in that
            // order.
            TargetObject.GetComponent<UI_Build_Info_Data>().Set_Mainarea_Info_Buildpop( Pop , Popadd );
        }
    }

    public static void SetDenfecnPage_Mainarea_Info_Area(GameObject TargetObject , int Area, int Area_add)
    {
        if (TargetObject != null)
        {
            // Area and Area_add are forwarded in that order.
            TargetObject.GetComponent<UI_Build_Info_Data>().Set_Mainarea_Info_Area(Area ,Area_add);
        }
    }

    public static void SetDenfecnPage_Outarea_Info_pop(GameObject TargetObject, int Pop, int Popadd)
    {
        if (TargetObject != null)
        {
            // Outer-area twin of SetDenfecnPage_Mainarea_Info_pop with the same argument order.
            TargetObject.GetComponent<UI_Build_Info_Data>().Set_Outarea_Info_pop(Pop, Popadd);
        }
    }

    public static void SetDenfecnPage_Outarea_Info_Buildpop(GameObject TargetObject, int Pop, int Popadd)
    {
        if (TargetObject != null)
        {
            // Outer-area twin of the main-area Buildpop wrapper.
            TargetObject.GetComponent<UI_Build_Info_Data>().Set_Outarea_Info_Buildpop(Pop, Popadd);
        }
    }

    public static void SetDenfecnPage_Outarea_Info_Area(GameObject TargetObject, int Area, int Area_add)
    {
        if (TargetObject != null)
        {
            // Outer-area twin of the main-area Area wrapper.
            TargetObject.GetComponent<UI_Build_Info_Data>().Set_Outarea_Info_Area(Area, Area_add);
        }
    }

    // ================================================================================================================================
    // 設定這個物件要顯示要顯示

    public static void Display(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            // Display, Disappear, Open and Close only forward; whether calling one twice in a row
            // is harmless is up to the component.
            TargetObject.GetComponent<UI_Build_Info_Data>().Display();
        }
    }

    // ================================================================================================================================
    // 設定這個物件要可以消失

    public static void Disappear(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            // Passes no arguments, like Display above.
            TargetObject.GetComponent<UI_Build_Info_Data>().Disappear();
        }
    }

    // ================================================================================================================================
    // 打開介面

    public static void Open(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            // A null target is ignored here too, so opening a missing window does nothing.
            TargetObject.GetComponent<UI_Build_Info_Data>().Open();
        }
    }

    // ================================================================================================================================
    // 關閉介面

    public static void Close(GameObject TargetObject)
    {
        if (TargetObject != null)
        {
            // Forwarded like Open; a null target again makes this a no-op.
            TargetObject.GetComponent<UI_Build_Info_Data>().Close();
        }
    }
}
