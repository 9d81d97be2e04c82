/*
 * Drives a hero management screen with three card collections: a pool of up to 30 hero cards in
 * Grid, up to 10 exchange cards in Grid_Ex, and a growable list of UI_HeroList_Sub entries in
 * HeroListGrid, plus a single-hero detail panel. Callers first create or resize a collection, then
 * fill each slot by index with text, sprites, colors and button callbacks, since every per-slot
 * setter writes into objects the create step made. Cards are hidden rather than destroyed, so
 * later create calls reuse the same objects. Button actions are bound as a target object, a method
 * name and a parameter through UI_Manager.SetButtonFunction, so the behavior lives in the callers.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


using inch.dramevo;

/// <summary>
/// Each setter below writes straight into child widgets of a card; none of them keeps hero data of
/// its own, so the caller must push the full state again whenever it changes.
/// </summary>
public class UI_Hero_Update_HeroList : MonoBehaviour {
	
	/// <summary>
	/// Camera used to turn world positions of the detail panel and list entries into screen points
	/// for UIEfxManager effects; card positions use ListCamera instead.
	/// </summary>
	public Camera Cam;
	
	public GameObject HeroListPage;
	
	public UIButtonMessage_Plus Button_Help;
	
	/// <summary>
	/// Resource counters filled by SetHeroList_Res, one label per resource type.
	/// </summary>
	public UILabel res_pt_count;
	public UILabel res_1_count;
	public UILabel res_2_count;
	public UILabel res_3_count;
	
	/// <summary>
	/// Draggable camera for the card list; ResetListCamera and PlayListCameraAnime place it
	/// relative to ListCamera_LocTrans.
	/// </summary>
	public UIDraggableCamera ListCamera;
	public Transform ListCamera_Trans;
	public Transform ListCamera_LocTrans;
	public UITween_Position ListCamera_Tween;
	
	/// <summary>
	/// Fixed capacity of the card pool; every index-based card setter returns early for an Index at
	/// or above this value.
	/// </summary>
	private static int HeroList_Length = 30;
	
	public UIGrid Grid;
	public GameObject Default_Card;
	/// <summary>
	/// Card objects by slot index; a null entry means that slot has never been created, which
	/// SetHeroList_CardCreate checks before instantiating.
	/// </summary>
	private GameObject[] HeroList = new GameObject[(HeroList_Length)];
	/// <summary>
	/// Cached component of each card in HeroList at the same index, so setters reach the widgets
	/// without a GetComponent call each time.
	/// </summary>
	private UI_Hero_Update_HeroList_sub[] HeroList_sub = 
		new UI_Hero_Update_HeroList_sub[(HeroList_Length)];
	
	public UIButtonMessage_Plus Button_Exchange;
	public UIButtonMessage_Plus Button_ExchangeBack;
	public UIGrid Grid_Ex;
	public GameObject Default_CardEx;
	/// <summary>
	/// Capacity of the exchange card pool; its slots hold only the component, and the card object
	/// is reached through its Card field.
	/// </summary>
	private static int ExHeroList_Length = 10;
	/// <summary>
	/// Exchange card components by slot index, created on demand by SetExchangeList_CardCreate.
	/// </summary>
	private UI_Hero_Update_HeroExchangeList_sub[] ExHeroList_sub = 
		new UI_Hero_Update_HeroExchangeList_sub[(ExHeroList_Length)];
	
	private string spritename_summon;
	private string spritename_evolve;
	private string spritename_rest;
	private string str_lv;
     
	/// <summary>
	/// Container of the list view; SwitchToHeroListUI and SwitchToHeroUI toggle it against
	/// HeroUIObj so only one of the two views shows.
	/// </summary>
	public GameObject StretchClipObj;
	public GameObject HeroUIObj;
	public UIButtonMessage_Plus BackButton;
	public UIButtonMessage_Plus InfoButton;
	public UILabel HeroName;
	public UISprite HeroHead;
	public UISprite HeadBack;
	public UILabel LvLabel;
	public UISprite LevelBack;
	public UISprite StarsSprite;
	public UILabel LabelStone;
	public UIButtonMessage_Plus AddStoneBtn;
	public UISprite StoneBar;
	public UISprite StoneBarBack;
	public UISprite ExpBar;
	public UISprite ExpBarBack;
	public UILabel LabelHp;
	public UILabel LabelAtk;
	public UILabel LabelDef;
	public UILabel LabelMagic;
	public UILabel LabelResist;
	
	public UIGrid HeroListGrid;
	public GameObject DefaultHero;
	public UIScrollView ScrollView;
	/// <summary>
	/// Growable list of hero entries managed by SetHeroListCount; unlike the fixed card pool,
	/// entries are appended and never removed, and index setters below assume the index is below
	/// its Count.
	/// </summary>
	private List<UI_HeroList_Sub> HeroSubList = new List<UI_HeroList_Sub>();
	/// <summary>
	/// World position of the scroll view captured in Awake, used by ResetHeroListCameraPos to move
	/// the list back to where it started.
	/// </summary>
	private Vector3 InitedScrollViewPos = Vector3.zero;
	
	
	// Use this for initialization
	void Awake ()
	{
		// The arrays already hold nulls from their field initializers, and the lazy creation in
		// the card-create methods depends on those null entries.
		HeroList.Initialize();
		HeroList_sub.Initialize();
		ExHeroList_sub.Initialize();
		
		// ScrollView must be assigned before Awake runs, since its starting position is read here
		// once and reused by every later reset.
		InitedScrollViewPos = ScrollView.transform.position;
	}
	
	void Start ()
	{
	}
	
	/// <summary>
	/// Hides the page and the template card so the template stays an invisible source for
	/// UI_Manager.CreateObject copies.
	/// </summary>
	public void Init()
	{
		HeroListPage.SetActive(false);
		Default_Card.SetActive(false);
	}
	
	/// <summary>
	/// Called by name through the help button bound in SetHeroList_Display, which is why a private
	/// method with no callers in this class is still reached.
	/// </summary>
	void ShowHelp_List()
	{
		GameObject obj = UI_Manager.getInstance().Create_Help();
		UI_Help_Manager.Display(obj);
		UI_Help_Manager.LoadHelp(obj, UI_Type_Help.Hero);
		UI_Help_Manager.SetCam(obj,0);
	}
	
	/// <summary>
	/// Pressing the draggable camera first, then setting the position, puts the list at the negated
	/// x of ListCamera_LocTrans with y and z at zero.
	/// </summary>
	public void ResetListCamera()
	{
		ListCamera.Press(true);
		ListCamera_Trans.localPosition = 
			new Vector3(-ListCamera_LocTrans.localPosition.x,0,0);
	}
	
	/// <summary>
	/// Tweens the list camera from a quarter of the resting offset to the full offset; with
	/// ListCamera_LocTrans at x 400 it runs from x -100 to x -400.
	/// </summary>
	public void PlayListCameraAnime()
	{
		ListCamera.Press(true);
		
		ListCamera_Tween.From = 
			new Vector3(-ListCamera_LocTrans.localPosition.x*0.25f,0,0);
		ListCamera_Tween.To = 
			new Vector3(-ListCamera_LocTrans.localPosition.x,0,0);
		ListCamera_Tween.Play(true, true);
	}
	
	/// <summary>
	/// Resource types outside the four listed fall to the default case and change no label.
	/// </summary>
	public void SetHeroList_Res(UI_Type_Resources Type, int Count)
	{
		switch(Type)
		{
		case UI_Type_Resources.SkillPoint:
			this.res_pt_count.text = Count.ToString();
			break;
		case UI_Type_Resources.Gold:
			this.res_1_count.text = Count.ToString();
			break;
		case UI_Type_Resources.Crystal:
			this.res_2_count.text = Count.ToString();
			break;
		case UI_Type_Resources.Diamond:
			this.res_3_count.text = Count.ToString();
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// Creates the slot on first use and reuses it on later calls; either way the card's back
	/// button is rebound and the card shown.
	/// </summary>
	public void SetHeroList_CardCreate(int Index, GameObject fun_target, string fun_name, object fun_par)
	{
		if (Index >= HeroList_Length) 
			return;
		
		GameObject g = HeroList[Index];
		
		if (g == null) 
		{
			// Names the copy with the last two digits of Index, so slot 7 becomes "Hero_07" and
			// slot 23 becomes "Hero_23".
			g = UI_Manager.CreateObject(this.Default_Card, "Hero_"+(Index/10%10).ToString()+(Index%10).ToString(), this.Grid.transform);
			HeroList[Index] = g;		
			HeroList_sub[Index] = g.GetComponent<UI_Hero_Update_HeroList_sub>();
		}
		
		// Runs on every call, not only on creation, so repeating this call for an existing slot
		// replaces its earlier callback.
		UI_Manager.SetButtonFunction(HeroList_sub[Index].Bak_button, 
		                             fun_target, fun_name, fun_par);
		
		g.SetActive(true);
		// Lays out the whole HeroList array horizontally from offset 0 with Grid.cellWidth spacing
		// after each card, so the row order follows slot indexes.
		UI_Manager.SetGameObjectListSort(
			HeroList, UI_Type_Direction.Horizontal, 
			0, this.Grid.cellWidth);
	}
	
	/// <summary>
	/// Fills a created card's icon, name, level, evolve count, stats and experience bar; a slot
	/// that was never created is skipped without error.
	/// </summary>
	public void SetHeroList_CardInfo(int Index, 
	                                 int hero_id, string hero_name, int hero_level, 
	                                 bool hero_level_isMax, int hero_hp, int hero_attack, 
	                                 int hero_leadership, float hero_exp_per,int HeroEvolve)
	{
		if (Index >= HeroList_Length) 
			return;
		
		if (HeroList_sub[Index] != null) 
		{
			HeroList_sub[Index].Icon_sprite_icon.spriteName
				= UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(
					UI_Type_UnitIconType.Middle,hero_id);
			HeroList_sub[Index].Icon_label_name.text = hero_name;
			HeroList_sub[Index].Level_label_level.text = str_lv + hero_level.ToString();
			// The new-hero marker is cleared on every info refresh; SetHeroList_IsNewHero must be
			// called after this to show it.
			HeroList_sub[Index].NewMark.SetActive(false);
			HeroList_sub[Index].Evolve_label.text = HeroEvolve.ToString();
			
			// At max level the max marker replaces the level background and level label; otherwise
			// the reverse.
			if (hero_level_isMax) 
			{
				HeroList_sub[Index].Level_obj_max.SetActive(true);
				HeroList_sub[Index].Level_obj_bak.SetActive(false);
				HeroList_sub[Index].Level_obj_label.SetActive(false);
			}
			else 
			{
				HeroList_sub[Index].Level_obj_max.SetActive(false);
				HeroList_sub[Index].Level_obj_bak.SetActive(true);
				HeroList_sub[Index].Level_obj_label.SetActive(true);
			}
			
			HeroList_sub[Index].Info_label_value_1.text = hero_hp.ToString();
			HeroList_sub[Index].Info_label_value_2.text = hero_attack.ToString();
			HeroList_sub[Index].Info_label_value_3.text = hero_leadership.ToString();
			// hero_exp_per is drawn against a 0 to 1 range, so 0.5 fills half the bar.
			UI_Manager.SetSpriteBar(HeroList_sub[Index].Exp_trans_bar, 
				UI_Type_Direction.Horizontal, 0f, 1f, hero_exp_per);
		}
	}
	
	/// <summary>
	/// Passes both values to the card, which draws the stamina display itself.
	/// </summary>
	public void SetHeroList_Stamina(int Index, int Stamina, int MaxStamina)
	{
		if (Index >= HeroList_Length) 
			return;
		
		if (HeroList_sub[Index] != null) 
		{
			HeroList_sub[Index].SetStamina(Stamina, MaxStamina);
			if (Stamina >= MaxStamina)
			{
				HeroList_sub[Index].Staminabutton.gameObject.SetActive(true);
			}
			else
			{
				HeroList_sub[Index].Staminabutton.gameObject.SetActive(true);
			}
		}
	}
	
	public void SetHeroList_StaminaRegenButton(int Index, 
	                                           GameObject fun_target, string fun_name, 
	                                           object fun_par)
	{
		if (Index >= HeroList_Length) 
			return;
		
		if (HeroList_sub[Index] != null) 
		{
			UI_Manager.SetButtonFunction(HeroList_sub[Index].Staminabutton, 
			                             fun_target, fun_name, fun_par);
		}
	}
	
	/// <summary>
	/// Sets a card's look for one icon state: first the color of ten sprites, then which button,
	/// state bar, timer and markers are visible.
	/// </summary>
	public void SetHeroList_CardState(int Index, UI_Type_HeroListIconState Type)
	{
		if (Index >= HeroList_Length) 
			return;
		
		if (HeroList_sub[Index] != null) 
		{
			// CanSummon and Disabled grey out the card body; every other state returns the same
			// ten sprites to their default color, so switching states never leaves stale grey.
			if ((Type == UI_Type_HeroListIconState.CanSummon) || 
				(Type == UI_Type_HeroListIconState.Disabled)) 
			{
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Bak_sprite_bak, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Icon_sprite_bak, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Icon_sprite_icon, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Exp_sprite_bar, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Exp_sprite_icon, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Exp_sprite_bak, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Level_sprite_bak, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Info_sprite_1, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Info_sprite_2, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Info_sprite_3, UI_Type_SpriteColorState.Disabled);
			}
			else 
			{
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Bak_sprite_bak, UI_Type_SpriteColorState.Default);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Icon_sprite_bak, UI_Type_SpriteColorState.Default);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Icon_sprite_icon, UI_Type_SpriteColorState.Default);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Exp_sprite_bar, UI_Type_SpriteColorState.Default);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Exp_sprite_icon, UI_Type_SpriteColorState.Default);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Exp_sprite_bak, UI_Type_SpriteColorState.Default);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Level_sprite_bak, UI_Type_SpriteColorState.Default);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Info_sprite_1, UI_Type_SpriteColorState.Default);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Info_sprite_2, UI_Type_SpriteColorState.Default);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Info_sprite_3, UI_Type_SpriteColorState.Default);
			}
			
			switch(Type)
			{
			// Normal hides the action button and state bar and shows the stamina display.
			case UI_Type_HeroListIconState.Normal:
				HeroList_sub[Index].Button.SetActive(false);
				HeroList_sub[Index].StateBar.SetActive(false);
				HeroList_sub[Index].Icon_obj_condition.SetActive(false);
				HeroList_sub[Index].Icon_tween.enabled = false;
				HeroList_sub[Index].Icon_sprite_icon.alpha = 1f;
				HeroList_sub[Index].Stamina.SetActive(true);
				break;
				
			// CanSummon shows the button and a state bar without a timer, with the state text
			// looked up by ID from the UserInterface string table.
			case UI_Type_HeroListIconState.CanSummon:
				UI_Manager.SetButtonColorState(HeroList_sub[Index].Button_uibutton, 
					UI_Type_ButtonState.Enabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Button_sprite_icon, 
					UI_Type_SpriteColorState.Default);
				HeroList_sub[Index].Button.SetActive(true);
				HeroList_sub[Index].StateBar.SetActive(true);
				HeroList_sub[Index].StateBar_obj_time.SetActive(false);
				HeroList_sub[Index].StateBar_obj_time_bak.SetActive(false);
				HeroList_sub[Index].StateBar_label_state.text 
					= UI_Manager.getInstance().Get_String(
						StringReader_Type_Enum.UserInterface, 137);
				HeroList_sub[Index].StateBar_sprite_bak.spriteName = spritename_summon;
				HeroList_sub[Index].Icon_obj_condition.SetActive(false);
				HeroList_sub[Index].Icon_tween.enabled = false;
				HeroList_sub[Index].Icon_sprite_icon.alpha = 1f;
				HeroList_sub[Index].Stamina.SetActive(false);
				break;
				
			// Colonying hides the button but shows the state bar with its timer, reusing the
			// summon bar sprite.
			case UI_Type_HeroListIconState.Colonying:
				UI_Manager.SetButtonColorState(HeroList_sub[Index].Button_uibutton, 
					UI_Type_ButtonState.Enabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Button_sprite_icon, 
					UI_Type_SpriteColorState.Default);
				HeroList_sub[Index].Button.SetActive(false);
				HeroList_sub[Index].StateBar.SetActive(true);
				HeroList_sub[Index].StateBar_obj_time.SetActive(true);
				HeroList_sub[Index].StateBar_obj_time_bak.SetActive(true);
				HeroList_sub[Index].StateBar_label_state.text 
					= UI_Manager.getInstance().Get_String(
						StringReader_Type_Enum.UserInterface, 138);
				HeroList_sub[Index].StateBar_sprite_bak.spriteName = spritename_summon;
				HeroList_sub[Index].Icon_obj_condition.SetActive(false);
				HeroList_sub[Index].Icon_tween.enabled = false;
				HeroList_sub[Index].Stamina.SetActive(false);
				break;
				
			// CanEvolution sets no button color, so the button keeps whatever color the previous
			// state or SetHeroList_CardBottomButtonState left.
			case UI_Type_HeroListIconState.CanEvolution:
				HeroList_sub[Index].Button.SetActive(true);
				HeroList_sub[Index].Button_LevelUPT.SetActive(true);
				HeroList_sub[Index].Button_SpeedUPT.SetActive(false);
				HeroList_sub[Index].StateBar.SetActive(false);
				HeroList_sub[Index].Icon_obj_condition.SetActive(false);
				HeroList_sub[Index].Icon_tween.enabled = false;
				HeroList_sub[Index].Icon_sprite_icon.alpha = 1f;
				HeroList_sub[Index].Stamina.SetActive(true);
				break;
				
			// Evolutioning shows the speed-up button instead of the level-up one, shows the timer
			// and turns the icon tween on.
			case UI_Type_HeroListIconState.Evolutioning:
				UI_Manager.SetButtonColorState(HeroList_sub[Index].Button_uibutton, 
					UI_Type_ButtonState.Enabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Button_sprite_icon, 
					UI_Type_SpriteColorState.Default);
				HeroList_sub[Index].Button.SetActive(true);
				HeroList_sub[Index].Button_LevelUPT.SetActive(false);
				HeroList_sub[Index].Button_SpeedUPT.SetActive(true);
				HeroList_sub[Index].StateBar.SetActive(true);
				HeroList_sub[Index].StateBar_obj_time.SetActive(true);
				HeroList_sub[Index].StateBar_obj_time_bak.SetActive(true);
				HeroList_sub[Index].StateBar_label_state.text 
					= UI_Manager.getInstance().Get_String(
						StringReader_Type_Enum.UserInterface, 136);
				HeroList_sub[Index].StateBar_sprite_bak.spriteName = spritename_evolve;
				HeroList_sub[Index].Icon_obj_condition.SetActive(false);
				HeroList_sub[Index].Icon_tween.enabled = true;
				HeroList_sub[Index].Stamina.SetActive(false);
				break;
				
			// Resting shows the timer bar with the rest sprite and turns the icon tween on, and
			// does not change the stamina display.
			case UI_Type_HeroListIconState.Resting:
				UI_Manager.SetButtonColorState(HeroList_sub[Index].Button_uibutton, 
					UI_Type_ButtonState.Enabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Button_sprite_icon, 
					UI_Type_SpriteColorState.Default);
				HeroList_sub[Index].Button.SetActive(true);
				HeroList_sub[Index].StateBar.SetActive(true);
				HeroList_sub[Index].StateBar_obj_time.SetActive(true);
				HeroList_sub[Index].StateBar_obj_time_bak.SetActive(true);
				HeroList_sub[Index].StateBar_label_state.text 
					= UI_Manager.getInstance().Get_String(
						StringReader_Type_Enum.UserInterface, 139);
				HeroList_sub[Index].StateBar_sprite_bak.spriteName = spritename_rest;
				HeroList_sub[Index].Icon_obj_condition.SetActive(false);
				HeroList_sub[Index].Icon_tween.enabled = true;
				break;
				
			// Disabled shows a greyed button and the condition object whose text
			// SetHeroList_CardDisabledCondition fills.
			case UI_Type_HeroListIconState.Disabled:
				UI_Manager.SetButtonColorState(HeroList_sub[Index].Button_uibutton, 
					UI_Type_ButtonState.Disabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Button_sprite_icon, 
					UI_Type_SpriteColorState.Disabled);
				HeroList_sub[Index].Button.SetActive(true);
				HeroList_sub[Index].StateBar.SetActive(false);
				HeroList_sub[Index].Icon_obj_condition.SetActive(true);
				HeroList_sub[Index].Icon_tween.enabled = false;
				HeroList_sub[Index].Icon_sprite_icon.alpha = 1f;
				HeroList_sub[Index].Stamina.SetActive(false);
				break;
				
			default:
				break;
			}
			
			
		}
	}
	
	
	/// <summary>
	/// Same state layout as the two-argument overload, but the caller picks the button state for
	/// every state that sets one, and this overload never touches the stamina display.
	/// </summary>
	public void SetHeroList_CardState(int Index, UI_Type_HeroListIconState Type,
	                                  UI_Type_ButtonState StateType)
	{
		if (Index >= HeroList_Length) 
			return;
		
		if (HeroList_sub[Index] != null) 
		{
			if ((Type == UI_Type_HeroListIconState.CanSummon) || 
				(Type == UI_Type_HeroListIconState.Disabled)) 
			{
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Bak_sprite_bak, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Icon_sprite_bak, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Icon_sprite_icon, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Exp_sprite_bar, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Exp_sprite_icon, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Exp_sprite_bak, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Level_sprite_bak, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Info_sprite_1, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Info_sprite_2, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Info_sprite_3, UI_Type_SpriteColorState.Disabled);
			}
			else 
			{
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Bak_sprite_bak, UI_Type_SpriteColorState.Default);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Icon_sprite_bak, UI_Type_SpriteColorState.Default);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Icon_sprite_icon, UI_Type_SpriteColorState.Default);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Exp_sprite_bar, UI_Type_SpriteColorState.Default);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Exp_sprite_icon, UI_Type_SpriteColorState.Default);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Exp_sprite_bak, UI_Type_SpriteColorState.Default);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Level_sprite_bak, UI_Type_SpriteColorState.Default);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Info_sprite_1, UI_Type_SpriteColorState.Default);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Info_sprite_2, UI_Type_SpriteColorState.Default);
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Info_sprite_3, UI_Type_SpriteColorState.Default);
			}
			
			switch(Type)
			{
			case UI_Type_HeroListIconState.Normal:
				HeroList_sub[Index].Button.SetActive(false);
				HeroList_sub[Index].StateBar.SetActive(false);
				HeroList_sub[Index].Icon_obj_condition.SetActive(false);
				HeroList_sub[Index].Icon_tween.enabled = false;
				HeroList_sub[Index].Icon_sprite_icon.alpha = 1f;
				break;
				
			case UI_Type_HeroListIconState.CanSummon:
				// StateType replaces the fixed Enabled or Disabled that the other overload uses
				// for this button.
				UI_Manager.SetButtonColorState(HeroList_sub[Index].Button_uibutton, 
					StateType);
				HeroList_sub[Index].Button.SetActive(true);
				HeroList_sub[Index].StateBar.SetActive(true);
				HeroList_sub[Index].StateBar_obj_time.SetActive(false);
				HeroList_sub[Index].StateBar_obj_time_bak.SetActive(false);
				HeroList_sub[Index].StateBar_label_state.text 
					= UI_Manager.getInstance().Get_String(
						StringReader_Type_Enum.UserInterface, 137);
				HeroList_sub[Index].StateBar_sprite_bak.spriteName = spritename_summon;
				HeroList_sub[Index].Icon_obj_condition.SetActive(false);
				HeroList_sub[Index].Icon_tween.enabled = false;
				HeroList_sub[Index].Icon_sprite_icon.alpha = 1f;
				break;
				
			case UI_Type_HeroListIconState.Colonying:
				UI_Manager.SetButtonColorState(HeroList_sub[Index].Button_uibutton, 
					StateType);
				HeroList_sub[Index].Button.SetActive(false);
				HeroList_sub[Index].StateBar.SetActive(true);
				HeroList_sub[Index].StateBar_obj_time.SetActive(true);
				HeroList_sub[Index].StateBar_obj_time_bak.SetActive(true);
				HeroList_sub[Index].StateBar_label_state.text 
					= UI_Manager.getInstance().Get_String(
						StringReader_Type_Enum.UserInterface, 138);
				HeroList_sub[Index].StateBar_sprite_bak.spriteName = spritename_summon;
				HeroList_sub[Index].Icon_obj_condition.SetActive(false);
				HeroList_sub[Index].Icon_tween.enabled = false;
				break;
				
			case UI_Type_HeroListIconState.CanEvolution:
				HeroList_sub[Index].Button.SetActive(true);
				HeroList_sub[Index].Button_LevelUPT.SetActive(true);
				HeroList_sub[Index].Button_SpeedUPT.SetActive(false);
				HeroList_sub[Index].StateBar.SetActive(false);
				HeroList_sub[Index].Icon_obj_condition.SetActive(false);
				HeroList_sub[Index].Icon_tween.enabled = false;
				HeroList_sub[Index].Icon_sprite_icon.alpha = 1f;
				break;
				
			case UI_Type_HeroListIconState.Evolutioning:
				UI_Manager.SetButtonColorState(HeroList_sub[Index].Button_uibutton, 
					StateType);
				HeroList_sub[Index].Button.SetActive(true);
				HeroList_sub[Index].Button_LevelUPT.SetActive(false);
				HeroList_sub[Index].Button_SpeedUPT.SetActive(true);
				HeroList_sub[Index].StateBar.SetActive(true);
				HeroList_sub[Index].StateBar_obj_time.SetActive(true);
				HeroList_sub[Index].StateBar_obj_time_bak.SetActive(true);
				HeroList_sub[Index].StateBar_label_state.text 
					= UI_Manager.getInstance().Get_String(
						StringReader_Type_Enum.UserInterface, 136);
				HeroList_sub[Index].StateBar_sprite_bak.spriteName = spritename_evolve;
				HeroList_sub[Index].Icon_obj_condition.SetActive(false);
				HeroList_sub[Index].Icon_tween.enabled = true;
				break;
				
			case UI_Type_HeroListIconState.Resting:
				UI_Manager.SetButtonColorState(HeroList_sub[Index].Button_uibutton, 
					StateType);
				HeroList_sub[Index].Button.SetActive(true);
				HeroList_sub[Index].StateBar.SetActive(true);
				HeroList_sub[Index].StateBar_obj_time.SetActive(true);
				HeroList_sub[Index].StateBar_obj_time_bak.SetActive(true);
				HeroList_sub[Index].StateBar_label_state.text 
					= UI_Manager.getInstance().Get_String(
						StringReader_Type_Enum.UserInterface, 139);
				HeroList_sub[Index].StateBar_sprite_bak.spriteName = spritename_rest;
				HeroList_sub[Index].Icon_obj_condition.SetActive(false);
				HeroList_sub[Index].Icon_tween.enabled = true;
				break;
			
			case UI_Type_HeroListIconState.Disabled:
				UI_Manager.SetButtonColorState(HeroList_sub[Index].Button_uibutton, 
					StateType);
				HeroList_sub[Index].Button.SetActive(true);
				HeroList_sub[Index].StateBar.SetActive(false);
				HeroList_sub[Index].Icon_obj_condition.SetActive(true);
				HeroList_sub[Index].Icon_tween.enabled = false;
				HeroList_sub[Index].Icon_sprite_icon.alpha = 1f;
				break;
				
			default:
				break;
			}
			
			// Runs after the switch so the button icon color always matches StateType, whatever
			// the chosen state did, including CanEvolution and Normal, which set no button state.
			if (StateType == UI_Type_ButtonState.Enabled)
			{
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Button_sprite_icon, 
					UI_Type_SpriteColorState.Default);
			}
			else
			{
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Button_sprite_icon, 
					UI_Type_SpriteColorState.Disabled);
			}
			
			
		}
	}
	
	public void SetHeroList_CardInfoButton(int Index, 
	                                       GameObject fun_target, string fun_name, 
	                                       object fun_par)
	{
		if (Index >= HeroList_Length) 
			return;
		
		if (HeroList_sub[Index] != null) 
		{
			UI_Manager.SetButtonFunction(HeroList_sub[Index].Button_info, 
			                             fun_target, fun_name, fun_par);
		}
	}
	
	/// <summary>
	/// Binds the bottom action button and shows its cost; with isEnough false the cost text is
	/// wrapped in red by UI_Manager.GetColor.
	/// </summary>
	public void SetHeroList_CardBottomButton(int Index, 
	                                         GameObject fun_target, string fun_name, 
	                                         int fun_par,
	                                         UI_Type_Resources cost_type, 
	                                         int cost, bool isEnough)
	{
		if (Index >= HeroList_Length) 
			return;
		
		if (HeroList_sub[Index] != null) 
		{
			UI_Manager.SetButtonFunction(HeroList_sub[Index].Button_button, 
			                             fun_target, fun_name, fun_par);
			// Sets the cost icon to the sprite for cost_type.
			UI_Manager.getInstance().Get_ResourcesInfo_SpriteName(
				HeroList_sub[Index].Button_sprite_icon,cost_type,0);
			if(isEnough)
				HeroList_sub[Index].Button_label_cost.text = cost.ToString();
			else
				HeroList_sub[Index].Button_label_cost.text
						= UI_Manager.GetColor(cost.ToString(), UI_Type_Color.Red);
		}
	}
	
	/// <summary>
	/// Same as the int overload; an int argument binds to the int version and any other parameter
	/// type comes here.
	/// </summary>
	public void SetHeroList_CardBottomButton(int Index, 
	                                         GameObject fun_target, string fun_name, 
	                                         object fun_par,
	                                         UI_Type_Resources cost_type, 
	                                         int cost, bool isEnough)
	{
		if (Index >= HeroList_Length) 
			return;
		
		if (HeroList_sub[Index] != null) 
		{
			UI_Manager.SetButtonFunction(HeroList_sub[Index].Button_button, 
			                             fun_target, fun_name, fun_par);
			UI_Manager.getInstance().Get_ResourcesInfo_SpriteName(
				HeroList_sub[Index].Button_sprite_icon,cost_type,0);
			if(isEnough)
				HeroList_sub[Index].Button_label_cost.text = cost.ToString();
			else
				HeroList_sub[Index].Button_label_cost.text
						= UI_Manager.GetColor(cost.ToString(), UI_Type_Color.Red);
		}
	}
	
	/// <summary>
	/// Changes only color state, icon and button together, and leaves the bound callback in place.
	/// </summary>
	public void SetHeroList_CardBottomButtonState(int Index, bool isEnabled)
	{
		if (Index >= HeroList_Length) 
			return;
		
		if (HeroList_sub[Index] != null) 
		{
			if(isEnabled)
			{
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Button_sprite_icon, UI_Type_SpriteColorState.Default);
				UI_Manager.SetButtonColorState(HeroList_sub[Index].Button_uibutton, UI_Type_ButtonState.Enabled);
			}
			else
			{
				UI_Manager.SetSpriteColorState(HeroList_sub[Index].Button_sprite_icon, UI_Type_SpriteColorState.Disabled);
				UI_Manager.SetButtonColorState(HeroList_sub[Index].Button_uibutton, UI_Type_ButtonState.Disabled);
			}
		}
	}
	
	/// <summary>
	/// Builds the condition text as a looked-up prefix followed by the level number, so a
	/// need_level of 10 ends in "10".
	/// </summary>
	public void SetHeroList_CardDisabledCondition(int Index, int need_level)
	{
		if (Index >= HeroList_Length) 
			return;
		
		if (HeroList_sub[Index] != null) 
		{
			HeroList_sub[Index].Icon_label_condition.text 
				= UI_Manager.getInstance().Get_String
					(StringReader_Type_Enum.UserInterface, 134)
						+ need_level.ToString();
		}
	}
	
	/// <summary>
	/// time is shown as given; formatting is up to the caller.
	/// </summary>
	public void SetHeroList_CardTime(int Index, string time)
	{
		if (Index >= HeroList_Length) 
			return;
		
		if (HeroList_sub[Index] != null) 
		{
			HeroList_sub[Index].StateBar_label_time.text = time;
		}
	}
	
	public void SetHeroList_IsNewHero(int Index, bool active)
	{
		if (Index >= HeroList_Length) 
			return;
		
		if (HeroList_sub[Index] != null) 
		{
			HeroList_sub[Index].NewMark.SetActive(active);
		}
	}
	
	/// <summary>
	/// Projects the card's world position through the list camera to a screen point with z cleared;
	/// a zero vector is returned both for an index of 30 or more and for a slot not yet created.
	/// </summary>
	public Vector3 GetHeroList_CardPos(int Index)
	{
		Vector3 V = Vector3.zero;
		
		if (Index >= HeroList_Length) 
			return V;
		
		if (HeroList_sub[Index] != null) 
		{
			V = ListCamera.camera.WorldToScreenPoint(HeroList_sub[Index].Card.transform.position);
			V.z = 0;
		}
		
		return V;
	}
	
	public void SetHeroList_TouchTips(int Index, bool isDisplay)
	{
	}
	
	/// <summary>
	/// Only hides cards; the objects and their components stay in the arrays so
	/// SetHeroList_CardCreate can reuse them.
	/// </summary>
	public void SetHeroList_Destroy()
	{
		for (int i = 0; i < HeroList_Length; i ++) 
		{
			if (HeroList[i] != null) 
			{
				HeroList[i].SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Re-sorts the row before showing the page, so cards created or hidden since the last sort
	/// take their index positions.
	/// </summary>
	public void SetHeroList_Display()
	{
		UI_Manager.SetGameObjectListSort(
			HeroList, UI_Type_Direction.Horizontal, 
			0, this.Grid.cellWidth);
		
		if (this.HeroListPage.activeSelf == false) 
		{
			this.HeroListPage.SetActive(true);
		}
		
		// Binds the help button to this component's ShowHelp_List by method name.
		UI_Manager.SetButtonFunction(this.Button_Help, 
		                             this.gameObject, "ShowHelp_List", 0);
	}
	
	/// <summary>
	/// Shows the exchange grid in place of the main grid and hides both switch buttons;
	/// ResetListCamera then moves the camera back to its starting offset for the new grid.
	/// </summary>
	public void Change_To_ExchangeList()
	{
		Button_Exchange.gameObject.SetActive(false);
		Button_ExchangeBack.gameObject.SetActive(false);
		Grid_Ex.gameObject.SetActive(true);
		Grid.gameObject.SetActive(false);
		ResetListCamera();
	}
	
	/// <summary>
	/// Reverse of Change_To_ExchangeList, with the same camera reset.
	/// </summary>
	public void Change_To_MainList()
	{
		Button_Exchange.gameObject.SetActive(false);
		Button_ExchangeBack.gameObject.SetActive(false);
		Grid_Ex.gameObject.SetActive(false);
		Grid.gameObject.SetActive(true);
		ResetListCamera();
	}
	
	public void Hide_all_ExchangeButton()
	{
		Button_Exchange.gameObject.SetActive(false);
		Button_ExchangeBack.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Only binds the callback; showing or hiding the button is left to the caller.
	/// </summary>
	public void Set_Button_Change_To_Exchange(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(
			this.Button_Exchange, 
			fun_target, fun_name, fun_par	);	
	}
	
	public void Set_Button_Exchange_To_Main(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(
			this.Button_ExchangeBack, 
			fun_target, fun_name, fun_par	);	
	}
	
	/// <summary>
	/// Creates the exchange slot on first use, then shows it and passes the IDs to the card to fill
	/// itself; indexes of 10 or more are ignored.
	/// </summary>
	public void SetExchangeList_CardCreate(int Index, int HeroIconId, int Hero_nameID, 
	                                       int Hero_descID, bool Have_change)
	{
		if (Index < ExHeroList_Length) 
		{
			if (ExHeroList_sub[Index] == null) 
			{
				// Uses the same two-digit naming as the main cards, so slot 3 becomes "Hero_03"
				// under Grid_Ex.
				GameObject g = UI_Manager.CreateObject(this.Default_CardEx, "Hero_"+(Index/10%10).ToString()+(Index%10).ToString(), this.Grid_Ex.transform);
				ExHeroList_sub[Index] = g.GetComponent<UI_Hero_Update_HeroExchangeList_sub>();
			}
			
			ExHeroList_sub[Index].Card.SetActive(true);
			ExHeroList_sub[Index].Set_Hero_Main_Info(HeroIconId, Hero_nameID, Hero_descID, Have_change);
			
			// Asks the exchange grid to lay out its children again so a newly shown card takes its
			// place.
			Grid_Ex.repositionNow = true;
		}
		
	}
	
	/// <summary>
	/// Requires SetExchangeList_CardCreate to have run for this Index, since it reads the slot's
	/// component directly.
	/// </summary>
	public void SetExchangeList_Button(int Index,
	                                   int Cost, bool Enough, 
	                                   GameObject fun_target, string fun_name, int fun_par)
	{
		if (Index < ExHeroList_Length) 
		{
			UI_Manager.SetButtonFunction(
				ExHeroList_sub[Index].Button_button, 
				fun_target, fun_name, fun_par);	
			
			// The cost is white when affordable and red when Enough is false.
			ExHeroList_sub[Index].Cost.text = Cost.ToString();
			if (Enough == true) 
			{
				ExHeroList_sub[Index].Cost.color = Color.white;
			}
			else 
			{
				ExHeroList_sub[Index].Cost.color = Color.red;
			}
		}
	}
	
	public void SetExchangeList_InfoButton(int Index, 
	                                       GameObject fun_target, string fun_name, int fun_par)
	{
		if (Index < ExHeroList_Length) 
		{
			UI_Manager.SetButtonFunction(
				ExHeroList_sub[Index].Button_info, 
				fun_target, fun_name, fun_par);	
		}
	}
	
	
	/// <summary>
	/// Reads the card array with no range check, so the slot must already have been created.
	/// </summary>
	public GameObject GetHeroCard_Obj(int index)
	{
		return HeroList[index].gameObject;
	}
	
	public Camera GetHeroCard_Cam()
	{
		return ListCamera.camera;
	}
	
	/// <summary>
	/// Returns the bottom action button of a created card, the same button
	/// SetHeroList_CardBottomButton binds.
	/// </summary>
	public GameObject GetEvolutionButton_Obj(int index)
	{
		return HeroList_sub[index].Button_button.gameObject;
	}
	
	
	/// <summary>
	/// Shows the list view and hides the single-hero panel with its back button.
	/// </summary>
	public void SwitchToHeroListUI()
	{
		StretchClipObj.SetActive(true);
		HeroUIObj.SetActive(false);
		BackButton.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Shows the single-hero panel and its back button and hides the list view.
	/// </summary>
	public void SwitchToHeroUI()
	{
		StretchClipObj.SetActive(false);
		HeroUIObj.SetActive(true);
		BackButton.gameObject.SetActive(true);
	}
	
	public void SetBackButton(GameObject funcTarget,string funcName,object funcPara) 
	{
		UI_Manager.SetButtonFunction(BackButton,funcTarget,funcName,funcPara);
	}
	
	public void SetHeroInfoBtn(GameObject funcTarget,string funcName,object funcPara)
	{
		UI_Manager.SetButtonFunction(InfoButton,funcTarget,funcName,funcPara);
	}
	
	public void SetHeroAddStoneBtn(GameObject funcTarget,string funcName,object funcPara)
	{
		UI_Manager.SetButtonFunction(AddStoneBtn,funcTarget,funcName,funcPara);
	}
	
	/// <summary>
	/// Turns the message component on or off and greys its sprite to match, so the look follows the
	/// enabled state.
	/// </summary>
	public void SetHeroAddStoneBtnEnable(bool enabled)
	{
		AddStoneBtn.enabled = enabled;
		UI_Manager.SetSpriteColorState(AddStoneBtn.GetComponent<UISprite>(), 
			enabled?UI_Type_SpriteColorState.Default:UI_Type_SpriteColorState.Disabled);
	}
	
	/// <summary>
	/// Fills the detail header; the quality picks the head background, name color and level
	/// background.
	/// </summary>
	public void SetHeroHeadInfo(int heroId,int lv,ItemQualityEnum heroQuality,int stars)
	{
		// Reads the hero's base record to get the name ID that BuildingInfoSpot.GetUnitName turns
		// into display text.
		UnitBaseInfo unitInfo = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance().getInfo(heroId);
		UI_Manager ui = UI_Manager.getInstance();
		HeadBack.spriteName = ui.GetHeroHeadBackByQuality(heroQuality);
		HeroHead.spriteName = ui.Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Middle,heroId);
		HeroName.text = BuildingInfoSpot.GetUnitName((int)unitInfo.name.GetValue());
		UI_Manager.SetHeroNameColorByQuality(HeroName,heroQuality);
		LevelBack.spriteName = ui.GetHeroLvBackByQuality(heroQuality);
		// The looked-up string is used as a format pattern with lv as its first argument.
		LvLabel.text = string.Format(ui.Get_String(
				StringReader_Type_Enum.UserInterface,3715),lv);
		// Each star is 32 pixels wide, so 3 stars give a width of 96.
		StarsSprite.width = stars*32;
	}
	
	/// <summary>
	/// Shows stone count as "cur/max" and sizes both bars as a fraction of their backgrounds.
	/// </summary>
	public void SetHeroDetailInfo(int curStone,int maxStone,float expPercent,int hp,int atk,int def,int magic,int resist)
	{
		LabelStone.text = curStone.ToString() + "/" + maxStone.ToString();
		
		// The fraction is capped at 1 so an overfull count fills the bar without going past it: 15
		// of 20 gives 0.75 and 150 of a 200-wide back, while 30 of 20 gives 1.5, capped to the
		// full 200.
		float stonePercent = (float)curStone/(float)maxStone;
		if(stonePercent > 1) stonePercent = 1;
		
		StoneBar.width = (int)(StoneBarBack.width*stonePercent);
		// Experience gets the same cap of 1 before it sizes its bar.
		if(expPercent > 1)	expPercent = 1;
		ExpBar.width = (int)(ExpBarBack.width*expPercent);
		
		LabelHp.text = hp.ToString();
		LabelAtk.text = atk.ToString();
		LabelDef.text = def.ToString();
		LabelMagic.text = magic.ToString();
		LabelResist.text = resist.ToString();
	} 
	
	/// <summary>
	/// Plays the first star-up effect at the screen point of the stone bar background.
	/// </summary>
	public void ShowHeroStarsUpEfx1()
	{
		Vector3 pos1 = StoneBarBack.transform.position;
		Vector3 tempV = Cam.WorldToScreenPoint(pos1);
		UIEfxManager.getInstance().ShowHeroStarLvUp1(tempV);
	}
	
	public void ShowHeroStarsUpEfx2()
	{
		// Moves left by the stars sprite's width before projecting, so the second effect starts
		// from that offset instead of the sprite's own position.
		Vector3 pos1 = StarsSprite.transform.position - new Vector3(StarsSprite.width,0,0);
		Vector3 tempV = Cam.WorldToScreenPoint(pos1);
		UIEfxManager.getInstance().ShowHeroStarLvUp2(tempV);
	}
	
	/// <summary>
	/// Makes exactly count entries visible, growing the pool when needed and never destroying
	/// entries.
	/// </summary>
	public void SetHeroListCount(int count)
	{
		int tempCount = HeroSubList.Count;
		// With 5 entries and a count of 5, all are shown again.
		if(tempCount == count)
		{
			foreach(UI_HeroList_Sub t in HeroSubList)
			{
				t.gameObject.SetActive(true);
			}
		}
		else if(count < tempCount)
		{
			// With 5 entries and a count of 3, entries 0 to 2 stay shown and 3 to 4 are hidden.
			for(int i=0; i<tempCount;i++)
			{
				HeroSubList[i].gameObject.SetActive(i < count);
			}
		}
		else if(count > tempCount)
		{
			// With 5 entries and a count of 8, all five are shown and three new copies named
			// "Hero_5" to "Hero_7" are added.
			foreach(UI_HeroList_Sub t in HeroSubList)
			{
				t.gameObject.SetActive(true);
			}
			for(int i=tempCount; i < count; i++)
			{
				GameObject temp = UI_Manager.CreateObject(DefaultHero,"Hero_"+i.ToString(),HeroListGrid.transform);
				temp.SetActive(true);
				HeroSubList.Add(temp.GetComponent<UI_HeroList_Sub>());
			}
		}
		// Runs in every branch so the grid spacing matches the entries now visible.
		HeroListGrid.Reposition();
	}
	
	public void SetHeroLv(int index,int lv)
	{
		HeroSubList[index].SetHeroLv(lv);
	}
	
	public void SetHeroLvMax(int index,bool isMax)
	{
		HeroSubList[index].SetHeroLvMax(isMax);
	}
	
	/// <summary>
	/// Passes all values to the entry, which draws them itself.
	/// </summary>
	public void SetHeroListInfo(int index,bool isOwn,int heroId,int lv,int stars,ItemQualityEnum heroQuality,int curStone,int maxStone)
	{
		HeroSubList[index].SetHeroInfo(isOwn,heroId,lv,stars,heroQuality,curStone,maxStone);
	}
	
	/// <summary>
	/// Binds the info button, sets the plus button to fire on click, and gives the use-item button
	/// an empty method name.
	/// </summary>
	public void SetHeroListInfoButton(int index,GameObject funcTarget,string funcName,object funcPara)
	{
		UI_Manager.SetButtonFunction(HeroSubList[index].InfoBtn,funcTarget,funcName,funcPara);
		HeroSubList[index].Button_UseExpItem_Plus.trigger = UIButtonMessage_Plus.Trigger.OnClick;
		UI_Manager.SetButtonFunction(HeroSubList[index].Button_UseExpItem,funcTarget,string.Empty);
	}
	
	/// <summary>
	/// Mode 1 shows the stone part and mode 2 the experience part; any other value leaves both as
	/// they were.
	/// </summary>
	public void SetHeroListItemMode(int index,int mode)
	{
		switch(mode)
		{
		case 1:
			HeroSubList[index].StoneComponent.SetActive(true);
			HeroSubList[index].ExpComponent.SetActive(false);
			break;
		case 2:
			HeroSubList[index].StoneComponent.SetActive(false);
			HeroSubList[index].ExpComponent.SetActive(true);
			break;
		}
	}
	
	public void SetHeroListHeroExp(int index,int curExp,int maxExp)
	{
		HeroSubList[index].SetHeroExpLength(curExp,maxExp);
	}
	
	public void SetHeroListAddStoneButton(int index,GameObject funcTarget,string funcName,object funcPara)
	{
		UI_Manager.SetButtonFunction(HeroSubList[index].AddStoneBtn,funcTarget,funcName,funcPara);
	}
	
	public void SetHeroListAddStoneButtonEnable(int index,bool enabled)
	{
		HeroSubList[index].AddStoneBtn.enabled = enabled;
		UI_Manager.SetSpriteColorState(HeroSubList[index].AddStoneBtn.GetComponent<UISprite>(), 
			enabled?UI_Type_SpriteColorState.Default:UI_Type_SpriteColorState.Disabled);
	}
	
	public void SetHeroListHeroButton(int index,GameObject funcTarget,string funcName,object funcPara)
	{
		UI_Manager.SetButtonFunction(HeroSubList[index].HeroHeadBtn,funcTarget,funcName,funcPara);
	}
	
	/// <summary>
	/// Binds two callbacks on the use-item controls and switches the plus button to fire on press,
	/// the reverse of the click trigger set by SetHeroListInfoButton.
	/// </summary>
	public void SetHeroListHeroExpButton(int index,GameObject funTarget1,string funName1,object funPar1,GameObject funTarget2,string funName2)
	{
		UI_HeroList_Sub temp = HeroSubList[index];
		UI_Manager.SetButtonFunction(temp.Button_UseExpItem_Plus,funTarget1,funName1,funPar1);
		UI_Manager.SetButtonFunction(temp.Button_UseExpItem,funTarget2,funName2);
		temp.Button_UseExpItem_Plus.trigger = UIButtonMessage_Plus.Trigger.OnPress;
	}
	
	/// <summary>
	/// Hands the callback to the entry, which decides when dragging calls it.
	/// </summary>
	public void SetheroListHeroExpButtonDraggingCallBack(int index,Action action)
	{
		UI_HeroList_Sub temp = HeroSubList[index];
		temp.SetDraggingCallBack(action);
	}
	
	public GameObject GetHeroHead_Obj(int index)
	{
		return HeroSubList[index].GetHeroHead_Obj();
	}
	
	/// <summary>
	/// Turning the scroll view component off stops the list from scrolling while keeping its
	/// position.
	/// </summary>
	public void SetHeroListCameraDragable(bool canDrag)
	{
		ScrollView.enabled = canDrag;
	}
	
	public void ResetHeroListCameraPos()
	{
		// The offset back to the position saved in Awake; moving by it returns the list to its
		// start wherever it was dragged.
		Vector3 delta = InitedScrollViewPos - ScrollView.transform.position;
		ScrollView.MoveAbsolute(delta);
		ScrollView.Press(true);//for execute onDrag again
	}
	
	public UISprite GetHeroExp_Spr(int index)
	{
		return HeroSubList[index].GetHeroExp_Spr();
	}
	
	/// <summary>
	/// Plays the first star-up effect at the screen point of the entry's experience background.
	/// </summary>
	public void SetHeroStarLvUpEfx1(int index)
	{
		UI_HeroList_Sub temp = HeroSubList[index];
		Vector3 pos = temp.BackGround_Exp.transform.position;
		Vector3 tempV = Cam.WorldToScreenPoint(pos);
		UIEfxManager.getInstance().ShowHeroStarLvUp1(tempV);
	}
	
	public void SetHeroStarLvUpEfx2(int index)
	{
		UI_HeroList_Sub temp = HeroSubList[index];
		// Uses the same left offset by stars width as ShowHeroStarsUpEfx2, but for one list entry.
		Vector3 pos = temp.StarsSprite.transform.position - new Vector3(temp.StarsSprite.width,0,0);
		Vector3 tempV = Cam.WorldToScreenPoint(pos);
		UIEfxManager.getInstance().ShowHeroStarLvUp2(tempV);
	}
	
	/// <summary>
	/// Lets the caller set the plus button's trigger directly, overriding the one set by the
	/// button-binding methods.
	/// </summary>
	public void SetHeroListButtonTrigger(int index,UIButtonMessage_Plus.Trigger trigger)
	{
		HeroSubList[index].Button_UseExpItem_Plus.trigger = trigger;
	}
	
	public GameObject GetHeroStoneAddBtn_Obj(int index)
	{
		return HeroSubList[index].AddStoneBtn.gameObject;
	}
	
	public void SetHeroNewStatus(int index,bool isShow)
	{
		HeroSubList[index].SetHeroNewStatus(isShow);
	}
	
	/// <summary>
	/// Passes the flag to the entry, which shows or hides its tip itself.
	/// </summary>
	public void SetHeroListTips(int index,bool isShow)
	{
		HeroSubList[index].SetHeroListTips(isShow);
	}
}
