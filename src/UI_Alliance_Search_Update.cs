/*
 * View component of the alliance search window that holds the widget references, writes values
 * into them and wires buttons through UI_Manager to methods named by string. SetPage_State
 * switches between the empty search page and the result page. The same input field is used both to
 * type a search name and to show the found alliance's name.
 */
using UnityEngine;

public class UI_Alliance_Search_Update : MonoBehaviour 
{
	public Camera M_camera;
	public UIButtonMessage_Plus Button_Close;
    public UIButtonMessage_Plus Button_Help;
    public UILabel Title;

    public UISprite AllianceIcon;
    public UIInput Input_Obj;
	public UILabel Alliance_Member;
	public UILabel AlliancePoint;
	public UILabel AllianceType;
	public UILabel AllianceBroadCast;

	public UIButtonMessage_Plus Button_Search;
	public UIButtonMessage_Plus Button_Join;

	public GameObject NoSearchType;
	public GameObject SearchedType;

	void Awake()
	{
        UI_Manager.SetButtonFunction(Button_Help, this.gameObject, "ShowHelp", 0);
        // Places the help button at the title's right edge, a quarter of the title's height above
        // its centre. For example, a title 200 wide and 40 high puts the button 100 to the right
        // and 10 up.
        Button_Help.transform.localPosition = new Vector3(Title.transform.localPosition.x + Title.width / 2,
            Title.transform.localPosition.y + Title.height / 4, Title.transform.localPosition.z);
	}

    void ShowHelp()
    {
        // Each click creates a new help panel, then shows it, loads the alliance help and points
        // it at the alliance camera.
        GameObject Tips_obj = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(Tips_obj);
        UI_Help_Manager.LoadHelp(Tips_obj, UI_Type_Help.Alliance);
        UI_Help_Manager.SetCam(Tips_obj, UI_Type_TargetCam.Alliance);
    }

    public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par);
    }

    public void SetButton_Search(GameObject fun_target, string fun_name, int fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Search, fun_target, fun_name, fun_par);
    }

    public void SetButton_Join_Visable(bool Visable)
    {
        Button_Join.gameObject.SetActive(Visable);
    }

    public void SetButton_Join(GameObject fun_target, string fun_name, object fun_par)
    {
        UI_Manager.SetButtonFunction(Button_Join, fun_target, fun_name, fun_par);
    }

    public void SetPage_State(bool Seached)
    {
        NoSearchType.SetActive(!Seached);
        SearchedType.SetActive(Seached);
        // Turning off the collider stops the input from being edited while a result is shown.
        Input_Obj.collider.enabled = !Seached;
    }

	public void SetAllianceIcon(int IconID)
	{
		AllianceIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, IconID);
	}

	public void SetAllianceBroadCast(string BroadCast)
	{
		AllianceBroadCast.text = BroadCast;
	}

	public void SetAllianceMemberCount(int Count, int MaxCount)
	{
		// Shown as count/max, for example 12/30.
		Alliance_Member.text = Count.ToString() + "/" + MaxCount.ToString();
	}

	public void SetAlliancePoint(int Point)
	{
		AlliancePoint.text = Point.ToString();
	}

	public void SetAllianceType(UI_Type_AllianceType type)
	{
		// Only Free and NeedApprove set text, so any other value leaves the previous label
		// unchanged.
		switch (type)
		{
			case UI_Type_AllianceType.Free:
				AllianceType.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 614);
				break;
			case UI_Type_AllianceType.NeedApprove:
				AllianceType.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 615);
				break;
		}
	}

	public void Set_Alliance_Name(string Name)
	{
		// The found name is written into the search input, replacing what was typed.
		Input_Obj.value = Name;
	}

	public string Get_Input_Name()
	{
		return Input_Obj.value;
	}
}
