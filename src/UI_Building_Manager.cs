/*
 * Forwards calls for a building panel to the UI_Building_Data component on that panel's
 * GameObject. Each method except the empty constructor returns early when the object is null.
 * Otherwise it fetches the component with GetComponent and calls the method of the same name with
 * the remaining arguments unchanged. The class holds no state, so the component is looked up again
 * on every call. Its only logic is the fallback result for a null object: nothing for setters, 0
 * for the count, Vector3.zero for positions and null for objects and cameras. Most members are
 * static, but some are instance methods and need a UI_Building_Manager object.
 */
using UnityEngine;

public class UI_Building_Manager
{
	/// <summary>
	/// The constructor sets nothing. An instance exists only to reach the non-static members:
	/// GetListCount, the List1 to List3 button, switch and New methods, Reset_BuildingList and
	/// Set_BranchUpgardeList_UpgardeInfo.
	/// </summary>
	public UI_Building_Manager()
	{
	}
	
	/// <summary>
	/// The null check guards only against a missing GameObject. The object must still carry a
	/// UI_Building_Data, because GetComponent returns null when the component is absent and the
	/// call on that result then throws a NullReferenceException. The same precondition holds for
	/// every forwarder in this class.
	/// </summary>
	public static void SetCameraDepth(GameObject TargetObject, int Depth)
	{
		if ( TargetObject != null )	
		{
			TargetObject.GetComponent<UI_Building_Data>().SetCameraDepth(Depth);
		}
	}

	/// <summary>
	/// This is an instance method, unlike most of its neighbours, so the caller needs a
	/// UI_Building_Manager object. It returns the component's count, or 0 when TargetObject is
	/// null, so the result alone cannot tell a null panel from an empty list.
	/// </summary>
	public int GetListCount( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			return TargetObject.GetComponent<UI_Building_Data>().GetListCount();
		}

