/*
 * A stateless pass-through: the one instance holds no screen reference, so every call is handed
 * the screen object and looks up the component on it again with GetComponent each time. The calls
 * reach two components. The attack HUD calls go to UI_Attack_Data. The Combat-prefixed calls, plus
 * the soldier list, top-right, check-enable, hero icon and lineup camera calls, go to
 * UI_Combat_Lineup_Data. The object passed must therefore carry the matching component. Getters
 * answer null or Vector3.zero when the object is null.
 */
using UnityEngine;
using inch.dramevo;

/// <summary>
/// Singleton that UI_Manager and the game scripts use for the attack screen (and, through the
/// Combat methods, the combat lineup screen). Each call forwards to the UI_Attack_Data on the
/// screen object it is given; a null object is skipped.
/// </summary>
public class UI_Attack_Manager
{
	/// <summary>
	/// Created on the first getInstance call; being private and assigned nowhere else, it is never
	/// replaced or cleared afterwards.
	/// </summary>
	private static UI_Attack_Manager ms_this;

	public static UI_Attack_Manager getInstance()
	{
		if (ms_this == null)
		{
			ms_this = new UI_Attack_Manager();
		}
		return ms_this;
	}

	/// <summary>
	/// Called by UI_Manager right after the screen is instantiated. Its widgets come set up from
	/// the prefab, so there is nothing to prepare here.
	/// </summary>
	public void InitData(GameObject TargetObject)
	{
	}

	/// <summary>
	/// Called by UI_Manager right after the combat lineup screen is instantiated. Its widgets come
	/// set up from the prefab, so there is nothing to prepare here.
	/// </summary>
	public void InitCombatData(GameObject TargetObject)
	{
	}

