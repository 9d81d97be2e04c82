/*
 * Drives the battle heads-up display: timers, target player info, population counters, a pool of
 * eleven soldier buttons, four hero slots and an animated reward column. Awake reads three label
 * strings and builds the soldier pool once. Callers then fill slots by index and address them by
 * unit id through UnitListData and Heros_Data. The SetSoldierList_Data or SetHeroList call for a
 * slot must therefore come first; an id-based update for an unknown id does nothing. Reward
 * changes are queued by ChangeHeroReward and applied one per tick, but only after
 * Set_SwitchTo_InstanceBattle starts the repeating timer. The click-limit helpers switch the
 * colliders under Main_Root on and off for guided steps.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class UI_Attack_Update_Main : MonoBehaviour {

	public Camera MainCam;

	//================- 用于锁住 -======================
	public GameObject Main_Root;

	//==================- left -========================
	public UIButtonMessage_Plus Time_Button;
	public UISprite Time_Button_Icon;
	public UILabel Time_Button_Label;
	public UITween_Scale Time_Button_Label_Tween;

	public Transform Time_Trans;
	public UILabel Time_Label;
	public UITween_Position Time_Label_tween_position;
	public UITween_Scale Time_Label_tween_scale;
	public UITween_Alpha Time_Label_tween_alpha;

	public GameObject Player_Target_Info;
	public UIButtonMessage_Plus Player_Target_NameButton;
	public UILabel Player_Target_Name;
	public UILabel Player_Target_Star;
	public UILabel Player_Target_StarChange;
	public UILabel Player_Target_Res1;
	public UILabel Player_Target_Res2;

	public GameObject Instance_Info;
	public UILabel Instance_Info_Label;
	//===================- button -=======================

	//=================- right -======================
	public GameObject Pop;
	public GameObject Pop_ArrowTips;
	public GameObject Pop_Unit;
	public TweenScale Pop_Tween;
	public UILabel Pop_Count;

	public GameObject Pop_Hero;
	public TweenScale Pop_Hero_Tween;
	public UILabel Pop_Hero_Count;

	public UIButtonMessage_Plus Button_Next;
	public UILabel Button_Next_Res;
	public UISprite Button_Next_Icon;

	

	public GameObject UnitListArrowTips;
	public GameObject UnitListParent;
	public UIGrid UnitListGrid;
	public GameObject Unit;
	/// <summary>
	/// Size of the soldier button pool, created once in Awake as slots 0 to 10. SetSoldierList_Data
	/// and the soldier position getters ignore any index of this value or above.
	/// </summary>
	private static int UnitListLength = 11;
	private GameObject[] UnitList = new GameObject[UnitListLength];
	private UI_Attack_Soldier_Sub[] UnitListSub = new UI_Attack_Soldier_Sub[UnitListLength];
	/// <summary>
	/// Maps a unit id to its slot in the soldier pool. SetSoldierList_Data fills it, and every
	/// id-based soldier setter reads it to find its slot.
	/// </summary>
	private Dictionary<int, int> UnitListData = new Dictionary<int, int>();


	//==================- battle -========================
	//============ - res - =========
	public GameObject Rw_Main;
	public UIGrid RewardG;
	public GameObject Rw_Item_L;


	//==================- Hero -========================

	public GameObject HeroParent;
	public UI_Attack_Hero_Sub Hero_1;
	public UI_Attack_Hero_Sub Hero_2;
	public UI_Attack_Hero_Sub Hero_3;
	public UI_Attack_Hero_Sub Hero_4;


	/// <summary>
	/// Hero slots use indexes 1 to 4 and slot 0 is never filled, so every hero loop runs from 1 to
	/// Heros_Length - 1.
	/// </summary>
	private static int Heros_Length = 5;
	private UI_Attack_Hero_Sub[] Heros = new UI_Attack_Hero_Sub[Heros_Length];
	/// <summary>
	/// Maps a unit id to its hero slot (1 to 4). SetHeroList fills it and the id-based hero setters
	/// read it; SetHeroListReset does not clear it.
	/// </summary>
	private Dictionary<int, int> Heros_Data = new Dictionary<int, int>();
	//=================- str -=========================
	private string str_m;
	private string str_s;
	private string str_lv;
	//================- data -=========================

	private List<UI_Attack_Item_Sub> Rw_Item_List = new List<UI_Attack_Item_Sub>();

	void Awake(){
		str_m = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 86);
		str_s = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 85);
		str_lv = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 89);
		Heros.Initialize();
		UnitList.Initialize();
		UnitListSub.Initialize();
		GameObject A= null;
		for (int i = 0; i < UnitListLength; i++) {
			// The name carries the two-digit slot number, so slot 7 becomes "Unit_07" and slot 10
			// becomes "Unit_10".
			A = UI_Manager.CreateObject(Unit, "Unit_"+(i/10%10).ToString()+(i%10).ToString(), UnitListGrid.transform);
			UnitListSub[i] = A.GetComponent<UI_Attack_Soldier_Sub>();

			UnitList[i] = A;
			// Every pooled button starts hidden and is shown only when SetSoldierList_Data fills
			// its slot.
			A.SetActive(false);
		}
		Heros[1] =Hero_1;
		Heros[2] =Hero_2;
		Heros[3] =Hero_3;
		Heros[4] =Hero_4;
		for (int i = 1; i < Heros_Length; i++) {
			Heros[i].Hero.SetActive(false);
			Heros[i].Skill.SetActive(false);
			Heros[i].CheckBox.isChecked = false;
			// Starting at 100 means the first SetHeroHP below 100 counts as a drop and plays the
			// shake.
			Heros[i].LastHpPer = 100.0f;
			Heros[i].isFight = false;
		}
	}


	//-========================== Camera ==================================================
	public Camera GetMainCam(){
		return MainCam;
	}


	//==========================- Main_Box -==================================================

	public GameObject GetRw_Main_Obj(){
		return RewardG.gameObject;
	}

	//==========================- Main_LT_Left -==================================================

	public void SetButton_Exit(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction (Time_Button, fun_target, fun_name, fun_par);
	}

	//==========================- Main_UI_RT -==================================================
	public void SetButton_Next(GameObject fun_target, string fun_name, int fun_par){
		UI_Manager.SetButtonFunction (Button_Next, fun_target, fun_name, fun_par);
	}

	public void SetButton_Next_Res(UI_Type_Resources Type, int Value){
		Button_Next_Res.text = Value.ToString();
		UI_Manager.getInstance().Get_ResourcesInfo_SpriteName (Button_Next_Icon, Type, 0);
	}

	public void SetButton_Next_Red(bool Red){
		if (Red) {
			Button_Next_Res.color = Color.red;
		} else {
			Button_Next_Res.color = Color.white;
		}
	}

	public void SetButton_Next_Hide(){
		Button_Next.gameObject.SetActive (false);
		Time_Label.gameObject.SetActive (false);
		Time_Button_Icon.gameObject.SetActive (true);
	}

	//===================================================
	public void SetButton_Exit_Display(bool isDisplay){
		Time_Button.gameObject.SetActive (isDisplay);
	}

	/// <summary>
	/// Pending reward changes in arrival order. ChangeHeroReward appends to this queue and
	/// ChangeHeroRewardTimeC removes entries from the front.
	/// </summary>
	private List<UI_Struct_ComplexItem> ItemChangeList = new List<UI_Struct_ComplexItem>();
	public void ChangeHeroReward(UI_Struct_ComplexItem ItemStruct){
		ItemChangeList.Add (ItemStruct);
	}
	/// <summary>
	/// Runs every 0.35 s once Set_SwitchTo_InstanceBattle has started it. Each tick applies at most
	/// one queued change, so the row animations play one after another instead of all at once.
	/// </summary>
	private void ChangeHeroRewardTimeC(){
		if (ItemChangeList.Count > 0) {
			ChangeHeroRewardImp (ItemChangeList [0]);
			ItemChangeList.RemoveAt (0);
		}
	}
	/// <summary>
	/// Finds the existing reward row with the same ID and adds the change to its stored count, or
	/// builds a new row if none matches. A row stays visible while its total is above zero; at zero
	/// or below it is hidden, and the rows beneath it close the gap.
	/// </summary>
	private void ChangeHeroRewardImp(UI_Struct_ComplexItem ItemStruct){
		bool isNew = true;
		foreach (UI_Attack_Item_Sub Sub in Rw_Item_List) {
			if (Sub.ID == ItemStruct.m_ID) {
				isNew = false;
				if (Sub.CountB + ItemStruct.m_Count > 0) {
					// A visible row only needs its number updated. A hidden row is brought back
					// from the top, so every other row is pushed down by one cell.
					if (Sub.Self.activeSelf) {
						Sub.Change_Count (Sub.CountB + ItemStruct.m_Count);
					} else {
						// The row is placed at y 180 and then moved by -180, so it slides into the
						// column from above.
						Sub.Self.transform.localPosition = new Vector3 (0.0f, 180.0f, 0.0f);
						Sub.Self.SetActive (true);
						Sub.Change_Count (Sub.CountB + ItemStruct.m_Count);
						Sub.Move (-180);
						foreach (UI_Attack_Item_Sub Sub2 in Rw_Item_List) {
							if (Sub2 != Sub) {
								Sub2.Move ((int)-RewardG.cellHeight);
							}
						}
					}
				} else {
					// The count is still stored although the row is hidden, so a later positive
					// change adds to this total. Every row with a lower y than this one is moved
					// up by one cellHeight; with a cellHeight of 40, each of those rows gets
					// Move(40).
					Sub.CountB += ItemStruct.m_Count;
					Sub.Disappear ();
					foreach (UI_Attack_Item_Sub Sub2 in Rw_Item_List) {
						if (Sub2.Self.transform.localPosition.y < Sub.Self.transform.localPosition.y) {
							Sub2.Move ((int)RewardG.cellHeight);
						}
					}
				}
			}

		}
		// A new ID enters at the top like a returning row: it starts at y 180 and is moved by
		// -180, and every existing row is pushed down by one cell before the new row joins the
		// list.
		if (isNew) {
			GameObject A = UI_Manager.CreateObject (Rw_Item_L, "HeroRW", RewardG.transform);
			A.transform.localPosition = new Vector3 (0.0f, 180.0f, 0.0f);
			UI_Attack_Item_Sub Sub = A.GetComponent<UI_Attack_Item_Sub> ();
			Sub.Self.SetActive (true);
			Sub.SetInfo (ItemStruct);
			Sub.Move (-180);
			foreach (UI_Attack_Item_Sub Sub2 in Rw_Item_List) {
				Sub2.Move ((int)-RewardG.cellHeight);
			}
			Rw_Item_List.Add (Sub);
		}
	}

	//==================- UI_LT_Time -========================

	public void SetTime(int time){
		Time_Label.text = time.ToString () + str_s;
		// With fewer than 10 left the label turns red; from 10 up it is white.
		if (time < 10) {
			Time_Label.color = new Color(245/255.0f,45/255.0f,45/255.0f);
		}else{
			Time_Label.color = Color.white;
		}

		// At 3 or less the scale, alpha and position tweens replay on every call. Above 3,
		// Time_Trans is set back to its rest pose at (0, -115, 0) with scale 1, undoing any tween
		// left mid-way.
		if (time <= 3) {
			Time_Label_tween_scale.Play (true, true);
			Time_Label_tween_alpha.Play (true, true);
			Time_Label_tween_position.Play (true, true);
		} else {
			Time_Trans.localPosition = new Vector3(0.0f, -115.0f, 0.0f);
			Time_Trans.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		}
	}
	//====================- UI_Top_right -================

	public void SetTime_In_Battle(int time){
		// Above 60 seconds the time is split into minutes and remaining seconds: 125 gives "2" +
		// str_m + "5" + str_s. Exactly 60 still uses the seconds-only form.
		if (time > 60) {
			Time_Button_Label.text = (time/60).ToString() + str_m + (time-time/60*60).ToString () + str_s;
		}else{
			Time_Button_Label.text = time.ToString () + str_s;
		}
		// Below 10 the label turns red and its scale tween replays on each call.
		if (time < 10) {
			Time_Button_Label.color = new Color(245/255.0f,45/255.0f,45/255.0f);
			Time_Button_Label_Tween.Play(true, true);
		}else{
			Time_Button_Label.color = Color.white;
		}
	}
	public void SetTime_BattleTimeDisplay(bool isDisplay){
		// Only false changes anything: the time is replaced by UI string 1201. Passing true leaves
		// the label as it is until the next SetTime_In_Battle.
		if (!isDisplay) {
			Time_Button_Label.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 1201);
			Time_Button_Label.color = Color.white;
		}
	}

	//===========================- Right -========================================
	public void Set_SwitchTo_InstanceBattle(){
		Player_Target_Name.gameObject.SetActive (false);
		Player_Target_Info.SetActive (false);
		Rw_Main.SetActive (true);
		// Starts draining the reward queue. Until this runs, changes passed to ChangeHeroReward
		// only pile up.
		InvokeRepeating("ChangeHeroRewardTimeC", 0.35f , 0.35f );
	}
	public void Set_Instance_PassInfo(bool Show){
		Instance_Info.SetActive (Show);
	}
	public void Set_Instance_PassInfo(string stringInfo){
		Instance_Info_Label.text = stringInfo;
	}


	public void SetPlayerInfo_Target_Name(string str){
		Player_Target_Name.text = str;
	}
	public void SetPlayerInfo_Target_Star_Get(int Value){
		Player_Target_Star.text = "+"+Value.ToString ();
	}
	public void SetPlayerInfo_Target_Star_Lose(int Value){
		// A change of zero hides the label instead of showing "0".
		if (Value == 0) {
			Player_Target_StarChange.gameObject.SetActive(false);
		}else{
			Player_Target_StarChange.gameObject.SetActive(true);
			Player_Target_StarChange.text = Value.ToString ();
		}
	}

	public void SetPlayerInfo_Target_Res(UI_Type_Resources Type, int present){

		// Gold goes to the first label and Crystal to the second. Any other resource type is
		// ignored.
		switch (Type)
		{
		case UI_Type_Resources.Gold:
			Player_Target_Res1.text = present.ToString();
			break;
		case UI_Type_Resources.Crystal:
			Player_Target_Res2.text = present.ToString();
			break;
		}

	}


	//==================- UI_RT_Pop -========================
	public void SetPopulation_Display(bool isDisplay){
		Pop.SetActive (isDisplay);
	}

	public void SetPopulation_ArrowTips_Display(bool isDisplay){
		Pop_ArrowTips.SetActive (isDisplay);
	}

	//======================- Unit -=============================
	public void SetPopulation_Unit(int PresentPopulation, int MaxPopulation){
		Pop_Count.text = PresentPopulation.ToString () + "/" + MaxPopulation.ToString ();
		// The count turns red once the present value reaches the maximum, so 20/20 is red and
		// 19/20 is white.
		if (PresentPopulation >= MaxPopulation) {
			Pop_Count.color = Color.red;
		} else {
			Pop_Count.color = Color.white;
		}
	}

	public void SetPopulation_Unit_Play_Anime(){
		UI_Manager.PlayTween (Pop_Tween, true, true);
	}

	public void SetPopulation_Unit_Display(bool isDisplay){
		Pop_Unit.SetActive (isDisplay);
	}
	//=======================- Hero -============================
	public void SetPopulation_Hero(int PresentPopulation, int MaxPopulation){
		Pop_Hero_Count.text = PresentPopulation.ToString () + "/" + MaxPopulation.ToString ();
		if (PresentPopulation >= MaxPopulation) {
			Pop_Hero_Count.color = Color.red;
		} else {
			Pop_Hero_Count.color = Color.white;
		}
	}

	public void SetPopulation_Hero_Play_Anime(){
		UI_Manager.PlayTween (Pop_Hero_Tween, true, true);
	}

	public void SetPopulation_Hero_Display(bool isDisplay){
		Pop_Hero.SetActive (isDisplay);
	}







	//========================================- Soldier -================================================
	public void SetSoldierList_Reset(){
		for(int i = 0; i < UnitListLength; i++){
			UnitList[i].SetActive(false);
		}
	}
	public void SetSoldierList_Data(int index, int unit_id, GameObject fun_target, string fun_name, int fun_par){
		// Records which slot holds unit_id, fills the slot's icon and button, shows it, then
		// re-sorts the whole pool horizontally using the grid's cellWidth. An index of 11 or more
		// is ignored.
		if (index < UnitListLength) {
			UnitListData[unit_id] = index;
			UnitListSub [index].Sprite_Icon.spriteName = UI_Manager.getInstance ().Get_UnitInfo_HeadIcon_SpriteName (UI_Type_UnitIconType.Middle, unit_id);
			UI_Manager.SetButtonFunction (UnitListSub [index].Button, fun_target, fun_name, fun_par);
			UnitList [index].SetActive (true);
			UI_Manager.SetGameObjectListSort (UnitList, UI_Type_Direction.Horizontal, 0.0f, UnitListGrid.cellWidth);
		}
	}
	public void SetSoldierList_Extra(int index, UIEventListener.BoolDelegate pressHandler, UIEventListener.VectorDelegate dragHandler){
		// Assigning here replaces any press and drag handlers set on this slot before.
		UIEventListener listener = UnitListSub [index].TouchEvent;
		listener.onPress = pressHandler;
		listener.onDrag = dragHandler;
	}


	public void SetSoldierList_Population(int unit_id, int Value){
		int index = 0;
		if (UnitListData.TryGetValue (unit_id, out index)) {
			// A positive value shows, for example, "x3" in normal colours with the button enabled.
			// Zero or less shows the count in NGUI red markup, greys the icon and disables the
			// button.
			if (Value > 0) {
				UnitListSub[index].Label_Count.text = "x"+Value.ToString();
				UI_Manager.SetSpriteColorState(UnitListSub[index].Sprite_Icon, UI_Type_SpriteColorState.Default);
 				UI_Manager.SetButtonColorState(UnitListSub[index].UIButton, UI_Type_ButtonState.Enabled);
			}else{
				UI_Manager.SetSpriteColorState(UnitListSub[index].Sprite_Icon, UI_Type_SpriteColorState.Disabled);
				UnitListSub[index].Label_Count.text = "[FF0000]x"+Value.ToString()+"[-]";
				UI_Manager.SetButtonColorState(UnitListSub[index].UIButton, UI_Type_ButtonState.Disabled);
			}
		}
	}
	public void SetSoldierList_Level(int unit_id, int Value){
		int index = 0;
		if (UnitListData.TryGetValue (unit_id, out index)) {
			UnitListSub[index].Label_Level.text = str_lv+Value.ToString();
		}
	}
	public void SetSoldierList_Level_Enable(int unit_id, bool enabled){
		int index = 0;
		if (UnitListData.TryGetValue (unit_id, out index)) {
			UnitListSub[index].Label_Level.enabled = enabled;
		}
	}
	public void SetSoldierList_isSelect(int unit_id, bool isSelect){
		int index = 0;
		if (UnitListData.TryGetValue (unit_id, out index)) {
			// Unchecking briefly sets optionCanBeNone to true so the checkbox accepts having no
			// option checked, then turns it back off.
			if (isSelect) {
				UnitListSub[index].CheckBox.isChecked = true;
			} else {
					UnitListSub[index].CheckBox.optionCanBeNone = true;
					UnitListSub[index].CheckBox.isChecked = false;
					UnitListSub[index].CheckBox.optionCanBeNone = false;
			}
		}
	}

	public Vector3 GetSoliderList_Position(int Index){
		if (Index < UnitListLength) {
			Vector3 Pos = Vector3.zero;
			// Projects the button's world position through MainCam and zeroes z, so callers get a
			// flat screen point.
			Pos =  MainCam.WorldToScreenPoint(UnitListSub[Index].Button.gameObject.transform.position);
			Pos.z = 0.0f;
			return Pos;
		} else {
			return Vector3.zero;
		}
	}
	public Vector3 GetSoliderList_WorldPos(int index){
		if (index < UnitListLength) {
			// This returns the raw world position with no camera projection, unlike
			// GetSoliderList_Position.
			return UnitListSub [index].Button.gameObject.transform.position;
		} else {
			return Vector3.zero;
		}
	}
	public void SetSoldierList_Display(bool isDisplay){
		UnitListParent.SetActive (isDisplay);
	}

	//===============================- hero -===============================

	public void SetHeroListReset(){
		// Returns hero slots 1 to 4 to the hidden, unchecked, not-fighting, alive-looking and
		// clickable state. Heros_Data is kept, so the old ids still reach their slots.
		for(int i = 1; i < Heros_Length; i++){
			Heros[i].Hero.SetActive(false);
			Heros[i].Skill.SetActive(false);
			Heros[i].SetSkillReady(false);
			Heros[i].CheckBox.isChecked = false;
			Heros[i].isFight = false;
			Heros[i].collider.enabled = true;
			Heros[i].Die_F.SetActive(false);
			Heros[i].Check_Main.gameObject.SetActive(true);
			UI_Manager.SetSpriteColorState(Heros[i].Hero_Icon, UI_Type_SpriteColorState.Default);
			UI_Manager.SetSpriteColorState(Heros[i].Hero_back_ground, UI_Type_SpriteColorState.Default);
			UI_Manager.SetSpriteColorState(Heros[i].Hero_Lv_bg, UI_Type_SpriteColorState.Default);
		}
	}

	//===========================- Hero -====================================
	public void SetHeroList_Display(bool isDisplay){
		HeroParent.SetActive (isDisplay);
	}

	public void SetHeroList(int UnitId, int ListIndex, 
	                        GameObject fun_target, string fun_name, int fun_par, int level,int skill_id){
		// ListIndex must be 1 to 4. The id-to-slot entry is written first, so every later id-based
		// hero call reaches this slot.
		Heros_Data [UnitId] = ListIndex;
		Heros [ListIndex].UnitId = UnitId;
		Heros [ListIndex].Hero_Icon.spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Copy, UnitId);
		Heros [ListIndex].Skill_Icon.spriteName = UI_Manager.getInstance ().Get_Skillinfo_SpriteName (UI_Type_UnitIconType.Little, skill_id);
		Heros [ListIndex].Lv_Label.text = level.ToString ();
		Heros [ListIndex].Hero.SetActive (true);
		UI_Manager.SetButtonFunction (Heros[ListIndex].Hero_Button, fun_target, fun_name, fun_par);
	}

	public void SetHeroListExtra(int listIdx, UIEventListener.BoolDelegate pressHandler, 
	                             UIEventListener.VectorDelegate dragHandler, UIEventListener.VoidDelegate clickHandler){
		// Assigning here replaces the slot's earlier press, drag and click handlers.
		UIEventListener listener = Heros [listIdx].TouchEvent;
		listener.onPress = pressHandler;
		listener.onDrag = dragHandler;
		listener.onClick = clickHandler;
	}

	public Vector3 GetHeroList_Position(int Index){
		if (Index < Heros_Length) {
			Vector3 Pos = Vector3.zero;
			Pos =  MainCam.WorldToScreenPoint(Heros[Index].Hero.transform.position);
			Pos.z = 0.0f;
			return Pos;
		} else {
			return Vector3.zero;
		}
	}

	public Vector3 GetHeroList_WorldPos(int index){
		if (index < Heros_Length) {
			return Heros [index].Hero.transform.position;
		} else {
			return Vector3.zero;
		}
	}

	public Vector3 GetHeroList_Position_WithID(int UnitId){
		Vector3 Pos = Vector3.zero;
		int index = 0;
		// An unknown id returns Vector3.zero.
		if (Heros_Data.TryGetValue (UnitId, out index)) {
			Pos =  MainCam.WorldToScreenPoint(Heros[index].Hero.transform.position);
			Pos.z = 0.0f;
			}
		return Pos;
	}



	//机械可点击列表
	public void OnlyClick_In_HeroList(int Index){
		// Passing true also collects colliders on inactive objects, so hidden controls stay
		// disabled too until Release_Click_Limit runs.
		Collider[] BoxColliders= Main_Root.GetComponentsInChildren<Collider>(true);
		foreach(Collider bc in BoxColliders){
			if(bc != null){
				bc.enabled = false;
			}
		}
		
		// Slot 0 is null, so index 0 leaves every collider off.
		if(Heros[Index] != null){
			Heros[Index].Hero_Button.collider.enabled = true;
		}
	}

	public void OnlyClick_In_Soldier(int Index){
		Collider[] BoxColliders= Main_Root.GetComponentsInChildren<Collider>(true);
		foreach(Collider bc in BoxColliders){
			if(bc != null){
				bc.enabled = false;
			}
		}
		
		if(UnitListSub[Index] != null){
			UnitListSub[Index].Button.collider.enabled = true;
		}
	}

	public void Release_Click_Limit(){
		// Turns back on every collider under Main_Root, including inactive ones. Colliders that
		// other setters switched off are turned on as well.
		Collider[] BoxColliders= Main_Root.GetComponentsInChildren<Collider>(true);
		foreach(Collider bc in BoxColliders){
			if(bc != null){
				bc.enabled = true;
			}
		}
	}

	public void Lock_Click_Limit(){
		Collider[] BoxColliders= Main_Root.GetComponentsInChildren<Collider>(true);
		foreach(Collider bc in BoxColliders){
			bc.enabled = false;
		}
	}


	//==============================================================
	// hero

	public void SetHeroLevel(int UnitId, int level){
		int index = 0;		
		if (Heros_Data.TryGetValue (UnitId, out index)) {
			Heros[index].Lv_Label.text = level.ToString();
		}
	}

	public void SetHeroIsAlive(int UnitId, bool isAlive){
		int index = 0;		
		if (Heros_Data.TryGetValue (UnitId, out index)) {
			// Alive restores normal colours and clickability. Dead greys the icon, background and
			// level background, hides the skill, shows the death marker and disables the collider.
			if(isAlive){
				UI_Manager.SetSpriteColorState(Heros[index].Hero_Icon, UI_Type_SpriteColorState.Default);
				UI_Manager.SetSpriteColorState(Heros[index].Hero_back_ground, UI_Type_SpriteColorState.Default);
				UI_Manager.SetSpriteColorState(Heros[index].Hero_Lv_bg, UI_Type_SpriteColorState.Default);
				Heros[index].Die_F.SetActive(false);
				Heros[index].collider.enabled = true;
			}else{		
				UI_Manager.SetSpriteColorState(Heros[index].Hero_Icon, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(Heros[index].Hero_back_ground, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(Heros[index].Hero_Lv_bg, UI_Type_SpriteColorState.Disabled);
				Heros[index].Skill.SetActive(false);
				Heros[index].Die_F.SetActive(true);
				Heros[index].collider.enabled = false;
			}
		}
	}

	public void SetHeroSkillReady(int UnitID, bool isReady){
		int index = 0;		
		if (Heros_Data.TryGetValue (UnitID, out index)) {
			Heros[index].SetSkillReady(isReady);
		}
	}

	public void SetHeroIsFight(int UnitId, bool isFight){
		// Scans slots in order, counting heroes already fighting before the matching slot; the
		// break stops counting at the match. For example, with slots 1 and 2 fighting and the id
		// in slot 3, temp reaches 2. Every slot not fighting then has its Hero object hidden,
		// which also includes slot 3 when isFight is false.
		int temp = 0;
		for (int i = 1; i<Heros_Length; i++) {
			if(Heros[i].UnitId == UnitId){
				Heros[i].Skill.SetActive(isFight);
				Heros[i].isFight = isFight;
				break;
			}else if(Heros[i].isFight){
				temp ++;
			}
		}
		if (temp >= 2) {
			for (int i = 1; i<Heros_Length; i++) {
				if(!Heros[i].isFight){
					Heros[i].Hero.SetActive(false);
				}
			}
		}
	}
	
	public void SetHeroSkillOpen(int UnitId){
		int index = 0;		
		if (Heros_Data.TryGetValue (UnitId, out index)) {
			Heros[index].Skill.SetActive(true);
			Heros[index].Check_Main.gameObject.SetActive(false);
		}
	}

	public void SetHeroSkillCD(int UnitId, float skill_cd_per){
		int index = 0;
		if (Heros_Data.TryGetValue (UnitId, out index)) {
			// The value is a cooldown percent and the bar shows what is left: 25 gives fill 0.75
			// and 100 gives 0. Anything above 100 gives 0, and a negative value leaves the bar
			// unchanged.
			if(skill_cd_per >= 0.0f && skill_cd_per <= 100.0f){
				Heros[index].Skill_Bar.fillAmount = 1.0f - skill_cd_per/100.0f;
			}else if(skill_cd_per > 100.0f){
				Heros[index].Skill_Bar.fillAmount = 0.0f;
			}
		}
	}

	public void SetHeroSkillCD_Shorten(int UnitId, int CD_Change){
		int index = 0;
		if (Heros_Data.TryGetValue (UnitId, out index)) {			
			Heros[index].SkillCD_Change(CD_Change);
		}
	}

	public void SetHeroSkillCD_Label(int UnitId, int CDtime){
		int index = 0;		
		if (Heros_Data.TryGetValue (UnitId, out index)) {
			// A positive value shows the cooldown number. Zero or less hides the label.
			if(CDtime > 0){
				Heros[index].Skill_CD.gameObject.SetActive(true);
				Heros[index].Skill_CD.text = CDtime.ToString();
			}else{
				Heros[index].Skill_CD.gameObject.SetActive(false);
			}
		}
	}

	public void SetHeroHP(int UnitId, float hp_per){
		int index = 0;
		if (Heros_Data.TryGetValue (UnitId, out index)) {
			// Zero or below applies the same death look as SetHeroIsAlive(false). A drop from the
			// last value only plays the shake. LastHpPer is stored in every case, so the next call
			// compares against this value.
			if(hp_per <= 0.0f){
				UI_Manager.SetSpriteColorState(Heros[index].Hero_Icon, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(Heros[index].Hero_back_ground, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(Heros[index].Hero_Lv_bg, UI_Type_SpriteColorState.Disabled);
				Heros[index].collider.enabled = false;
				Heros[index].Skill.SetActive(false);
				Heros[index].Die_F.SetActive(true);
			}else if(hp_per < Heros[index].LastHpPer){
				Heros[index].Tween_Shake.Play(true);
			}
			Heros[index].LastHpPer = hp_per;
		}
	}

	public void SetHeroIsSelect(int UnitId, bool isSelect){
		int index = 0;		
		if (Heros_Data.TryGetValue (UnitId, out index)) {
			if(isSelect){
				Heros[index].CheckBox.isChecked = true;
			}else{
				Heros[index].CheckBox.optionCanBeNone = true;
				Heros[index].CheckBox.isChecked = false;
				Heros[index].CheckBox.optionCanBeNone = false;
			}
		}
	}

	/// <summary>
	/// Same as SetHeroIsSelect with false: optionCanBeNone is raised briefly so the uncheck is
	/// accepted.
	/// </summary>
	public void SetHeroUnselect(int UnitId){
		int index = 0;		
		if (Heros_Data.TryGetValue (UnitId, out index)) {
			Heros[index].CheckBox.optionCanBeNone = true;
			Heros[index].CheckBox.isChecked = false;
			Heros[index].CheckBox.optionCanBeNone = false;
		}
	}
	public void SetHeroselect(int UnitId){
		int index = 0;		
		if (Heros_Data.TryGetValue (UnitId, out index)) {
			Heros[index].CheckBox.isChecked = true;
		}
	}




	public void EndInstanceBattle(bool Win){
		// Hides the whole HUD. The reward column stays visible only on a win.
		Main_Root.SetActive (false);
		Rw_Main.SetActive (Win);
	}
	public Vector3 GetRewardG_List_Pos(int ID){
		Vector3 Pos = Vector3.zero;
		// If several rows share the ID, the last one wins. With no match the result is
		// Vector3.zero.
		foreach (UI_Attack_Item_Sub Sub in Rw_Item_List) {
			if (Sub.ID == ID) {
				Pos = MainCam.WorldToScreenPoint (Sub.Sub.sprite_icon.transform.position);
			}
		}
		Pos.z = 0.0f;
		return Pos;
	}

	public void RewardG_List_Disappear(int ID){
		// Every row with this ID plays Disappear2.
		foreach (UI_Attack_Item_Sub Sub in Rw_Item_List) { 
			if (Sub.ID == ID) {
				Sub.Disappear2();
			}
		}
	}
}
