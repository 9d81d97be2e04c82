/*
 * Shows population and area figures for a main area and an outer area, with each value label
 * paired to a caption label. Every value label is placed at its caption's width minus 140 on x, so
 * it sits after the caption text. Open_Page activates the panel and realigns all six values, and
 * each setter realigns its own label after changing the text. The setters write the base number
 * and add a coloured ' + n' suffix only when the increase is positive.
 */
using UnityEngine;

public class UI_Build_Info_Update_Defence : MonoBehaviour
{
    public GameObject Main_obj;
    public GameObject out_side_Info;
    /// <summary>
    /// This object is only ever hidden in this class.
    /// </summary>
    public GameObject out_side_lock;

    public UILabel Label_Lock_Info;

    public UILabel Label_main_side_pop_L;
    public UILabel Label_main_side_pop;
    public UILabel Label_main_build_pop_L;
    public UILabel Label_main_build_pop;
    public UILabel Label_main_area_L;
    public UILabel Label_main_area;
    public UILabel Label_out_side_pop_L;
    public UILabel Label_out_side_pop;
    public UILabel Label_out_build_pop_L;
    public UILabel Label_out_build_pop;
    public UILabel Label_out_area_L;
    public UILabel Label_out_area;

    public void Open_Page()
    {
        Main_obj.SetActive(true);
        // With a caption 200 units wide, the value lands at x 60; y and z keep their current
        // values.
        Label_main_side_pop.transform.localPosition = new Vector3(Label_main_side_pop_L.width - 140, Label_main_side_pop.transform.localPosition.y, Label_main_side_pop.transform.localPosition.z);
        Label_main_build_pop.transform.localPosition = new Vector3(Label_main_build_pop_L.width - 140, Label_main_build_pop.transform.localPosition.y, Label_main_build_pop.transform.localPosition.z);
        Label_main_area.transform.localPosition = new Vector3(Label_main_area_L.width - 140, Label_main_area.transform.localPosition.y, Label_main_area.transform.localPosition.z);

        Label_out_side_pop.transform.localPosition = new Vector3(Label_out_side_pop_L.width - 140, Label_out_side_pop.transform.localPosition.y, Label_out_side_pop.transform.localPosition.z);
        Label_out_build_pop.transform.localPosition = new Vector3(Label_out_build_pop_L.width - 140, Label_out_build_pop.transform.localPosition.y, Label_out_build_pop.transform.localPosition.z);
        Label_out_area.transform.localPosition = new Vector3(Label_out_area_L.width - 140, Label_out_area.transform.localPosition.y, Label_out_area.transform.localPosition.z);
    }

    public void Close_Page()
    {
        Main_obj.SetActive(false);
    }

    public void Set_Outarea_Lock(bool Lock)
    {
        // Hides the outer-area lock object.
        out_side_lock.SetActive(false);
    }

    public void Set_OutSide_unLock_Level(int UnLock)
    {
        // Inserts the unlock level into a UserInterface format string.
        Label_Lock_Info.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1939), UnLock.ToString());
    }


    public void Set_Mainarea_Info_pop(int Pop,int Popadd)
    {
        // A Pop of 12 with a Popadd of 3 reads "12 + 3" with the suffix coloured; a Popadd of 0 or
        // less shows just "12".
        if (Popadd > 0)
        {
            Label_main_side_pop.text = Pop.ToString() + "[58FF00] + " + Popadd.ToString() + "[-]";
        }
        else
        {
            Label_main_side_pop.text = Pop.ToString();
        }
        // Realigned after the text change so the value stays tied to its caption's width.
        Label_main_side_pop.transform.localPosition = new Vector3(Label_main_side_pop_L.width - 140, Label_main_side_pop.transform.localPosition.y, Label_main_side_pop.transform.localPosition.z);
    }

    public void Set_Mainarea_Info_Buildpop(int Pop, int Popadd)
    {
        if (Popadd > 0)
        {
            // Builds the same coloured suffix as the population setter, for the building figure.
            Label_main_build_pop.text = Pop.ToString() + "[58FF00] + " + Popadd.ToString() + "[-]";
        }
        else
        {
            Label_main_build_pop.text = Pop.ToString();
        }
        Label_main_build_pop.transform.localPosition = new Vector3(Label_main_build_pop_L.width - 140, Label_main_build_pop.transform.localPosition.y, Label_main_build_pop.transform.localPosition.z);
    }

    public void Set_Mainarea_Info_Area(int Area, int Area_add)
    {
        // The area uses the same rule: a suffix only for a positive Area_add.
        if (Area_add > 0)
        {
            Label_main_area.text = Area.ToString() + "[58FF00] + " + Area_add.ToString() + "[-]";
        }
        else
        {
            Label_main_area.text = Area.ToString();
        }
        Label_main_area.transform.localPosition = new Vector3(Label_main_area_L.width - 140, Label_main_area.transform.localPosition.y, Label_main_area.transform.localPosition.z);
    }

    /// <summary>
    /// The outer-area setters follow the same pattern as the main-area ones, writing to the
    /// Label_out_* labels.
    /// </summary>
    public void Set_Outarea_Info_pop(int Pop, int Popadd)
    {
        if (Popadd > 0)
        {
            Label_out_side_pop.text = Pop.ToString() + "[58FF00] + " + Popadd.ToString() + "[-]";
        }
        else
        {
            Label_out_side_pop.text = Pop.ToString();
        }
        Label_out_side_pop.transform.localPosition = new Vector3(Label_out_side_pop_L.width - 140, Label_out_side_pop.transform.localPosition.y, Label_out_side_pop.transform.localPosition.z);
    }

    public void Set_Outarea_Info_Buildpop(int Pop, int Popadd)
    {
        if (Popadd > 0)
        {
            Label_out_build_pop.text = Pop.ToString() + "[58FF00] + " + Popadd.ToString() + "[-]";
        }
        else
        {
            Label_out_build_pop.text = Pop.ToString();
        }
        Label_out_build_pop.transform.localPosition = new Vector3(Label_out_build_pop_L.width - 140, Label_out_build_pop.transform.localPosition.y, Label_out_build_pop.transform.localPosition.z);
    }

    public void Set_Outarea_Info_Area(int Area, int Area_add)
    {
        if (Area_add > 0)
        {
            Label_out_area.text = Area.ToString() + "[58FF00] + " + Area_add.ToString() + "[-]";
        }
        else
        {
            Label_out_area.text = Area.ToString();
        }
        // The outer area's value is placed from its caption width minus 140, as in the other
        // setters.
        Label_out_area.transform.localPosition = new Vector3(Label_out_area_L.width - 140, Label_out_area.transform.localPosition.y, Label_out_area.transform.localPosition.z);
    }
}