	/// <summary>
	/// Swaps the reward item shown on the attack screen; the struct is passed on unchanged.
	/// </summary>
	public void ChangeHeroReward(GameObject TargetObject, UI_Struct_ComplexItem ItmeStruct)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().ChangeHeroReward(ItmeStruct);
		}
	}

	/// <summary>
	/// This call and CombatOpen drive the combat lineup screen, so TargetObject here is that
	/// screen's object, not the attack screen's.
	/// </summary>
	public void CombatClose(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Combat_Lineup_Data>().Close();
		}
	}

	public void CombatOpen(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Combat_Lineup_Data>().Open();
		}
	}

	public void Disappear(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().Disappear();
		}
	}

	public void Display(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().Display();
		}
	}

	public void EndInstanceBattle(GameObject TargetObject, bool Win)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().EndInstanceBattle(Win);
		}
	}

	/// <summary>
	/// Returns the attack screen's camera, or null when no screen object is given, so callers must
	/// check before projecting positions through it.
	/// </summary>
	public Camera GetMainCam(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			return TargetObject.GetComponent<UI_Attack_Data>().GetMainCam();
		}
		return null;
	}

	/// <summary>
	/// listPos picks the slot on the lineup screen; Vector3.zero comes back when TargetObject is
	/// null.
	/// </summary>
	public Vector3 GetNewUIHeroIcon(GameObject TargetObject, int listPos)
	{
		if (TargetObject != null)
		{
			return TargetObject.GetComponent<UI_Combat_Lineup_Data>().GetNewUIHeroICON(listPos);
		}
		return Vector3.zero;
	}

	/// <summary>
	/// The lineup screen's camera, as opposed to GetMainCam, which asks the attack screen; null
	/// when TargetObject is null.
	/// </summary>
	public Camera GetNewUIMainCamera(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			return TargetObject.GetComponent<UI_Combat_Lineup_Data>().GetMainCamera();
		}
		return null;
	}

	/// <summary>
	/// index picks the row of the attack screen's soldier list; with a null object the answer is
	/// Vector3.zero, which is also a valid world position.
	/// </summary>
	public Vector3 GetSoliderList_WorldPos(GameObject TargetObject, int index)
	{
		if (TargetObject != null)
		{
			return TargetObject.GetComponent<UI_Attack_Data>().GetSoliderList_WorldPos(index);
		}
		return Vector3.zero;
	}

	public void RewardG_List_Disappear(GameObject TargetObject, int ID)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().RewardG_List_Disappear(ID);
		}
	}

	public void SetButton_Exit_Display(GameObject TargetObject, bool isDisplay)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().SetButton_Exit_Display(isDisplay);
		}
	}

	public void SetButton_Next_Hide(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().SetButton_Next_Hide();
		}
	}

	/// <summary>
	/// The defaults let a caller pass only the screen object; the three nulls are then forwarded as
	/// they are.
	/// </summary>
	public void SetCombatButtonClose(GameObject TargetObject, GameObject funTarget = null, string funName = null, object funPara = null)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Combat_Lineup_Data>().SetButton_Close(funTarget, funName, funPara);
		}
	}

	public void SetCombatButtonFlag(GameObject TargetObject, GameObject funTarget = null, string funName = null, object funPara = null)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Combat_Lineup_Data>().SetButtonFlag(funTarget, funName, funPara);
		}
	}

	/// <summary>
	/// Takes NGUI UIEventListener press and drag delegates, so the flag can be pressed and dragged
	/// as well as clicked.
	/// </summary>
	public void SetCombatButtonFlagExtra(GameObject TargetObject, UIEventListener.BoolDelegate pressHandler, UIEventListener.VectorDelegate dragHandler)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Combat_Lineup_Data>().SetButtonFlagExtra(pressHandler, dragHandler);
		}
	}

	public void SetCombatFlagActive(GameObject TargetObject, bool isShow)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Combat_Lineup_Data>().SetFlagActive(isShow);
		}
	}

	public void SetCombatFlagCheckBoxActive(GameObject TargetObject, bool isShow)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Combat_Lineup_Data>().SetFlagCheckBoxActive(isShow);
		}
	}

	/// <summary>
	/// index picks the hero slot of the lineup; the press, drag and click handlers are handed over
	/// together in one call.
	/// </summary>
	public void SetCombatHeroExtra(GameObject TargetObject, int index, UIEventListener.BoolDelegate pressHandler, UIEventListener.VectorDelegate dragHandler, UIEventListener.VoidDelegate clickHandler)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Combat_Lineup_Data>().SetCombatHeroExtra(index, pressHandler, dragHandler, clickHandler);
		}
	}

	/// <summary>
	/// The click target, function name and parameter are optional here; funPara is an object, so
	/// any value can ride along with the click.
	/// </summary>
	public void SetCombatHeroInfo(GameObject TargetObject, int index, int level, int starCount, int heroId, ItemQualityEnum quality, GameObject funTarget = null, string funName = null, object funPara = null)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Combat_Lineup_Data>().SetCombatHeroInfo(index, level, starCount, heroId, quality, funTarget, funName, funPara);
		}
	}

	public void SetCombatHeroIsSurvive(GameObject TargetObject, int index, bool isSurvive)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Combat_Lineup_Data>().SetHeroIsSurvive(index, isSurvive);
		}
	}

	/// <summary>
	/// Addresses a lineup hero by slot index, while SetHeroSkillCD further down addresses an
	/// attack-screen hero by unit id.
	/// </summary>
	public void SetCombatHeroSkillCD(GameObject TargetObject, int index, float CD)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Combat_Lineup_Data>().SetHeroSkillCD(index, CD);
		}
	}

	public void SetCombatHeroSkillCDActive(GameObject TargetObject, int index, bool isShow)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Combat_Lineup_Data>().SetSkillCDActive(index, isShow);
		}
	}

	public void SetCombatSoldierExtra(GameObject TargetObject, int index, UIEventListener.BoolDelegate pressHandler, UIEventListener.VectorDelegate dragHandler)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Combat_Lineup_Data>().SetCombatSoldierExtra(index, pressHandler, dragHandler);
		}
	}

	public void SetCombatSoldierListLength(GameObject TargetObject, int length)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Combat_Lineup_Data>().SetSoldierListLength(length);
		}
	}

	public void SetCombatSoldiersInfo(GameObject TargetObject, int index, int level, int count, int soldierId, GameObject funTarget = null, string funName = null, object funPara = null)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Combat_Lineup_Data>().SetCombatSoldiersInfo(index, level, count, soldierId, funTarget, funName, funPara);
		}
	}

	public void SetCombatTime(GameObject TargetObject, int time)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Combat_Lineup_Data>().SetTime(time);
		}
	}

	/// <summary>
	/// Has no Combat prefix but still goes to the lineup component, through its SetCheckEnabel
	/// method.
	/// </summary>
	public void SetHeroCheckEnable(GameObject TargetObject, int index, bool enable)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Combat_Lineup_Data>().SetCheckEnabel(index, enable);
		}
	}

	/// <summary>
	/// Heroes on the attack screen are keyed by unit id, not by list slot; hp_per is forwarded
	/// untouched.
	/// </summary>
	public void SetHeroHP(GameObject TargetObject, int UnitId, float hp_per)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().SetHeroHP(UnitId, hp_per);
		}
	}

	public void SetHeroIsAlive(GameObject TargetObject, int UnitId, bool isAlive)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().SetHeroIsAlive(UnitId, isAlive);
		}
	}

	public void SetHeroIsFight(GameObject TargetObject, int UnitId, bool isFight)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().SetHeroIsFight(UnitId, isFight);
		}
	}

	/// <summary>
	/// skill_cd_per is a fraction handed to the attack screen, unlike the whole-number CDtime of
	/// SetHeroSkillCD_Label.
	/// </summary>
	public void SetHeroSkillCD(GameObject TargetObject, int UnitId, float skill_cd_per)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().SetHeroSkillCD(UnitId, skill_cd_per);
		}
	}

	public void SetHeroSkillCD_Label(GameObject TargetObject, int UnitId, int CDtime)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().SetHeroSkillCD_Label(UnitId, CDtime);
		}
	}

	/// <summary>
	/// CD_Change is forwarded as an int to the attack screen's shortening display.
	/// </summary>
	public void SetHeroSkillCD_Shorten(GameObject TargetObject, int UnitId, int CD_Change)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().SetHeroSkillCD_Shorten(UnitId, CD_Change);
		}
	}

	/// <summary>
	/// Reaches the same UI_Attack_Data method that UIEfxManager.ShowSkillReady calls after finding
	/// the screen with FindObjectOfType; here the caller supplies the screen object instead.
	/// </summary>
	public void SetHeroSkillReady(GameObject TargetObject, int UnitID, bool isReady)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().SetHeroSkillReady(UnitID, isReady);
		}
	}

	public void SetHeroUnselect(GameObject TargetObject, int UnitId)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().SetHeroUnselect(UnitId);
		}
	}

	public void SetHeroselect(GameObject TargetObject, int UnitId)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().SetHeroselect(UnitId);
		}
	}

	/// <summary>
	/// Sets the name shown for the target player on the attack screen.
	/// </summary>
	public void SetPlayerInfo_Target_Name(GameObject TargetObject, string str)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().SetPlayerInfo_Target_Name(str);
		}
	}

	/// <summary>
	/// Type picks which of the target's resources is set; present is the value shown for it.
	/// </summary>
	public void SetPlayerInfo_Target_Res(GameObject TargetObject, UI_Type_Resources Type, int present)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().SetPlayerInfo_Target_Res(Type, present);
		}
	}

	/// <summary>
	/// This call and SetPlayerInfo_Target_Star_Lose each set one of the target's star counts on the
	/// attack screen.
	/// </summary>
	public void SetPlayerInfo_Target_Star_Get(GameObject TargetObject, int Value)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().SetPlayerInfo_Target_Star_Get(Value);
		}
	}

	public void SetPlayerInfo_Target_Star_Lose(GameObject TargetObject, int Value)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().SetPlayerInfo_Target_Star_Lose(Value);
		}
	}

	/// <summary>
	/// Current and maximum are passed separately and forwarded as given; this method and
	/// SetPopulation_Unit differ only in which counter they reach.
	/// </summary>
	public void SetPopulation_Hero(GameObject TargetObject, int PresentPopulation, int MaxPopulation)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().SetPopulation_Hero(PresentPopulation, MaxPopulation);
		}
	}

	public void SetPopulation_Unit(GameObject TargetObject, int PresentPopulation, int MaxPopulation)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().SetPopulation_Unit(PresentPopulation, MaxPopulation);
		}
	}

	/// <summary>
	/// Goes to the lineup component, like SetHeroCheckEnable, with index picking the soldier slot.
	/// </summary>
	public void SetSoldierCheckEnable(GameObject TargetObject, int index, bool enable)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Combat_Lineup_Data>().SetSoldierCheckEnable(index, enable);
		}
	}

	public void SetSoldierListActive(GameObject TargetObject, bool isShow)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Combat_Lineup_Data>().SetSoldierListActive(isShow);
		}
	}

	/// <summary>
	/// The soldier row is looked up by soldierId rather than by list index.
	/// </summary>
	public void SetSoldierListPopulation(GameObject TargetObject, int soldierId, int count)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Combat_Lineup_Data>().SetSoldierListPopulation(soldierId, count);
		}
	}

	/// <summary>
	/// Sets the attack screen's timer; SetCombatTime sets the lineup screen's timer.
	/// </summary>
	public void SetTime(GameObject TargetObject, int time)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().SetTime(time);
		}
	}

	public void SetTime_BattleTimeDisplay(GameObject TargetObject, bool isDisplay)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().SetTime_BattleTimeDisplay(isDisplay);
		}
	}

	public void SetTopRightActive(GameObject TargetObject, bool isShow)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Combat_Lineup_Data>().SetTopRightActive(isShow);
		}
	}

	/// <summary>
	/// Overloaded: this bool form shows or hides the instance pass info, and the string form below
	/// sets its text.
	/// </summary>
	public void Set_Instance_PassInfo(GameObject TargetObject, bool Show)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().Set_Instance_PassInfo(Show);
		}
	}

	public void Set_Instance_PassInfo(GameObject TargetObject, string stringInfo)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().Set_Instance_PassInfo(stringInfo);
		}
	}

	/// <summary>
	/// Switches the attack screen into its instance-battle layout; EndInstanceBattle reports how
	/// that battle ended.
	/// </summary>
	public void Set_SwitchTo_InstanceBattle(GameObject TargetObject)
	{
		if (TargetObject != null)
		{
			TargetObject.GetComponent<UI_Attack_Data>().Set_SwitchTo_InstanceBattle();
		}
	}
}
