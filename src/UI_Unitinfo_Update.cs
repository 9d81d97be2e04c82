/*
 * Holds the panel's widgets and writes unit data into them. Most labels get a localized prefix
 * from the UI_Manager string table followed by the value. Attack target, move type and priority
 * codes are mapped to further table strings. The type setters hide rows that do not apply and set
 * StateGrid.repositionNow so the remaining stat rows close up.
 */
using UnityEngine;

public class UI_Unitinfo_Update : MonoBehaviour 
{
	/// <summary>
	/// Its message target, function name and parameter are bound at runtime by SetButton_Close, not
	/// in the inspector.
	/// </summary>
	public UIButtonMessage_Plus	Button_esc;

	public UISprite		unitimage;

	public UILabel		unitname;

	public UILabel		unitrace;

	public UILabel	unitinfo;

	public UILabel		unitskillname;

	public UILabel	unitskillinfo;

	public UILabel		unitskillLevel;
	
	public UILabel		unitPatk ;

	public UILabel		unitMatk ;

	public UILabel		unitPDef ;
	
	public UILabel		unitMDef ;

	public UILabel		unithp ;

	public UILabel		unitrange ;

	public UILabel		unitview ;

	public UILabel		unitASpd ;
	
	public UILabel		unitspeed ;

	public UILabel		unittaget ;

	public UILabel		unitMoveType ;

	public UILabel		unitPTY ;

	public UILabel		unitStun;

	public UILabel		unitAntiStun;

	/// <summary>
	/// Lays out the stat row objects below; it must be told to reposition whenever rows are
	/// switched on or off.
	/// </summary>
	public UIGrid		StateGrid;

	/// <summary>
	/// Whole stat rows that the type setters toggle; the labels above only ever receive text.
	/// </summary>
	public GameObject	PAtk ;

	public GameObject	MAtk ;

	public GameObject	PDef ;

	public GameObject	MDef ;

	public GameObject	Hp ;

	public GameObject	Range ;

	public GameObject	View ;

	public GameObject	Speed ;

	public GameObject	ASpd ;
	
	public GameObject	MoveType ;

	public GameObject	Taget ;

	public GameObject	PTY ;

	public GameObject	Stun ;

	public GameObject	AntiStun ;

	public GameObject	Skill_Info ;


	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_esc, fun_target, fun_name,fun_par);
	}

	public void Setunitmain(int unit_id, int level)
	{
		// Uses the bust variant of the unit's head icon.
		unitimage.spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Bust,unit_id);
		// The result reads name(prefix level): a level-5 unit shows its name, then the table
		// prefix, a space and 5 inside the parentheses.
		unitname.text = UI_Manager.getInstance().Get_UnitInfo_UnitName(unit_id) + "(" + 
			UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 51) + " " + 
			level.ToString() + ")";
	}

	public void setunitrace(string race)
	{
		unitrace.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,3909) 
			+ " : " + race;
	}


	public void setunitinfo(string info)
	{
		unitinfo.gameObject.SetActive(true);
		unitinfo.text = info;
	}

	public void setunitskill(int Skill_ID, byte Skill_Level)
	{		
			unitskillname.text = UI_Manager.getInstance().Get_Skillinfo_NameString(Skill_ID);
			// The table string serves as a format string that receives the level as its first
			// argument.
			unitskillLevel.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,75),Skill_Level.ToString());

			// The two labels are placed from each other's widths: a name width of 100 puts the
			// level at x 55, y -1, and a level width of 20 puts the name at x -12, y -25.
			unitskillLevel.transform.localPosition = new Vector3(unitskillname.width/2f + 5 ,-1);
			unitskillname.transform.localPosition = new Vector3(-unitskillLevel.width/2f-2,-25);
	}

	public void setunitskillinfo(string Skillinfo)
	{
		unitskillinfo.text = Skillinfo;	
	}

	public void SetTacticalIntroduced(string Introduced)
	{
	}

	

	public void setunitstate(UI_Unit_State unit_state)
	{
		// Each stat label is the table prefix followed directly by the number, with no separator
		// added here.
		unitPatk.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6215) + unit_state.PAtk.ToString();
		unitMatk.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6216) + unit_state.MAtk.ToString();
		unitPDef.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6217) + unit_state.PDef.ToString();
		unitMDef.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6218) + unit_state.MDef.ToString();
		unithp.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6202) + unit_state.Hp.ToString();
		unitrange.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6204) + unit_state.Range.ToString();
		unitview.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6206) + unit_state.View.ToString();
		unitspeed.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 6207) + unit_state.Speed.ToString();
		unitStun.text = UI_Manager.getInstance ().Get_String(StringReader_Type_Enum.UserInterface, 6225) + unit_state.Stun.ToString ();
		unitAntiStun.text = UI_Manager.getInstance ().Get_String(StringReader_Type_Enum.UserInterface, 6226) + unit_state.AntiStun.ToString ();

		

		// Three separate ifs: a target value that matches none of them leaves the label's previous
		// text in place.
		if(unit_state.Taget == (byte)Attack_Type_Enum.AttackType_Ground)
			unittaget.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6205) + 
				UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,3911);
		if(unit_state.Taget == (byte)Attack_Type_Enum.AttackType_Air)
			unittaget.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6205) + 
				UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,3910);
		if(unit_state.Taget == (byte)Attack_Type_Enum.AttackType_GroundAndAir)
			unittaget.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6205) + 
				UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,3912);
		
		
		unitASpd.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6208) + unit_state.ASpeed.ToString();
		
		// A move type other than land or fly likewise leaves the label unchanged; def buildings
		// and traps hide this row anyway.
		if(unit_state.m_MoveType == (byte)Move_Type_Enum.MoveType_Land)
			unitMoveType.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6214) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,3911);
		if(unit_state.m_MoveType == (byte)Move_Type_Enum.MoveType_Fly)
			unitMoveType.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6214) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,3910);
		
		
		// Priority values outside 1 to 8 match no case, so the label keeps whatever text it had.
		switch(unit_state.PTY)
		{
		case 1:
			unitPTY.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6219) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,3922);
			break;
		case 2:
			unitPTY.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6219) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,3923);
			break;
		case 3:
			unitPTY.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6219) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,3924);
			break;
		case 4:
			unitPTY.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6219) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,3925);
			break;
		case 5:
			unitPTY.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6219) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,3922);
			break;
		case 6:
			unitPTY.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6219) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,3926);
			break;
		case 7:
			unitPTY.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6219) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,3927);
			break;
		case 8:
			unitPTY.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,6219) + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,3927);
			break;
		}
		
	}

	/// <summary>
	/// Def buildings hide the description, move type, speed, view and race rows before the grid
	/// relays out the remaining rows.
	/// </summary>
	public void Set_UnitType_DefBuilding()
	{
		unitinfo.gameObject.SetActive(false);

		MoveType.SetActive(false);
		Speed.SetActive(false);
		View.SetActive(false);
		unitrace.gameObject.SetActive(false);

		StateGrid.repositionNow = true;
	}

	/// <summary>
	/// Traps hide the same rows as def buildings, plus attack speed and HP.
	/// </summary>
	public void Set_UnitType_Trap()
	{

		unitinfo.gameObject.SetActive(false);

		MoveType.SetActive(false);
		ASpd.SetActive(false);
		Speed.SetActive(false);
		Hp.SetActive(false);
		View.SetActive(false);
		unitrace.gameObject.SetActive(false);

		StateGrid.repositionNow = true;

	}

	public void Set_UnitType_HealingUnit(int healing)
	{
	}
}