		return 0;
	}

	/// <summary>
	/// The current and maximum level are passed together in one call. No check that Level stays at
	/// or below Max_Level is made here, so a pair such as 7 and 5 reaches the component as 7 and 5.
	/// </summary>
	public static void SetLevel( GameObject TargetObject, int Level, int Max_Level )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().SetLevel( Level, Max_Level );
		}
	}

	public static void SetListLevel( GameObject TargetObject, int Level )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().SetListLevel( Level );
		}
	}

	/// <summary>
	/// ModelId is forwarded untouched. Which icon it selects is decided inside UI_Building_Data,
	/// not here.
	/// </summary>
	public static void SetCastleIcon( GameObject TargetObject, int ModelId )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().SetCastleIcon( ModelId );
		}
	}
	
	/// <summary>
	/// The fun_target, fun_name and fun_par triple is passed through unchanged, and
	/// UI_Building_Data decides how to use it. Every button setter in this class takes this same
	/// triple, with an Index in front where the button belongs to a list row.
	/// </summary>
	public static void Set_Button_To_UpgardePage( GameObject TargetObject,
										   GameObject fun_target,
										   string fun_name,
										   int fun_par )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Button_To_UpgardePage( fun_target, fun_name, fun_par );	
		}
	}

	public static void Set_Button_To_BuildingListPage( GameObject TargetObject,
													   GameObject fun_target,
													   string fun_name,
													   int fun_par )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Button_To_BuildingListPage( fun_target, fun_name, fun_par );	
		}
	}

	public static void SetButton_Close( GameObject TargetObject,
								 GameObject fun_target,
								 string fun_name,
								 int fun_par )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().SetButton_Close ( fun_target, fun_name, fun_par );	
		}
	}

	/// <summary>
	/// SetGold, SetStone and SetGem each forward a single count with no clamping or formatting. A
	/// negative or very large value reaches the component exactly as given.
	/// </summary>
	public static void SetGold( GameObject TargetObject, int count )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().SetGold ( count );	
		}
	}

	public static void SetStone( GameObject TargetObject, int count )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().SetStone( count );	
		}
	}

	public static void SetGem( GameObject TargetObject, int count )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().SetGem ( count );	
		}
	}

	public static void Set_Button_AddGem( GameObject TargetObject,
									     GameObject fun_target,
									     string fun_name,
									     int fun_par )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Button_AddGem( fun_target, fun_name, fun_par );	
		}
	}
	
	/// <summary>
	/// haveNum and MaxNum travel as a pair. For example, 2 and 5 arrive as 2 and 5, and nothing
	/// here keeps haveNum within MaxNum.
	/// </summary>
	public static void SetWorkerNum( GameObject TargetObject, int haveNum, int MaxNum )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().SetWorkerNum( haveNum, MaxNum );	
		}
	}
	
	/// <summary>
	/// Persent is passed as a raw float. This layer neither scales nor clamps it, so the caller
	/// must supply whatever range the component expects.
	/// </summary>
	public static void SetWorkerSpeed( GameObject TargetObject, float Persent )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().SetWorkerSpeed( Persent );	
		}
	}
	
	public static void Set_Button_AddWorker( GameObject TargetObject,
									     GameObject fun_target,
									     string fun_name,
									     int fun_par )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Button_AddWorker( fun_target, fun_name, fun_par );	
		}
	}
	
	/// <summary>
	/// The list setters that take an Index pass it straight on without a bounds check. Keeping
	/// Index within the list size, which GetListCount reports, is left to the caller and the
	/// component.
	/// </summary>
	public static void SetBuildingList_Button( GameObject TargetObject,
											   int Index,
											   GameObject fun_target,
											   string fun_name,
											   int fun_par )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().SetBuildingList_Button( Index, fun_target, fun_name, fun_par );	
		}
	}
	
	public static void SetBuildingList_InfoButton( GameObject TargetObject,
											   int Index,
											   GameObject fun_target,
											   string fun_name,
											   int fun_par )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().SetBuildingList_InfoButton( Index, fun_target, fun_name, fun_par );	
		}
	}
	
	/// <summary>
	/// build_id and build_Level go to the row at Index in one call, so both values for a row are
	/// set together.
	/// </summary>
	public static void SetBuildingList_Info( GameObject TargetObject,
											 int Index,
											 int build_id,
											 int build_Level )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().SetBuildingList_Info( Index, build_id, build_Level );
		}
	}
	
	/// <summary>
	/// NewBuilding is forwarded as is for the row at Index. Clearing the flag requires a call with
	/// false.
	/// </summary>
	public static void SetBuildingList_isNew( GameObject TargetObject,
											  int Index,
											  bool NewBuilding )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().SetBuildingList_isNew( Index, NewBuilding );
		}
	}
	
	/// <summary>
	/// The UI_Type_Building_State value is handed over unchanged. Mapping each state to visuals
	/// happens in the component.
	/// </summary>
	public static void SetBuildingList_State( GameObject TargetObject,
											  int Index,
											  UI_Type_Building_State Type )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().SetBuildingList_State( Index, Type );
		}
	}
	
	/// <summary>
	/// Level is forwarded for the row at Index with no comparison against the castle's current
	/// level at this layer.
	/// </summary>
	public static void SetBuildingList_RequireCastle_Level( GameObject TargetObject,
															int Index,
															int Level )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().SetBuildingList_RequireCastle_Level( Index, Level );
		}
	}
	
	/// <summary>
	/// BarLength and UpTime are sent together, so the bar and its text for a row are set in one
	/// call. UpTime is a ready string, and this class does no time formatting.
	/// </summary>
	public static void SetBuildingList_UpgradingTime( GameObject TargetObject,
													  int Index,
													  float BarLength,
													  string UpTime )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().SetBuildingList_UpgradingTime( Index, BarLength, UpTime );
		}
	}
	
	/// <summary>
	/// The main and branch upgrade button setters share the same shape. They differ only in which
	/// UI_Building_Data method receives the triple.
	/// </summary>
	public static void Set_Button_MainUpgarde( GameObject TargetObject,
											   GameObject fun_target,
											   string fun_name,
											   int fun_par )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Button_MainUpgarde( fun_target, fun_name, fun_par );	
		}
	}
	
	public static void Set_Button_BranchUpgarde( GameObject TargetObject,
											   GameObject fun_target,
											   string fun_name,
											   int fun_par )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Button_BranchUpgarde( fun_target, fun_name, fun_par );	
		}
	}
	/// <summary>
	/// The enable flag is forwarded directly, so calling with false and then true toggles the help
	/// button through the component.
	/// </summary>
	public static void Set_Button_Help_Enable( GameObject TargetObject, bool enable)
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Button_Help_Enable( enable );	
		}
	}
	
	/// <summary>
	/// Returns Vector3.zero when TargetObject is null, which is also a real position at the origin.
	/// A caller that must tell a missing panel apart should test TargetObject itself rather than
	/// the result.
	/// </summary>
	public static Vector3 GetButton_MainUpgarde_Position( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			return TargetObject.GetComponent<UI_Building_Data>().GetButton_MainUpgarde_Position();	
		}
		return Vector3.zero;
	}
	
	public static Vector3 GetButton_BranchUpgarde_Position( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			return TargetObject.GetComponent<UI_Building_Data>().GetButton_BranchUpgarde_Position();	
		}
		return Vector3.zero;
	}

	/// <summary>
	/// Returns null for a null TargetObject, and also passes on null if the component returns it.
	/// The result must be null-checked before use either way.
	/// </summary>
	public static GameObject GetButton_BranchUpgarde_Obj( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			return TargetObject.GetComponent<UI_Building_Data>().GetButton_BranchUpgarde_Obj();	
		}
		return null;
	}		
	
	/// <summary>
	/// Returns the component's camera, or null for a null TargetObject. Any use such as a screen
	/// conversion must check for null first.
	/// </summary>
	public static Camera GetMainCam( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			return TargetObject.GetComponent<UI_Building_Data>().GetMainCam();	
		}
		return null;
	}
	
	/// <summary>
	/// Uses the same Vector3.zero fallback as the other position getters, so an origin result is
	/// ambiguous.
	/// </summary>
	public static Vector3 GetButton_Close_Position( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			return TargetObject.GetComponent<UI_Building_Data>().GetButton_Close_Position();	
		}
		return Vector3.zero;
	}

	/// <summary>
	/// Returns the close button object itself, or null when TargetObject is null.
	/// </summary>
	public static GameObject Get_Button_Close( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			return TargetObject.GetComponent<UI_Building_Data>().Get_Button_Close();	
		}
		return null;
	}

	/// <summary>
	/// Set_Button_List1, Set_Button_List2 and Set_Button_List3 each forward to the matching
	/// UI_Building_Data method with the same arguments.
	/// </summary>
	public void Set_Button_List1( GameObject TargetObject,
								  GameObject fun_target,
								  string fun_name,
								  int fun_par )
	{
		// Like the other List1 to List3 methods, this is an instance method. It is reached through
		// a UI_Building_Manager object rather than through the type name.
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Button_List1( fun_target, fun_name, fun_par );
		}		
	}

	public void Set_Button_List2( GameObject TargetObject,
								  GameObject fun_target,
								  string fun_name,
								  int fun_par )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Button_List2( fun_target, fun_name, fun_par );
		}		
	}

	public void Set_Button_List3( GameObject TargetObject,
								  GameObject fun_target,
								  string fun_name,
								  int fun_par )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Button_List3( fun_target, fun_name, fun_par );
		}		
	}
	
	/// <summary>
	/// Set_To_BuildingList is static, while the ToList1 to ToList3 switches below are instance
	/// methods. Code that switches to the list page and then to a specific list therefore uses both
	/// the type and an instance.
	/// </summary>
	public static void Set_To_BuildingList( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_To_BuildingList();
		}			
	}

	/// <summary>
	/// Each of the three list switches forwards to its own component method with no arguments.
	/// Which list is shown is fixed by the method chosen, not by a parameter.
	/// </summary>
	public void Set_BuildingList_ToList1( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_BuildingList_ToList1();
		}			
	}

	public void Set_BuildingList_ToList2( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_BuildingList_ToList2();
		}			
	}

	public void Set_BuildingList_ToList3( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_BuildingList_ToList3();
		}			
	}
	
	/// <summary>
	/// The New flag is forwarded per list button. Each of the three buttons is set through its own
	/// method, so marking all three takes three calls.
	/// </summary>
	public void Set_Button_List1New( GameObject TargetObject, bool New )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Button_List1New( New );
		}			
	}

	public void Set_Button_List2New( GameObject TargetObject, bool New )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Button_List2New( New );
		}			
	}

	public void Set_Button_List3New( GameObject TargetObject, bool New )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Button_List3New( New );
		}			
	}
	
	/// <summary>
	/// Set_To_UpgardeList and the two switches that follow are all static. Unlike the building
	/// list, the upgrade list can be driven entirely through the type name.
	/// </summary>
	public static void Set_To_UpgardeList( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_To_UpgardeList();
		}			
	}
	
	/// <summary>
	/// Switches the upgrade list to its main view. The matching Set_UpgardeList_ToBranch below
	/// selects the branch view.
	/// </summary>
	public static void Set_UpgardeList_ToMainList( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_UpgardeList_ToMainList();
		}			
	}
			
	public static void Set_UpgardeList_ToBranch( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_UpgardeList_ToBranch();
		}			
	}
	
	/// <summary>
	/// IsMax is passed straight through. Any change of buttons or labels at the maximum level
	/// happens inside the component.
	/// </summary>
	public static void Castle_IsMax_Level( GameObject TargetObject, bool IsMax )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Castle_IsMax_Level( IsMax );
		}			
	}
	
	/// <summary>
	/// Canupgrade is a flag computed by the caller. No check of cost or level is done at this
	/// layer.
	/// </summary>
	public static void Set_Castle_CanUpgrade( GameObject TargetObject, bool Canupgrade )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Castle_CanUpgrade( Canupgrade );
		}			
	}
	
	/// <summary>
	/// Uses the same callback triple as the buttons, here wired to touches on the castle model
	/// through the component.
	/// </summary>
	public static void Set_Castle_Modle_Touch( GameObject TargetObject, GameObject fun_target,
											   string fun_name, int fun_par )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Castle_Modle_Touch( fun_target, fun_name, fun_par );
		}			
	}
	
	public static void Set_Castle_Upgrade_Button( GameObject TargetObject,
												  GameObject fun_target,
												  string fun_name,
												  int fun_par )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Castle_Upgrade_Button( fun_target, fun_name, fun_par );
		}			
	}

	/// <summary>
	/// Returns Vector3.zero on a null panel, with the same ambiguity at the origin as the other
	/// position getters.
	/// </summary>
	public static Vector3 GetCastleUpgradeButton_Position( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			return TargetObject.GetComponent<UI_Building_Data>().GetCastleUpgradeButton_Position();	
		}
		return Vector3.zero;
	}

	/// <summary>
	/// Returns the castle upgrade button object, or null for a null TargetObject.
	/// </summary>
	public static GameObject GetCastleUpgradeButton_Obj( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			return TargetObject.GetComponent<UI_Building_Data>().GetCastleUpgradeButton_Obj();	
		}
		return null;
	}	

	/// <summary>
	/// Returns a camera or null. Callers must check for null before using it.
	/// </summary>
	public static Camera GetUpCastleCam( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			return TargetObject.GetComponent<UI_Building_Data>().GetUpCastleCam();	
		}
		return null;
	}
	
	/// <summary>
	/// Cost and Enough are passed as a pair. Enough is decided by the caller, and this layer never
	/// compares Cost with any resource count.
	/// </summary>
	public static void Set_Castle_Upgrade_Cost(	GameObject TargetObject, int Cost, bool Enough )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Castle_Upgrade_Cost( Cost, Enough );
		}			
	}
	
	/// <summary>
	/// Set_Castle_Upgrade_Time and Set_Castle_Upgrade_Time_Runing each take a string and forward it
	/// to a different component method. The caller picks which one applies.
	/// </summary>
	public static void Set_Castle_Upgrade_Time(	GameObject TargetObject, string UpTime )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Castle_Upgrade_Time( UpTime );
		}			
	}
		
	public static void Set_Castle_Upgrade_Time_Runing(	GameObject TargetObject, string UpTime )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Castle_Upgrade_Time_Runing( UpTime );
		}			
	}
	
	/// <summary>
	/// Upgrading is forwarded unchanged. The component decides what switches with it.
	/// </summary>
	public static void Set_Castle_IsUpgrading( GameObject TargetObject, bool Upgrading )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Castle_IsUpgrading( Upgrading );
		}
	}
	
	/// <summary>
	/// Wires the castle speed-up button with the usual callback triple, passed through unchanged.
	/// </summary>
	public static void Set_Castle_Upgrade_SpeedUpButton( GameObject TargetObject,
												  GameObject fun_target,
												  string fun_name,
												  int fun_par )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Castle_Upgrade_SpeedUpButton( fun_target, fun_name, fun_par );
		}			
	}
	
	/// <summary>
	/// Follows the same Cost and Enough pattern as the upgrade cost. The caller supplies whether
	/// the cost is affordable.
	/// </summary>
	public static void Set_Castle_Upgrade_SpeedUpCost( GameObject TargetObject, int Cost, bool Enough )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Castle_Upgrade_SpeedUpCost( Cost, Enough );
		}
	}
	
	/// <summary>
	/// persent is passed as a raw float with no clamping, matching the other bar setters.
	/// </summary>
	public static void Set_Castle_Upgarding_Bar( GameObject TargetObject, float persent )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_Castle_Upgarding_Bar( persent );
		}
	}
	
	/// <summary>
	/// ResetUpgardeList is static, whereas Reset_BuildingList just below is an instance method, so
	/// the two resets are called in different ways.
	/// </summary>
	public static void ResetUpgardeList( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().ResetUpgardeList();
		}
	}

	public void Reset_BuildingList( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Reset_BuildingList();
		}
	}
	
	/// <summary>
	/// Wires the button of the level list row at Index. The Index is not range-checked here.
	/// </summary>
	public static void Set_LevelList_button( GameObject TargetObject, int Index,
											 GameObject fun_target,
											 string fun_name,
											 int fun_par )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_LevelList_button( Index, fun_target, fun_name, fun_par );
		}
	}
	
	/// <summary>
	/// Length is forwarded as given. This class keeps no copy of it, so later Index-based calls are
	/// not checked against it here.
	/// </summary>
	public static void Set_MainUpgardeList_Length( GameObject TargetObject, int Length )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_MainUpgardeList_Length( Length );
		}
	}
	
	/// <summary>
	/// The build id, level and time string for one main list row are set in one call.
	/// </summary>
	public static void Set_MainUpgardeList_Base( GameObject TargetObject, int Index, int BuildId, int Level, string Uptime )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_MainUpgardeList_Base( Index, BuildId, Level, Uptime );
		}
	}

	/// <summary>
	/// The UpgradeLabel array reference is handed over as is, without a copy at this layer. A null
	/// array is not caught here.
	/// </summary>
	public static void Set_MainUpgardeList_UpgardeInfo( GameObject TargetObject, int Index, string[] UpgradeLabel )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_MainUpgardeList_UpgardeInfo( Index, UpgradeLabel );
		}
	}
	
	/// <summary>
	/// Button, Cannel and Info setters for a main list row each pass the row Index ahead of the
	/// usual callback triple.
	/// </summary>
	public static void Set_MainUpgardeList_Button( GameObject TargetObject, int Index,
											 GameObject fun_target,
											 string fun_name,
											 int fun_par )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_MainUpgardeList_Button( Index, fun_target, fun_name, fun_par );
		}
	}
	
	public static void Set_MainUpgardeList_ButtonCannel( GameObject TargetObject, int Index,
											 GameObject fun_target,
											 string fun_name,
											 int fun_par )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_MainUpgardeList_ButtonCannel( Index, fun_target, fun_name, fun_par );
		}
	}
	
	public static void Set_MainUpgardeList_ButtonInfo( GameObject TargetObject, int Index,
											 GameObject fun_target,
											 string fun_name,
											 int fun_par )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_MainUpgardeList_ButtonInfo( Index, fun_target, fun_name, fun_par );
		}
	}

	/// <summary>
	/// State and hasWorker travel together, so the component receives both values for a row in one
	/// call.
	/// </summary>
	public static void Set_MainUpgardeList_State( GameObject TargetObject, int Index,
											UI_Type_BuildingUpgarde_State State, bool hasWorker )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_MainUpgardeList_State( Index, State, hasWorker );
		}
	}
	
	/// <summary>
	/// UpgradingTime and Persent are sent together for one row, so its text and bar are set in the
	/// same call.
	/// </summary>
	public static void Set_MainUpgardeList_SetUpgardingTime( GameObject TargetObject, int Index,
											string UpgradingTime, float Persent)
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_MainUpgardeList_SetUpgardingTime( Index, UpgradingTime, Persent );
		}
	}
	
	/// <summary>
	/// Both main list cost setters pass Cost with a caller-computed Enough flag and do no
	/// affordability check here.
	/// </summary>
	public static void Set_MainUpgardeList_Cost( GameObject TargetObject, int Index, int Cost, bool Enough )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_MainUpgardeList_Cost( Index, Cost, Enough );
		}
	}
	
	public static void Set_MainUpgardeList_SpeedUpCost( GameObject TargetObject, int Index, int Cost, bool Enough )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_MainUpgardeList_SpeedUpCost( Index, Cost, Enough );
		}
	}
	
	/// <summary>
	/// Returns the position for the main list row at index, or Vector3.zero for a null panel.
	/// </summary>
	public static Vector3 GetMainUpgardeList_Position( GameObject TargetObject, int index )
	{
		if ( TargetObject != null )
		{
			return TargetObject.GetComponent<UI_Building_Data>().GetMainUpgardeList_Position( index );	
		}
		return Vector3.zero;
	}

	/// <summary>
	/// Returns the main list row object at index, or null for a null panel. The index is not
	/// checked here.
	/// </summary>
	public static GameObject GetMainUpgardeList_Obj( GameObject TargetObject, int index )
	{
		if ( TargetObject != null )
		{
			return TargetObject.GetComponent<UI_Building_Data>().GetMainUpgardeList_Obj( index );		
		}
		return null;
	}	
	
	/// <summary>
	/// Returns the list camera, or null for a null TargetObject.
	/// </summary>
	public static Camera GetListCam( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			return TargetObject.GetComponent<UI_Building_Data>().GetListCam();	
		}
		return null;
	}
	
	/// <summary>
	/// The branch base setter takes an extra isMax flag that Set_MainUpgardeList_Base does not
	/// have, and forwards it with the other four values.
	/// </summary>
	public static void Set_BranchUpgardeList_Base( GameObject TargetObject, int Index, int BuildId, int Level, string Uptime, bool isMax )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_BranchUpgardeList_Base( Index, BuildId, Level, Uptime, isMax );
		}
	}

	/// <summary>
	/// This is an instance method, while Set_MainUpgardeList_UpgardeInfo is static, so branch
	/// labels need a UI_Building_Manager object. The array is passed without a copy at this layer.
	/// </summary>
	public void Set_BranchUpgardeList_UpgardeInfo( GameObject TargetObject, int Index, string[] UpgradeLabel )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_BranchUpgardeList_UpgardeInfo( Index, UpgradeLabel );
		}
	}
	
	public static void Set_BranchUpgardeList_Button( GameObject TargetObject, int Index,
											 GameObject fun_target,
											 string fun_name,
											 int fun_par )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_BranchUpgardeList_Button( Index, fun_target, fun_name, fun_par );
		}
	}
	
	public static void Set_BranchUpgardeList_ButtonCannel( GameObject TargetObject, int Index,
											 GameObject fun_target,
											 string fun_name,
											 int fun_par )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_BranchUpgardeList_ButtonCannel( Index, fun_target, fun_name, fun_par );
		}
	}

	public static void Set_BranchUpgardeList_InfoButton( GameObject TargetObject, int Index,
											 GameObject fun_target,
											 string fun_name,
											 int fun_par )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_BranchUpgardeList_InfoButton( Index, fun_target, fun_name, fun_par );
		}
	}
	
	/// <summary>
	/// Follows the same State and hasWorker pairing as the main list, forwarded for the branch row
	/// at Index.
	/// </summary>
	public static void Set_BranchUpgardeList_State( GameObject TargetObject, int Index,
											UI_Type_BuildingUpgarde_State State, bool hasWorker )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_BranchUpgardeList_State( Index, State, hasWorker );
		}
	}

	/// <summary>
	/// Returns the branch list row object at index, or null for a null panel.
	/// </summary>
	public static GameObject GetBranchUpgardeList_Obj( GameObject TargetObject, int index )
	{
		if ( TargetObject != null )
		{
			return TargetObject.GetComponent<UI_Building_Data>().GetBranchUpgardeList_Obj( index );		
		}
		return null;
	}	
	
	/// <summary>
	/// Returns the branch list camera, or null for a null panel.
	/// </summary>
	public static Camera GetBranchListCam( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			return TargetObject.GetComponent<UI_Building_Data>().GetBranchListCam();	
		}
		return null;
	}	

	/// <summary>
	/// Level is forwarded for the branch row at Index with no comparison here against any current
	/// castle level.
	/// </summary>
	public static void Set_BranchUpgardeList_RequireCastle_Level( GameObject TargetObject, int Index, int Level)
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_BranchUpgardeList_RequireCastle_Level( Index, Level );
		}
	}

	/// <summary>
	/// Sets the time text and bar fraction for one branch row in a single call.
	/// </summary>
	public static void Set_BranchUpgardeList_SetUpgardingTime( GameObject TargetObject, int Index,
											string UpgradingTime, float Persent)
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_BranchUpgardeList_SetUpgardingTime( Index, UpgradingTime, Persent );
		}
	}
	
	/// <summary>
	/// The branch cost setters follow the main list pattern: Cost plus a caller-computed Enough
	/// flag.
	/// </summary>
	public static void Set_BranchUpgardeList_Cost( GameObject TargetObject, int Index, int Cost, bool Enough )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_BranchUpgardeList_Cost( Index, Cost, Enough );
		}
	}
	
	public static void Set_BranchUpgardeList_SpeedUpCost( GameObject TargetObject, int Index, int Cost, bool Enough)
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Set_BranchUpgardeList_SpeedUpCost( Index, Cost, Enough );
		}
	}

	/// <summary>
	/// Each Block method forwards one flag to its own component method. Blocking and unblocking are
	/// the same call with true or false.
	/// </summary>
	public static void BlockchangeCards( GameObject TargetObject, bool Block )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().BlockchangeCards( Block );
		}
	}

	public static void BlockUpgradeButton( GameObject TargetObject, bool Block )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().BlockUpgradeButton( Block );
		}
	}

	public static void BlockWorker( GameObject TargetObject, bool Block )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().BlockWorker( Block );
		}
	}
	
	/// <summary>
	/// isShow is forwarded unchanged. It is a separate call from BlockWorker, so showing and
	/// blocking are set independently.
	/// </summary>
	public static void ShowWorker( GameObject TargetObject, bool isShow )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().ShowWorker( isShow );
		}
	}

	/// <summary>
	/// num is passed as given, with no range check at this layer.
	/// </summary>
	public static void SetWorkerBuff( GameObject TargetObject, int num )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().SetWorkerBuff( num );
		}
	}

	/// <summary>
	/// block is forwarded to the component unchanged, like the other Block flags.
	/// </summary>
	public static void BlockClose(GameObject TargetObject, bool block)
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().BlockClose( block );
		}
	}
	
	/// <summary>
	/// Display, Disappear, Open and Close each call a parameterless component method of the same
	/// name. Any difference between them lies in UI_Building_Data.
	/// </summary>
	public static void Display( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Display();
		}
	}

	public static void Disappear( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Disappear();
		}
	}

	public static void Open( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Open();
		}
	}

	public static void Close( GameObject TargetObject )
	{
		if ( TargetObject != null )
		{
			TargetObject.GetComponent<UI_Building_Data>().Close();
		}
	}
}
