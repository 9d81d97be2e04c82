/*
 * Runs the smithy building window, with its main, forge, exclusive-upgrade, dismantle (store and
 * melt) and strengthen pages. Many public and private wrappers forward to five panel components.
 * The logic methods read game config and player data, fill those panels, and bind each button by
 * passing this object, a handler name as a string and an argument. The private handlers are
 * therefore named only in strings, and renaming one silently unbinds its button. Forge, upgrade,
 * scroll-split and dismantle actions send a message and store one pending SyntheRequest in
 * mSynReq. OnSynthesizeEquip, OnSplitEquip and OnUpgradeEquip later unpack it by position to
 * refresh the lists and charge gold. The strengthen page keeps its own state: the chosen item, the
 * per-level exp tables, the cost and the gate flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

/// <summary>
/// Derives from UI_Base_Data; the Initialize, ShowImp and HideImp overrides below set up, open and
/// close the window.
/// </summary>
public class UI_Smithy_Data : UI_Base_Data
{
  /// <summary>
  /// Panel components assigned in the Inspector; almost every forwarding method below assumes they
  /// are set.
  /// </summary>
  public UI_Smithy_Update_Main Update_Main;
  public UI_Smithy_Update_Forge Update_Forge;
  public UI_Smithy_Update_Store Update_Store;
  public UI_Smithy_Update_Melt Update_Melt;

  /// <summary>
  /// Besides the strengthen page, this component owns the EquipCamera that ResetCamera moves.
  /// </summary>
  public UI_Smithy_Update_Strengthen UpdateStrengthen;
  public Camera Cam;


  /// <summary>
  /// Copied into ImproveEquipParam and then into the SS_IMPROVE request; the exclusive item itself
  /// is read from hero packet slot 0 via getItemAt(0).
  /// </summary>
  private const int ExclusiveEquipPos = 0;
  private const int ExclusiveMaxLv = 4;

  /// <summary>
  /// Static, so one value is shared by every instance. It stays -1 until OnClickEquipListEquipBtn
  /// stores expAccum * mCostPerExp.
  /// </summary>
  public static int mEnhanceCost = -1;

  /// <summary>
  /// The single in-flight server request. While it is non-null, DoForge, ImprovePage_Upgrade,
  /// ShowSplitScrollConfirm and DoDismantle return at once. ClearSynReq resets it after a result is
  /// handled.
  /// </summary>
  SyntheRequest mSynReq;

  /// <summary>
  /// Sets the depth of the Inspector-assigned Cam, not the camera returned by Get_MainCam.
  /// </summary>
  public void SetCameraDepth(int Depth)
  {
    Cam.depth = Depth;
  }
  #region UITween for Usage
  /// <summary>
  /// Copied once from UI_Manager's static durations in the constructor; PlayDisplay and
  /// PlayDisappear use these copies.
  /// </summary>
  private float tween_AlphaPanel_Display_duration;
  private float tween_AlphaPanel_Disappear_duration;
  private float tween_Scale_Display_duration;
  private float tween_Scale_Disappear_duration;
  #endregion

  /// <summary>
  /// Captures UI_Manager's values when the component is created, so later changes there do not
  /// reach this window.
  /// </summary>
  public UI_Smithy_Data()
  {
    tween_AlphaPanel_Display_duration = UI_Manager.tween_AlphaPanel_Display_duration;
    tween_AlphaPanel_Disappear_duration = UI_Manager.tween_AlphaPanel_Disappear_duration;
    tween_Scale_Display_duration = UI_Manager.tween_Scale_Display_duration;
    tween_Scale_Disappear_duration = UI_Manager.tween_Scale_Disappear_duration;
  }


  #region Direct Manager
  /// <summary>
  /// Hidden from the Inspector but required: PlayDisplay and PlayDisappear call Play on both tweens
  /// without a null check.
  /// </summary>
  [HideInInspector]
  public UITween_AlphaPanel Tween_Panel;
  [HideInInspector]
  public UITween_Scale Tween_Scale;
  #endregion
  #region Compnent on  Main_panel
  /// <summary>
  /// Puts the strengthen preview camera back at its parent's origin and calls Press(true).
  /// OnSelectStrengthenEquip and UnloadStrengthenEquip call this when the target changes.
  /// </summary>
  public void ResetCamera()
  {
    UpdateStrengthen.EquipCamera.transform.localPosition = Vector3.zero;
    UpdateStrengthen.EquipCamera.Press(true);
  }

  //build level
  public void SetBuild_LeveL(int level) { Update_Main.SetBuild_LeveL(level); }
  //close the scene
  public void Mainpage_Set_Button_Close(GameObject fun_target, string fun_name, int fun_par) { Update_Main.SetButton_Close(fun_target, fun_name, fun_par); }
  //click to change to forge scene
  public void Mainpage_SetButton_Forge(GameObject fun_target, string fun_name, int fun_par) { Update_Main.SetButton_Forge(fun_target, fun_name, fun_par); }
  /// <summary>
  /// Shows or hides the new mark on the main page forge button.
  /// </summary>
  public void Mainpage_SetForge_NewMark_Visable(bool Visable) { Update_Main.SetForge_NewMark_Visable(Visable); }
  //click to change to store scene
  public void Mainpage_SetButton_Store(GameObject fun_target, string fun_name, int fun_par) { Update_Main.SetButton_Store(fun_target, fun_name, fun_par); }
  //click to change to Exclusive scene
  public void Mainpage_SetButton_Improved(GameObject fun_target, string fun_name, int fun_par) { Update_Main.SetButton_Improved(fun_target, fun_name, fun_par); }
  /// <summary>
  /// Private wrappers from here on are used only by this class's own logic methods.
  /// </summary>
  void MainPageStrengthenButton(GameObject funcTarget, string funcName, object funcPara)
  {
    Update_Main.SetStrengthenButton(funcTarget, funcName, funcPara);
  }
  /// <summary>
  /// ShowImp always passes true, so the improve button is enabled whenever the window opens.
  /// </summary>
  void SetImproveButtonState(bool enable)
  {
    Update_Main.SetImproveButtonState(enable);
  }

  /// <summary>
  /// ShowImp passes a fixed 12 as the smithy level shown on the improve button.
  /// </summary>
  void SetImproveBtnSmithyLvNeed(int lv)
  {
    Update_Main.SetImproveBtnSmithyLvNeed(lv);
  }
  /// <summary>
  /// These getters return panel objects and positions from Update_Main without changing any state.
  /// </summary>
  public GameObject GetStrengthenBtn_Obj()
  {
    return Update_Main.GetStrengthenBtn_Obj();
  }
  public GameObject GetProducePageCloseBtn_Obj()
  {
    return Update_Main.GetProducePageCloseBtn_Obj();
  }
  public Vector3 GetButton_Forge_Position()
  {
    return Update_Main.GetButton_Forge_Position();
  }
  public GameObject GetButton_Forge_Obj()
  {
    return Update_Main.GetButton_Forge_Obj();
  }
  public Vector3 GetButton_Store_Position()
  {
    return Update_Main.GetButton_Store_Position();
  }
  public GameObject GetButton_Store_Obj()
  {
    return Update_Main.GetButton_Store_Obj();
  }
  public Vector3 GetButton_Improved_Position()
  {
    return Update_Main.GetButton_Improved_Position();
  }
  public GameObject GetButton_Improved_Obj()
  {
    return Update_Main.GetButton_Improved_Obj();
  }
  /// <summary>
  /// Returns the main panel's camera, which is distinct from the Cam field.
  /// </summary>
  public Camera Get_MainCam() { return Update_Main.Get_MainCam(); }
  //index:0{1,2,3,4} the material number
  public void Mainpage_Set_Material_Number(int Indexl, int IconID, int number) { Update_Main.Set_Material_Number(Indexl, IconID, number); }
  //index : material index
  public void Mainpage_Set_Material_Click_Button(int Indexl, GameObject fun_target, string fun_name, object fun_par) { Update_Main.Set_Material_Click_Button(Indexl, fun_target, fun_name, fun_par); }
  #endregion

  #region Component on Forge_Store_Improved_panel
  //change to forge
  public void ChangeToForge() { Update_Main.ChangeToForge(); Update_Forge.Set_to_Noraml_Mode(); }
  //change to improved
  public void ChangeToImproved() { Update_Main.ChangeToForge(); Update_Forge.Set_to_Exclusive_Mode(); }
  //change to store
  public void ChangeToStore() { Update_Main.ChangeToStore(); }
  //close forge page
  public void CloseForge_Page() { Update_Main.Back_to_MainPage(); Update_Forge.Close_Self(); Update_Melt.Close_Self(); }
  //close store page
  public void CloseStore_Page() { Update_Main.Back_to_MainPage(); Update_Store.Close_Self(); Update_Melt.Close_Self(); }
  //close improved page
  public void CloseImproved_Page() { Update_Main.Back_to_MainPage(); Update_Forge.Close_Self(); }
  //turn back mainpage
  public void ForgePage_Set_Button_Return(GameObject fun_target, string fun_name, int fun_par) { Update_Forge.SetButton_Return(fun_target, fun_name, fun_par); }
  /// <summary>
  /// The exclusive-upgrade page reuses the forge panel in exclusive mode, so every ImprovedPage_
  /// method below drives the same Update_Forge calls as its ForgePage_ twin.
  /// </summary>
  public void ImprovedPage_Set_Button_Return(GameObject fun_target, string fun_name, int fun_par) { Update_Forge.SetButton_Return(fun_target, fun_name, fun_par); }
  
  public void ForgePage_Set_Button_Create(GameObject fun_target, string fun_name, object fun_par) { Update_Forge.SetButton_Create(fun_target, fun_name, fun_par); }
  
  /// <summary>
  /// Upgrade binds the forge page's create button; the last binding made, by forge or upgrade,
  /// wins.
  /// </summary>
  public void ImprovedPage_Set_Button_Improved(GameObject fun_target, string fun_name, object fun_par) { Update_Forge.SetButton_Create(fun_target, fun_name, fun_par); }
  
  public void ForgePage_Set_Button_Create_Color(bool CanCreate) { Update_Forge.SetButton_Create_Color(CanCreate); }
  
  /// <summary>
  /// Colours the shared create button, as ForgePage_Set_Button_Create_Color does.
  /// </summary>
  public void ImprovedPage_Set_Button_Improved_Color(bool CanCreate) { Update_Forge.SetButton_Create_Color(CanCreate); }
  //set cost gold to create
  public void ForgePage_Set_Create_Cost(int Cost, bool enough) { Update_Forge.Set_Create_Cost(Cost, enough); }
  /// <summary>
  /// Writes to the same cost display as ForgePage_Set_Create_Cost.
  /// </summary>
  public void ImprovedPage_Set_Improved_Cost(int Cost, bool enough) { Update_Forge.Set_Create_Cost(Cost, enough); }
  //change list to studydesk
  public void ForgePage_SetButton_ChangeListCrads(EquipTypeEnum Type, GameObject fun_target, string fun_name, int fun_par) { Update_Forge.SetButton_ChangeListCrads(Type, fun_target, fun_name, fun_par); }
  /// <summary>
  /// Switches the forge panel to the tab of the given type; ShowForge passes the first type that
  /// holds scrolls.
  /// </summary>
  public void ForgePage_ChangeToList(EquipTypeEnum Type) { Update_Forge.ChangeToList(Type); }
  //clean list
  public void ForgePage_Clean_ScrollList() { Update_Forge.Clean_ScrollList(); }
  /// <summary>
  /// HandleSingleScroll calls this for each row it fills.
  /// </summary>
  public void ForgePage_Set_ScrollList_InCheck(int index) { Update_Forge.Set_ScrollList_InCheck(index); }
  //index:number of list
  public void ForgePage_Set_ScrollList_Number(int Number) { Update_Forge.Set_ScrollList_Number(Number); }
  //set items
  public void ForgePage_Set_ScrollList(int index, UI_Struct_ListBaseInfo BaseStruct, GameObject fun_target, string fun_name, object fun_par) { Update_Forge.Set_ScrollList(index, BaseStruct, fun_target, fun_name, fun_par); }

  /// <summary>
  /// Shows how many copies of the scroll at this row the player owns.
  /// </summary>
  public void ForgePage_Set_ScrollList_Store_Number(int index, int Number) { Update_Forge.Set_ScrollList_Store_Number(index, Number); }

  /// <summary>
  /// Marks the row as forgeable or locked by smithy level.
  /// </summary>
  public void ForgePage_Set_ScrollList_isCreateable(int index, bool isCreateable) { Update_Forge.Set_ScrollList_isCreateable(index, isCreateable); }
  /// <summary>
  /// ShowNewStatus first clears this mark and then sets it again only for scrolls in the
  /// CDTE_SMITHY_NEW list.
  /// </summary>
  public void ForgePage_Set_ScrollList_isNew(int index, bool Show) { Update_Forge.Set_ScrollList_isNew(index, Show); }

  /// <summary>
  /// Called by ShowImproved right after ListExclusive has filled the list.
  /// </summary>
  public void ImprovedPage_Clean_ExclusiveList() { Update_Forge.Clean_ExclusiveList(); }
  /// <summary>
  /// OnUpgradeEquip resets the exclusive list before ShowImproved rebuilds it.
  /// </summary>
  public void ResetExclusiveList()
  {
    Update_Forge.ResetExclusiveList();
  }
  /// <summary>
  /// Row click calls fun_name on fun_target with fun_par; ListExclusive binds ShowImproveDetails
  /// with a ShowImproveDetailParam.
  /// </summary>
  public void ImprovedPage_Set_ExclusiveList(int index, UI_Struct_ListBaseInfo EquipInfo, int HeroIcon, GameObject fun_target, string fun_name, object fun_par)
  {
    Update_Forge.Set_ExclusiveList(index, EquipInfo, HeroIcon, fun_target, fun_name, fun_par);
  }
  /// <summary>
  /// Flags the exclusive row at index as upgradeable or not.
  /// </summary>
  public void ImprovedPage_Set_ExclusiveList_Upgrageable(int index, bool Upgrageable)
  {
    Update_Forge.Set_ExclusiveList_Upgrageable(index, Upgrageable);
  }

  /// <summary>
  /// heroIconId is accepted only so this method fits the SetEquipInfo delegate passed to
  /// ShowDetails; the forge panel receives just the equipment struct.
  /// </summary>
  public void ForgePage_Set_CreateInfo(UI_Struct_EquipSimple EquipStruct, int heroIconId)
  {
    Update_Forge.SetEquipForgeDetail(EquipStruct);
  }
  public void ForgePage_Set_CreateInfoButton_Enable(bool enabled) { Update_Forge.Set_CreateInfoButton_Enable(enabled); }
  /// <summary>
  /// Unlike the forge version, this passes the hero icon to Set_CreateInfo, so the owning hero's
  /// face shows with the upgrade target.
  /// </summary>
  public void ImprovedPage_Set_ImprovedInfo(UI_Struct_EquipSimple EquipStruct, int heroIconId) { Update_Forge.Set_CreateInfo(EquipStruct, heroIconId); }
  public void ImprovedPage_Set_Improved_InfoButton(GameObject fun_target, string fun_name, object fun_par) { Update_Forge.Set_Create_InfoButton(fun_target, fun_name, fun_par); }
  /// <summary>
  /// Both ClearMaterialList wrappers clear the one material list on the forge panel.
  /// </summary>
  public void ForgePage_ClearMaterialList() { Update_Forge.ClearMaterialList(); }
  public void ImprovedPage_ClearMaterialList() { Update_Forge.ClearMaterialList(); }
  //index = material list index
  public void ForgePage_Set_MaterialList(int index, UI_Struct_ListBaseInfo MaterialInfo, int have_num, int need_num, GameObject fun_target, string fun_name, object fun_par)
  {
    // ShowDetails calls this through SetMatListDelegate with consecutive indices starting at 0.
    Update_Forge.SetMaterialList(index, MaterialInfo, have_num, need_num, fun_target, fun_name, fun_par);
  }
  public void ImprovedPage_Set_MaterialList(int index, UI_Struct_ListBaseInfo MaterialInfo, int have_num, int need_num, GameObject fun_target, string fun_name, object fun_par)
  {
    // Same call as the forge version; kept separate to match the improved page's delegate slot in
    // ShowDetails.
    Update_Forge.SetMaterialList(index, MaterialInfo, have_num, need_num, fun_target, fun_name, fun_par);
  }
  //when scroll needs to train refuse to create
  public void ForgePage_Set_RefuseInfo(int level) { Update_Forge.Set_RefuseInfo(level); }
  //acceleration creating equipment
  public void Show_UI_Createing() { Update_Forge.Show_UI_Createing(); }
  /// <summary>
  /// Forwards the creation progress value unchanged to the forge panel's bar.
  /// </summary>
  public void Show_UI_Createing_Bar(float present) { Update_Forge.Show_UI_Createing_Bar((float)present); }
  public void Hide_UI_Createing() { Update_Forge.Hide_UI_Createing(); }

  //set the dismantle button to bring the warning window to hide                      
  public void ForgePage_Set_Disposal_Button(GameObject fun_target, string fun_name, object fun_par) { Update_Forge.Set_Disposal_Button(fun_target, fun_name, fun_par); }

  //close the dismantle warning page
  public void ForgePage_Set_Disposal_UI_Active(bool active) { Update_Forge.Set_Disposal_UI_Active(active); }

  /// <summary>
  /// ComfirmSplitScroll fills this icon from the scroll's type id.
  /// </summary>
  public void Set_Disposal_UI_Icon(UI_Struct_ListBaseInfo IconStruct) { Update_Forge.Set_Disposal_UI_Icon(IconStruct); }
  //[func] set the affirmance button in the dismantle warning page
  public void ForgePage_Set_Disposal_UI_ConfirmButton(GameObject fun_target, string fun_name, object fun_par) { Update_Forge.Set_Disposal_UI_ConfirmButton(fun_target, fun_name, fun_par); }
  /// <summary>
  /// ComfirmSplitScroll binds cancel to HideScrollConfirm.
  /// </summary>
  public void ForgePage_Set_Disposal_UI_CancelButton(GameObject fun_target, string fun_name, object fun_par) { Update_Forge.Set_Disposal_UI_CancelButton(fun_target, fun_name, fun_par); }
  /// <summary>
  /// Sets the largest count the disposal window allows.
  /// </summary>
  public void ForgePage_Set_Disposal_Max_Count(int Count) { Update_Forge.Set_Disposal_Max_Count(Count); }
  /// <summary>
  /// Returns the count currently chosen in the disposal window.
  /// </summary>
  public int ForgePage_Get_Disposal_Count() { return Update_Forge.Disposal_Count(); }
  public GameObject GetButtonCreate_Obj() { return Update_Forge.GetButtonCreate_Obj(); }
  /// <summary>
  /// Returns the forge panel's return button, which ShowForge and ShowImproved bind.
  /// </summary>
  public GameObject GetProducePageBack_Obj() { return Update_Forge.GetButtonReture_Obj(); }


  public void StorePage_Set_Button_Return(GameObject fun_target, string fun_name, int fun_par) { Update_Store.SetButton_Return(fun_target, fun_name, fun_par); }

  //[func] click dismantle button in the dismantlers page
  public void StorePage_Set_Button_Dismantle(GameObject fun_target, string fun_name, object fun_par) { Update_Store.SetButton_Dismantle(fun_target, fun_name, fun_par); }

  public void StorePage_SetButton_ChangeListCrads(EquipTypeEnum Type, GameObject fun_target, string fun_name, object fun_par) { Update_Store.SetButton_ChangeListCrads(Type, fun_target, fun_name, fun_par); }
  /// <summary>
  /// ShowStore calls this after ChangeEquipCard has filled the list.
  /// </summary>
  public void StorePage_ChangeList(EquipTypeEnum Type) { Update_Store.ChangeList(Type); }

  //[func] set the list of dismantling
  public void StorePage_Set_ExclusiveEquipmentList(int index, UI_Struct_Equip EquipStruct, GameObject fun_target, string fun_name, int fun_par) { Update_Store.Set_ExclusiveEquipmentList(index, EquipStruct, fun_target, fun_name, fun_par); }
  //[func] set item to list
  public void StorePage_Set_EquipmentList(int index, UI_Struct_Equip EquipStruct, GameObject fun_target, string fun_name, object fun_par) { Update_Store.Set_EquipmentList(index, EquipStruct, fun_target, fun_name, fun_par); }
  /// <summary>
  /// Called after every row is set, so the store panel redraws with the full sorted list.
  /// </summary>
  public void StorePage_Show_Equipment() { Update_Store.Reset_Equipment(); }
  /// <summary>
  /// ChangeEquipCard sets the length before filling rows and returns right after when the length is
  /// 0.
  /// </summary>
  public void StorePage_Set_EquipmentList_Length(int Length) { Update_Store.Set_EquipmentList_Length(Length); }
  //[func] set the information of item
  public void StorePage_Set_EquipmentInfo(UI_Struct_EquipInfo EquipStruct) { Update_Store.Set_EquipmentInfo(EquipStruct); }
  //[func] set the info of exclusive equipment
  public void StorePage_Set_ExEquipmentInfo(UI_Struct_EquipInfo EquipStruct, int HeroIconID) { Update_Store.Set_ExEquipmentInfo(EquipStruct, HeroIconID); }
  #endregion 
  //[func] dismantlers
  public void Show_Dismantlers_Warning() { Update_Store.Show_Dismantlers_Warning(); }
  /// <summary>
  /// Warning-window buttons bind through the same object, name and argument form as the panel
  /// buttons.
  /// </summary>
  public void DismantlersWarning_Set_Button_Receive(GameObject fun_target, string fun_name, object fun_par) { Update_Store.DismantlersWarning_Set_Button_Receive(fun_target, fun_name, fun_par); }
  public void DismantlersWarning_Set_Button_Cancel(GameObject fun_target, string fun_name, object fun_par) { Update_Store.DismantlersWarning_Set_Button_Cancel(fun_target, fun_name, fun_par); }
  public void DismantlersWarning_SetIcon(UI_Struct_EquipSimple EquipStruct) { Update_Store.DismantlersWarning_SetIcon(EquipStruct); }
  public void Show_Dismantlers_Inexistence() { Update_Store.Show_Dismantlers_Inexistence(); }
  //[func] click confirm to close panel
  public void Dismantlers_Inexistence_Set_Button(GameObject fun_target, string fun_name, int fun_par) { Update_Store.Dismantlers_Inexistence_Set_Button(fun_target, fun_name, fun_par); }
  public void Hide_Dismantlers_Warning() { Update_Store.Hide_Dismantlers_Warning(); }
  /// <summary>
  /// SetUpDismantleList opens the melt panel before it shows the rewards.
  /// </summary>
  public void Show_Dismantlers() { Update_Melt.Show_Dismantlers(); }
  public void Dismantlers_SetMaterialList(int index, UI_Type_Equipment_Dismantler type, int Iconid, int number)
  {
    Update_Melt.SetMaterialList(index, type, Iconid, number);
  }
  public void Close_Dismantlers() { Update_Melt.Close_Dismantlers(); }
  #region Component UI_Base_Packet
  /// <summary>
  /// Display and Open run the same steps: activate, then tween in with the open sound.
  /// </summary>
  public void Display()
  {
    gameObject.SetActive(true);
    PlayDisplay();
  }

  /// <summary>
  /// Disappear and Close both tween out only; DestroySelf runs at the end of the fade.
  /// </summary>
  public void Disappear()
  {
    PlayDisappear();
  }


  public void Open()
  {
    gameObject.SetActive(true);
    PlayDisplay();
  }

  public void Close()
  {
    PlayDisappear();
  }

  /// <summary>
  /// 执行渐显状态
  /// </summary>
  public void PlayDisplay()
  {
    UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open);
    // Fades the alpha panel in over the duration copied from UI_Manager.
    Tween_Panel.Play(true, true, tween_AlphaPanel_Display_duration);
    Tween_Scale.Play(true, true, tween_Scale_Display_duration);
  }

  /// <summary>
  /// 执行渐隐状态
  /// </summary>
  public void PlayDisappear()
  {
    UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close);
    // The fade-out tween is given this object and the name DestroySelf as its completion target,
    // so renaming DestroySelf breaks teardown.
    Tween_Panel.Play(false, false, tween_AlphaPanel_Disappear_duration, 0f, gameObject, "DestroySelf");
    Tween_Scale.Play(false, false, tween_Scale_Disappear_duration);
    // Sub-pages are reset to the main page while the fade runs, so no forge or store state
    // survives to a later open.
    Update_Forge.Close_Self();
    Update_Store.Close_Self();
    Update_Main.Back_to_MainPage();
  }

  /// <summary>
  /// Destroys the whole window object, not just this component.
  /// </summary>
  public void DestroySelf()
  {
    GameObject.Destroy(this.gameObject);
  }
  #endregion

  #region Component on Strengthen_panel
  /// <summary>
  /// Strengthen-page wrappers; only the logic methods in the strengthen region call them.
  /// </summary>
  void BackToMainPage() { UpdateStrengthen.BackToMainPage(); }
  void SetButtonBack(GameObject funcTarget, string funcName, object funcPara) { UpdateStrengthen.SetButtonBack(funcTarget, funcName, funcPara); }
  void SwitchToStrengthenPage() { UpdateStrengthen.SwitchToStrengthenPage(); }
  void SetStrengthenButtonClose(GameObject funcTarget, string funcName, object funcPara) { UpdateStrengthen.SetButtonClose(funcTarget, funcName, funcPara); }
  void SetEquipListCount(int count) { UpdateStrengthen.SetEquipListCount(count); }
  void SetEquipList(int index, UI_Hero_Data.UI_Struct_Equip_List_Item itm) { UpdateStrengthen.SetEquipList(index, itm); }
  void SetEquipListEquipButton(int index, GameObject funcTarget, string funcName, object funcPara) { UpdateStrengthen.SetEquipListEquipButton(index, funcTarget, funcName, funcPara); }
  void SetEquipListEquipState(int index) { UpdateStrengthen.SetEquipListEquipState(index); }
  bool HaveSelectedState() { return UpdateStrengthen.HaveSelectedState(); }
  List<Int32> GetSelectedEquipIndexList() { return UpdateStrengthen.GetSelectedEquipIndexList(); }
  void HideAllEatEquip() { UpdateStrengthen.HideAllEatEquip(); }
  void ResetEquipListEquipState() { UpdateStrengthen.ResetEquipListEquipState(); }
  void SelectStrengthenEquip(int index) { UpdateStrengthen.SelectStrengthenEquip(index); }
  UI_Hero_Data.UI_Struct_Equip_List_Item GetStrengthenEquipStructItem() { return UpdateStrengthen.GetStrengthenEquipStructItem(); }
  void UnSelStrengthenEquip() { UpdateStrengthen.UnSelStrengthenEquip(); }
  void SetEquipDisplay(int index, bool display) { UpdateStrengthen.SetEquipDisplay(index, display); }
  void SetStrengthenEquipBtn(GameObject funcTarget, string funcName, object funcPara) { UpdateStrengthen.SetStrengthenEquipBtn(funcTarget, funcName, funcPara); }
  void SetStrengthenEquipInfo(int index) { UpdateStrengthen.SetStrengthenEquipInfo(index); }
  void ResetStrengthenEquipInfo(UI_Hero_Data.UI_Struct_Equip_List_Item itm) { UpdateStrengthen.ResetStrengthenEquipInfo(itm); }
  void SetStrengthenEquipAddAttribute(int[] addAttribute) { UpdateStrengthen.SetStrengthenEquipAddAttribute(addAttribute); }
  void SetStrengthenEquipLevel(int lvBefore, int lvAfter) { UpdateStrengthen.SetStrengthenEquipLevel(lvBefore, lvAfter); }
  void SetStrengthenEquipExp(int curExp, int maxExp) { UpdateStrengthen.SetStrengthenEquipExp(curExp, maxExp); }
  void SetStrengthenEquipCost(int cost, bool enough) { UpdateStrengthen.SetStrengthenEquipCost(cost, enough); }
  void SetStrengthenButton(GameObject funcTarget, string funcName, object funcPara) { UpdateStrengthen.SetStrengthenButton(funcTarget, funcName, funcPara); }
  void SetStrengthenButtonState(bool enable) { UpdateStrengthen.SetStrengthenButtonState(enable); }
  void ShowMaxLv(bool maxLv) { UpdateStrengthen.ShowMaxLv(maxLv); }
  void SetMaxExp(int exp) { UpdateStrengthen.SetMaxExp(exp); }
  void ResetStrengthenPage() { UpdateStrengthen.ResetStrengthenPage(); }
  #endregion


  /// <summary>
  /// Cached in a static field, so the text is read from String_Hits_Reader once per run. When the
  /// entry is missing, the fixed "No Text" is cached instead and never reread.
  /// </summary>
  static string smTextNoEquip = null;
  static string TextNoEquip
  {
    get
    {
      if (smTextNoEquip == null)
      {
        // The hint text is looked up by a fixed numeric id.
        TextInfo _Info = String_Hits_Reader.getInstance().getInfo((int)0x7F8);
        if (_Info != null)
          smTextNoEquip = _Info.content.GetValue();
        else
          smTextNoEquip = "No Text";
      }
      return smTextNoEquip;
    }
  }
  /// <summary>
  /// Same lazy static caching and "No Text" fallback as TextNoEquip; ShowStore shows it when no
  /// equipment list has items.
  /// </summary>
  static string smTextNoEquipToDecomposition = null;
  public static string TextNoEquipToDecomposition
  {
    get
    {
      if (smTextNoEquipToDecomposition == null)
      {
        TextInfo _Info = String_Hits_Reader.getInstance().getInfo((int)0x7FA);
        if (_Info != null)
          smTextNoEquipToDecomposition = _Info.content.GetValue();
        else
          smTextNoEquipToDecomposition = "No Text";
      }
      return smTextNoEquipToDecomposition;
    }
  }

  /// <summary>
  /// Same lazy static caching and fallback as the other text properties.
  /// </summary>
  static string smTextNoEquipToWear = null;
  public static string TextNoEquipToWear
  {
    get
    {
      if (smTextNoEquipToWear == null)
      {
        TextInfo _Info = String_Hits_Reader.getInstance().getInfo((int)0xBD1); ;
        if (_Info != null)
          smTextNoEquipToWear = _Info.content.GetValue();
        else
          smTextNoEquipToWear = "No Text";
      }
      return smTextNoEquipToWear;
    }
  }

  // according customdatatype & index  to show new status
  void ShowNewStatus(int scrollID, int index)
  {
    // The mark is cleared first, so a row reused for another scroll loses its old mark.
    ForgePage_Set_ScrollList_isNew(index, false);
    NewStatusMgr _Mgr = NewStatusMgr.GetInstance();
    if (_Mgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_SMITHY_NEW, (uint)scrollID))
    {
      ForgePage_Set_ScrollList_isNew(index, true);
    }
  }
  // push scrollID to new status list
  void PushNewStatueId(int scrollID)
  {
    // CDTE_SMITHYTOTAL_NEW records every scroll ever seen. A scroll is added to both lists only
    // the first time. Since PopNewStatueId removes it only from CDTE_SMITHY_NEW, a viewed scroll
    // is never marked new again.
    NewStatusMgr _Mgr = NewStatusMgr.GetInstance();
    if (_Mgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_SMITHYTOTAL_NEW, (UInt32)scrollID) == false)
    {
      _Mgr.PushNewStatus(CustomDataTypeEnum.CDTE_SMITHYTOTAL_NEW, (UInt32)scrollID);
      _Mgr.PushNewStatus(CustomDataTypeEnum.CDTE_SMITHY_NEW, (UInt32)scrollID);
    }
  }
  // pop scrollID to new status list
  void PopNewStatueId(int scrollID)
  {
    // Removes the scroll from the visible new list only; the total list keeps it.
    NewStatusMgr _Mgr = NewStatusMgr.GetInstance();
    if (_Mgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_SMITHY_NEW, (UInt32)scrollID))
    {
      _Mgr.PopNewStatus(CustomDataTypeEnum.CDTE_SMITHY_NEW, (UInt32)scrollID);
    }
  }
  /// <summary>
  /// Both the main page and the strengthen page close buttons call CloseSelf on this object.
  /// </summary>
  public override void Initialize()
  {
    base.Initialize();
    Mainpage_Set_Button_Close(this.gameObject, "CloseSelf", 0);
    SetStrengthenButtonClose(this.gameObject, "CloseSelf", 0);
  }
  /// <summary>
  /// Tags mSynReq so the result handlers know which parameter layout mSynReq holds.
  /// </summary>
  enum SyntheSource
  {
    SS_NONE = 0,
    SS_IMPROVE = 1,
    SS_FORGE = 2,
    SS_MELT = 3,
    SS_MELTSCROLL = 4,
  }
  /// <summary>
  /// Stores parameters by position, and each handler casts them back by index. The layouts are:
  /// SS_IMPROVE (uint hero id, int slot, uint split rule, Item); SS_FORGE (Item, int type, int
  /// synthesis id, int row); SS_MELT (int row, uint split rule, Item, int type); SS_MELTSCROLL
  /// (Item, int type, int synthesis id, int split id, int row). A change to either side must keep
  /// types and order matched.
  /// </summary>
  class SyntheRequest
  {
    object[] mPars;
    SyntheSource mSource;
    public SyntheRequest(SyntheSource source, params object[] pars)
    {
      mSource = source;
      mPars = pars;

    }
    public SyntheSource GetSyntheSource()
    {
      return mSource;
    }
    public object[] GetParams()
    {
      return mPars;
    }
    public void Clear()
    {
      mPars = null;
      mSource = SyntheSource.SS_NONE;
    }
  }
  /// <summary>
  /// For exclusive upgrades the equipment's splitRuleID serves as the synthesis recipe id.
  /// </summary>
  SynthesizationInfo GetSyntheInfoByEquip(int itemIndex)
  {
    EquipmentInfo_Reader EquipRder = EquipmentInfo_Reader.getInstance();
    SynthesizationInfo_Reader SynthesizationRder = SynthesizationInfo_Reader.getInstance();
    EquipmentInfo equip = EquipRder.getInfo(itemIndex);
    int SyntheID = (int)equip.splitRuleID.GetValue();
    SynthesizationInfo SynInfo = SynthesizationRder.getInfo(SyntheID);
    return SynInfo;
  }
  /// <summary>
  /// Scrolls map to their recipe through ScrollInfo_Reader.getSyntheID.
  /// </summary>
  SynthesizationInfo GetSyntheInfoByScroll(int itemIndex)
  {
    ScrollInfo_Reader ScrollReader = ScrollInfo_Reader.getInstance();
    int synID = ScrollReader.getSyntheID(itemIndex);
    SynthesizationInfo SynInfo = SynthesizationInfo_Reader.getInstance().getInfo(synID);
    return SynInfo;
  }
  protected override void ShowImp()
  {
    // The smithy level is read here on every open. ShowStrengthenPage checks it against 2, and
    // OnClickEquipListEquipBtn checks it against the table's NeedSmithyLv.
    mSmithyLv = GameManager.UserInfoMgr.GetBuildingLevel((int)BuildingDetailType_Enum.BuildingDType_Smithy);
    Display();
    // Fills the main page's material counts before the buttons are wired.
    SetUpAllMaterialInfo();
    Mainpage_SetButton_Forge(this.gameObject, "ShowForge", 0);
    MainPageStrengthenButton(this.gameObject, "ShowStrengthenPage", 0);
    Mainpage_SetButton_Improved(this.gameObject, "ShowImproved", 0);
    Mainpage_SetButton_Store(this.gameObject, "ShowStore", 0);
    SetImproveButtonState(true);
    SetImproveBtnSmithyLvNeed(12);
    // When the quest guider has queued actions, all touch tips are cleared so they do not sit over
    // the opened page.
    if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
    {
      UITouchTipsManager.getInstance().Clear_All_Tips();
    }
    JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_SMITHY, true);
  }
  /// <summary>
  /// Material rows pass the item id boxed as object; it is unboxed to int, so the argument must be
  /// a boxed int.
  /// </summary>
  void ClickMat(object index)
  {
    ShowMatInfo((int)index);
  }
  #region Forge

  /// <summary>
  /// These delegates let ShowDetails serve both the forge page (scroll recipes) and the improve
  /// page (equipment split rules).
  /// </summary>
  delegate SynthesizationInfo GetSyntheInfo(int itemIndex);
  delegate void SetMatListDelegate(int index, UI_Struct_ListBaseInfo MaterialInfo, int have_num, int need_num, GameObject fun_target, string fun_name, object fun_par);
  delegate void SetEquipInfo(UI_Struct_EquipSimple EquipStruct, int heroIconId);
  class ShowForgeDetailParam
  {
    public int fType;
    public Item scroll;
    public int index;
  }
  /// <summary>
  /// Fills the forge detail pane for one scroll: materials, result, gold cost, create button and
  /// split button. It then removes the scroll from the visible new list.
  /// </summary>
  void ShowForgeDetails(ShowForgeDetailParam param)
  {
    ScrollInfo_Reader ScrollReader = ScrollInfo_Reader.getInstance();
    int fType = param.fType;
    var scroll = param.scroll;
    int scrollID = (int)scroll.typeID.GetValue();
    ScrollInfo SelectScrollInfo = ScrollReader.getInfo(scrollID);
    int ScrollSyID = SelectScrollInfo.syntheID.GetValue();
    int SplitID = SelectScrollInfo.splitID.GetValue();
    ForgeCost cost = null;
    ForgePage_ClearMaterialList();
    ShowDetails(scrollID, GetSyntheInfoByScroll, ForgePage_Set_MaterialList, ForgePage_Set_CreateInfo, out cost);
    // The create-info button is switched off every time a scroll's details are shown.
    ForgePage_Set_CreateInfoButton_Enable(false);
    // The gold label uses canAffordRes (gold only), while the create button below needs canAfford
    // (gold and every material).
    ForgePage_Set_Create_Cost(cost.cost, cost.canAffordRes);//Set gold needed
    if (cost.canAfford)
    {
      DoForgeParam dfparam = new DoForgeParam();
      dfparam.item = scroll;
      dfparam.showType = fType;
      dfparam.synID = ScrollSyID;
      dfparam.index = param.index;
      // The create button calls DoForge with this scroll's recipe, tab and row.
      ForgePage_Set_Button_Create(this.gameObject, "DoForge", dfparam);
    }
    else
    {
      // An empty handler name replaces any DoForge binding left from a previously selected scroll.
      ForgePage_Set_Button_Create(this.gameObject, string.Empty, 0);
    }
    // The button colour follows the full affordability check, not just gold.
    ForgePage_Set_Button_Create_Color(cost.canAfford);
    // The split button is set for every selected scroll, whether or not it can be forged.
    SetUpBtnSplitScroll(scroll, ScrollSyID, SplitID, fType, param.index);
    // pop scrollID to new status list
    PopNewStatueId(scrollID);
  }
  void ClearBtnSplitScroll()
  {
    // Binds the disposal button with an empty handler name and a null argument.
    ForgePage_Set_Disposal_Button(this.gameObject, string.Empty, null);
  }
  /// <summary>
  /// Packs the scroll data so the split confirm dialog can later build an SS_MELTSCROLL request.
  /// </summary>
  void SetUpBtnSplitScroll(Item scroll, int synID, int splitID, int fType, int index)
  {
    ShowSplitScrollConfirmParam param = new ShowSplitScrollConfirmParam();
    param.fType = fType;
    param.scroll = scroll;
    param.synID = synID;
    param.splitID = splitID;
    param.index = index;
    ForgePage_Set_Disposal_Button(this.gameObject, "ComfirmSplitScroll", param);
  }
  class ShowImproveDetailParam
  {
    public Item item;
    public uint heroInstID;
    public int splitID;
    public int heroIconId;
  }
  /// <summary>
  /// Fills the improve pane for one hero's exclusive item. When the smithy level is too low, only
  /// the refuse info is set and the method returns. Otherwise it shows the materials and cost and
  /// binds the upgrade button only when everything is affordable.
  /// </summary>
  void ShowImproveDetails(ShowImproveDetailParam param)
  {
    Item item = param.item;
    uint itemType = item.typeID.GetValue();
    uint heroInstID = param.heroInstID;
    EquipmentInfo_Reader EquipReader = EquipmentInfo_Reader.getInstance();
    EquipmentInfo equipInfo = EquipReader.getInfo((int)itemType);
    UserInfoManager UserInfoMgr = GameManager.UserInfoMgr;
    SmithyBuildingInfo_Reader SBReader = SmithyBuildingInfo_Reader.getInstance();
    int cur_badge_Level = UserInfoMgr.GetBuildingLevel((int)BuildingDetailType_Enum.BuildingDType_Smithy);
    int SBLevelNeed = SBReader.GetRequiredLv(param.splitID);
    // Example: a split rule that needs level 8 with the smithy at 6 shows the refusal for level 8
    // and stops here.
    if (SBLevelNeed > cur_badge_Level)
    {
      ForgePage_Set_RefuseInfo(SBLevelNeed);
      return;
    }
    ForgeCost cost = null;
    ImprovedPage_ClearMaterialList();
    // The hero icon goes through ShowDetails to ImprovedPage_Set_ImprovedInfo.
    ShowDetails((int)itemType, GetSyntheInfoByEquip, ImprovedPage_Set_MaterialList, ImprovedPage_Set_ImprovedInfo, out cost, param.heroIconId);
    ImprovedPage_Set_Improved_Cost(cost.cost, cost.canAffordRes);//Set gold needed
    if (cost.canAfford)
    {
      ImproveEquipParam improveParam = new ImproveEquipParam();
      improveParam.heroInstID = heroInstID;
      improveParam.ExclusiveEquipPos = ExclusiveEquipPos;
      improveParam.splitRuleID = (uint)equipInfo.splitRuleID.GetValue();
      improveParam.item = item;
      // The upgrade button calls ImprovePage_Upgrade, which sends the request.
      ImprovedPage_Set_Button_Improved(this.gameObject, "ImprovePage_Upgrade", improveParam);
    }
    else
    {
      // An empty handler name replaces a binding left from a previously shown item.
      ImprovedPage_Set_Button_Improved(this.gameObject, string.Empty, 0);
    }
    ImprovedPage_Set_Button_Improved_Color(cost.canAfford);
  }
  void ShowDetails(int itemIndex, GetSyntheInfo getSyntheInfoFunc, SetMatListDelegate setMatListFunc, SetEquipInfo setEquipInfoFunc, out ForgeCost forgeCost, int heroIconId = 0)
  {
    // Reports the produce-choice UI as shown on every detail refresh.
    JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEEPRODUCE, true);

    MaterialTypeInfo_Reader MatReader = MaterialTypeInfo_Reader.getInstance();

    ItemInfo_Reader ItemReader = ItemInfo_Reader.getInstance();
    UserInfoManager UserInfoMgr = GameManager.UserInfoMgr;

    // Inputs are bucketed by SynthesizationItemType, and each bucket is indexed by that enum's
    // value.
    SynthesizationInfo SynInfo = getSyntheInfoFunc(itemIndex);
    List<SyntheItem>[] input = SynthesizationInfo_Reader.GetSyntheItemBuckets(SynInfo.inputs);

    // Only the first output is shown as the result.
    SyntheItem output = SynInfo.outputs[0];
    UI_Struct_EquipSimple EquipStruct = UI_Struct_EquipSimple.GetFrom(SynthesizationInfo_Reader.GetSyntheItemID(output));
    var goldSyn = input[(int)SynthesizationItemType.SIT_GOLD];
    // The recipe's gold bucket must hold at least one entry; its first entry is both the
    // affordability test and the displayed cost.
    SyntheItem gold = goldSyn[0];
    bool enoughGold = CostManager.GetInstance().CanAffordGold(gold);
    bool CanCreate = enoughGold;
    setEquipInfoFunc(EquipStruct, heroIconId);
    int cur_index = 0;
    // Only item inputs whose id is a material type are listed and counted; other item inputs are
    // ignored for display and affordability.
    foreach (var syn in input[(int)SynthesizationItemType.SIT_ITEM])
    {
      var item = syn.body.item;

      int Need_ID = (int)item.itemType.GetValue();
      int Need_Number = (int)item.count.GetValue();
      if (MatReader.IsMatType(Need_ID))
      {
        UI_Struct_ListBaseInfo MaterialInfo = ItemReader.GetItemBaseInfo(Need_ID);
        int Have_Number = (int)UserInfoMgr.getUserItemCount((uint)Need_ID);
        // cur_index advances only for listed materials, so material rows stay contiguous from 0.
        setMatListFunc(cur_index++, MaterialInfo, Have_Number, Need_Number, this.gameObject, "ClickMat", Need_ID);
        // Example: gold affordable, material A held 3 of 5 needed, so CanCreate becomes false
        // while canAffordRes stays true.
        CanCreate &= Have_Number >= Need_Number;
      }
    }
    forgeCost = new ForgeCost();
    forgeCost.canAfford = CanCreate;
    forgeCost.canAffordRes = enoughGold;
    forgeCost.cost = (int)gold.body.gold.count.GetValue();
  }
  /// <summary>
  /// canAffordRes covers gold only; canAfford also covers every listed material; cost is the gold
  /// amount.
  /// </summary>
  class ForgeCost
  {
    public bool canAffordRes;
    public bool canAfford;
    public int cost;
  }
  #endregion

  //check if there is any replacable item
  bool HasUpgradeableEquip()
  {
    // Returns true as soon as any hero's packet has an item at slot 0; no further checks are made.
    UserInfoManager usrInfoMgr = GameManager.UserInfoMgr;
    EquipmentInfo_Reader equipInfoReader = EquipmentInfo_Reader.getInstance();
    // i holds the hero count and j walks positions 0 to count - 1.
    for (int i = usrInfoMgr.getHeroCount(), j = 0; j != i; ++j)
    {
      HeroAllInfo heroInfo;
      usrInfoMgr.getHeroAllInfoByPos(j, out heroInfo);
      uint heroInstID = heroInfo.serverHeroInfo.heroInstanceId.GetValue();
      uint headIcon = heroInfo.baseInfoC.headIcon.GetValue();
      ItemPacket heroItemPacket = usrInfoMgr.getHeroItemPacket(heroInstID);
      Item item = heroItemPacket.getItemAt(0);
      if (item != null)
      {
        int itemType = (int)item.typeID.GetValue();
        EquipmentInfo equipInfo = equipInfoReader.getInfo(itemType);
        return true;
      }
    }
    return false;
  }

  /// <summary>
  /// Lists each hero's slot-0 item that has a nonzero splitRuleID and shows the first entry's
  /// details. When no hero qualifies, the improved page is closed.
  /// </summary>
  void ListExclusive()
  {
    UserInfoManager usrInfoMgr = GameManager.UserInfoMgr;
    ItemInfo_Reader itemInfoReader = ItemInfo_Reader.getInstance();
    EquipmentInfo_Reader equipInfoReader = EquipmentInfo_Reader.getInstance();
    SynthesizationInfo_Reader synthInfo = SynthesizationInfo_Reader.getInstance();
    CostManager costMgr = CostManager.GetInstance();
    int listIndex = 0;
    for (int i = usrInfoMgr.getHeroCount(), j=0 ; j != i; ++j)
    {
      HeroAllInfo heroInfo;
      usrInfoMgr.getHeroAllInfoByPos(j, out heroInfo);
      uint heroInstID = heroInfo.serverHeroInfo.heroInstanceId.GetValue();
      uint headIcon = heroInfo.baseInfoC.headIcon.GetValue();
      ItemPacket heroItemPacket = usrInfoMgr.getHeroItemPacket(heroInstID);
      Item item = heroItemPacket.getItemAt(0);
      if (item != null)
      {
        int itemType = (int)item.typeID.GetValue();
        UI_Struct_ListBaseInfo EquipInfo = itemInfoReader.GetItemBaseInfo(itemType);
        EquipmentInfo equipInfo = equipInfoReader.getInfo(itemType);
        // A zero split rule means no upgrade recipe; such items are skipped without using a list
        // index.
        if (equipInfo.splitRuleID.GetValue() == 0) continue;
        ShowImproveDetailParam param = new ShowImproveDetailParam();
        param.item = item;
        param.heroInstID = heroInstID;
        // init
        int splitId = (int)equipInfo.splitRuleID.GetValue();
        param.splitID = splitId;
        param.heroIconId = (int)headIcon;
        SynthesizationInfo synInfo = synthInfo.getInfo(splitId);
        var inputs = synInfo.inputs;
        bool CanCreate = true;

        foreach (var inputItem in inputs)
        {
          CanCreate &= costMgr.CanAfford(inputItem);
        }
        /// set improved page info
        if (listIndex == 0)
        {
          ShowImproveDetails(param);
        }
        // Clicking the row calls ShowImproveDetails with that hero's param.
        ImprovedPage_Set_ExclusiveList(listIndex, EquipInfo, (int)headIcon, this.gameObject, "ShowImproveDetails", param);
        listIndex++;
      }
    }
    // No eligible exclusive items, so the page goes back to the main page.
    if (listIndex == 0)
    {
      CloseImproved_Page();
    }
  }

  /// <summary>
  /// Carries what ImprovePage_Upgrade needs to send the upgrade and record the SS_IMPROVE request.
  /// </summary>
  class ImproveEquipParam
  {
    public uint heroInstID;
    public int ExclusiveEquipPos;
    public uint splitRuleID;
    public Item item;
  }
  void ImprovePage_Upgrade(ImproveEquipParam param)
  {
    // Ignored while another request is pending or during the 1.3 second BlockInput window.
    if (mSynReq != null || mBlockInput)
      return;
    uint heroInstID = param.heroInstID;
    int ExclusiveEquipPos = param.ExclusiveEquipPos;
    uint splitRuleID = param.splitRuleID;
    Item item = param.item;
    // The message carries only the hero and split rule. The slot and Item are kept in mSynReq for
    // OnUpgradeEquip, and OnGetEquipment may replace the Item.
    Message.Message_Item.UpgradeEquip(heroInstID, splitRuleID);
    mSynReq = new SyntheRequest(SyntheSource.SS_IMPROVE, heroInstID, ExclusiveEquipPos, splitRuleID, item);
    StartCoroutine(BlockInput());
  }
  // Improved  
  void ShowImproved()
  {
    // The page switches only when some hero holds a slot-0 item; otherwise the return button is
    // still wired but the main page stays.
    if (HasUpgradeableEquip())
    {
      ChangeToImproved();
      ListExclusive();
      ImprovedPage_Clean_ExclusiveList();
    }
    // Return goes through ImprovePage_Return so material counts are refreshed first.
    ImprovedPage_Set_Button_Return(this.gameObject, "ImprovePage_Return", 0);
    if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
    {
      UITouchTipsManager.getInstance().Clear_All_Tips();
    }

    JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_UPGRADE_EXCLUSIVE_EQUIP, true);
  }
  /// <summary>
  /// Material counts may have changed after upgrades, so they are redrawn before the page closes.
  /// </summary>
  void ImprovePage_Return()
  {
    SetUpAllMaterialInfo();
    CloseImproved_Page();
  }

  #region Normal Forge
  /// <summary>
  /// Six equipment-type tabs, 0 to 5, are wired and the first type holding scrolls opens. With
  /// none, an error message shows (1f as its second argument) and the page does not switch.
  /// </summary>
  void ShowForge()
  {
    int len = 6;
    int fstExistedScroll = GetFstExisedScrollList();  // according the first new scroll 
    if (fstExistedScroll != -1)
    {
      ChangeToForge();
      for (int i = 0; i != len; ++i)
      {
        // Each tab calls ShowForgeType with its own type index.
        ForgePage_SetButton_ChangeListCrads((EquipTypeEnum)i, this.gameObject, "ShowForgeType", i);
      }
      ForgePage_ChangeToList((EquipTypeEnum)fstExistedScroll);
      ShowForgeType(fstExistedScroll);
    }
    else
    {
      GameManager._GMgr.ShowScreenErrorMessage(TextNoEquip, 1f);
    }
    // The return button is wired even when the forge page did not open.
    ForgePage_Set_Button_Return(this.gameObject, "CloseForgePage", 0);
  }
  /// <summary>
  /// Returns the first type index 0 to 5 whose scroll list is non-empty, or -1.
  /// </summary>
  int GetFstExisedScrollList()
  {
    UserScrollPacket userScroll = UserScrollPacket.getInstance();
    int len = 6;
    for (int i = 0; i != len; ++i)
    {
      LinkedList<Item> scrollList = userScroll.GetScrollList((EquipTypeEnum)i);
      if (scrollList.Count > 0)
      {
        return i;
      }
    }
    return -1;
  }

  /// <summary>
  /// Rebuilds one tab's scroll list, registers every scroll with the new-status lists, and then
  /// opens the first scroll's details.
  /// </summary>
  void ShowForgeType(int fType)
  {
    UserScrollPacket userScroll = UserScrollPacket.getInstance();
    // get scroll list
    LinkedList<Item> scrollList = userScroll.GetScrollList((EquipTypeEnum)fType);
    int scrollIndex = 0; //index may vary. because not all of the scrolls completely unlocked
    // get count
    int numPerPage = scrollList.Count;
    ForgePage_Clean_ScrollList();
    // The row count is the full scroll count, including scrolls HandleSingleScroll later skips.
    ForgePage_Set_ScrollList_Number(numPerPage);    //Set the total scroll number
    if (numPerPage == 0)
    {
      return;
    }
    foreach (var scroll in scrollList)
    {
      int scrollID = (int)scroll.typeID.GetValue();
      // push scrollID to new status list
      PushNewStatueId(scrollID);
      // The new mark is set at scrollIndex before HandleSingleScroll. When that scroll is skipped,
      // the next scroll reuses the same row.
      ShowNewStatus(scrollID, scrollIndex);
      // scrollIndex advances only for scrolls that were handled. Example: scrolls A, B(level 0), C
      // fill rows 0, 1 with A and C.
      if (HandleSingleScroll(scrollIndex, fType, scroll))
        scrollIndex++;
    }
    // The first scroll is handled again at row 0 with manual true, so its details open. When that
    // scroll's required level is 0, nothing opens.
    HandleSingleScroll(0, fType, scrollList.First.Value, true);
  }

  /// <summary>
  /// Fills one scroll row and binds its click to ShowForgeDetails or ShowHigherLvRequired by smithy
  /// level. With manual true it also opens that pane at once. Returns false, touching nothing, when
  /// the required level is 0.
  /// </summary>
  bool HandleSingleScroll(int index, int fType, Item scroll, bool manual = false)
  {
    ScrollInfo_Reader ScrollReader = ScrollInfo_Reader.getInstance();
    SmithyBuildingInfo_Reader SBReader = SmithyBuildingInfo_Reader.getInstance();
    ItemInfo_Reader ItemReader = ItemInfo_Reader.getInstance();
    UserInfoManager UserInfoMgr = GameManager.UserInfoMgr;

    int cur_Badge_Level = UserInfoMgr.GetBuildingLevel((int)BuildingDetailType_Enum.BuildingDType_Smithy); //Get the current forge level

    int scrollID = (int)scroll.typeID.GetValue();
    int ScrollAmo = scroll.count.GetValue();     //Size of scroll

    int SyntheID = ScrollReader.getSyntheID(scrollID);
    int SBLevelNeed = SBReader.GetRequiredLv(SyntheID);

    // A required level of 0 means the row is not shown at all.
    if (SBLevelNeed == 0) {
      return false;
    }
    // Example: required 5, smithy 3 gives false, so the row is locked and its click shows the
    // level requirement.
    bool CanForge = SBLevelNeed <= cur_Badge_Level;

    UI_Struct_ListBaseInfo scrollInfo = ItemReader.GetItemBaseInfo(scrollID);
    ShowForgeDetailParam param = new ShowForgeDetailParam();
    param.fType = fType;
    param.scroll = scroll;
    param.index = index;


    ShowHigherLvRequiredAtt att = new ShowHigherLvRequiredAtt();
    att.reqId = scrollID;
    att.reqLevel = SBLevelNeed;
    att.reqIndex = index;
    att.showType = fType;
    att.scroll = scroll;
    // Each ternary arm is cast to System.Object because the two param classes share no other
    // common type.
    ForgePage_Set_ScrollList(index, scrollInfo,
    this.gameObject,
      CanForge ? "ShowForgeDetails" : "ShowHigherLvRequired",
      CanForge ? (System.Object)param : (System.Object)att);
    if (manual)
    {
      if (CanForge)
      {
        ShowForgeDetails(param);
      }
      else
      {
        ShowHigherLvRequired(att);
      }
    }

    
    // The owned count is the scroll Item's count field.
    int ScrollStoreNumber = ScrollAmo;                //How many scrolls has been possessed
    ForgePage_Set_ScrollList_Store_Number(index, ScrollStoreNumber);

    ForgePage_Set_ScrollList_isCreateable(index, CanForge);

    ForgePage_Set_ScrollList_InCheck(index);
    return true;
  }
  class ShowHigherLvRequiredParam
  {
    public int requireLv;
  }
  class ShowHigherLvRequiredAtt
  {
    public int reqLevel;
    public int reqId;
    public int reqIndex;
    public int showType;
    public Item scroll;
  }
  /// <summary>
  /// A locked scroll still gets a split button, shows the level it needs and loses its new mark.
  /// </summary>
  void ShowHigherLvRequired(ShowHigherLvRequiredAtt att)
  {
    ScrollInfo_Reader ScrollReader = ScrollInfo_Reader.getInstance();
    ScrollInfo ScInf = ScrollReader.getInfo(att.reqId);

    ushort SplitID = ScInf.splitID.GetValue();
    ushort SyntheID = ScInf.syntheID.GetValue();
    SetUpBtnSplitScroll(att.scroll, SyntheID, SplitID, att.showType, att.reqIndex);
    ForgePage_Set_RefuseInfo(att.reqLevel);
    PopNewStatueId(att.reqId);

    ForgePage_Set_ScrollList_isNew(att.reqIndex, false);
  }
  /// <summary>
  /// Opens the disposal window for the scroll. Confirm passes the same info to
  /// ShowSplitScrollConfirm, and cancel calls HideScrollConfirm.
  /// </summary>
  void ComfirmSplitScroll(ShowSplitScrollConfirmParam info)
  {
    ForgePage_Set_Disposal_UI_Active(true);
    uint scrollId = info.scroll.typeID.GetValue();
    UI_Struct_ListBaseInfo _Info = UI_Struct_ListBaseInfo.GetFrom(scrollId);
    Set_Disposal_UI_Icon(_Info);
    ForgePage_Set_Disposal_UI_ConfirmButton(this.gameObject, "ShowSplitScrollConfirm", info);
    ForgePage_Set_Disposal_UI_CancelButton(this.gameObject, "HideScrollConfirm", string.Empty);
  }
  void HideScrollConfirm()
  {
    ForgePage_Set_Disposal_UI_Active(false);
  }
  class ShowSplitScrollConfirmParam
  {
    public Item scroll;
    public int synID;
    public int splitID;
    public int fType;
    public int index;
  }
  /// <summary>
  /// Checks only mSynReq, not mBlockInput. It closes the dialog, records an SS_MELTSCROLL request
  /// and sends the split for the scroll's packet position.
  /// </summary>
  void ShowSplitScrollConfirm(ShowSplitScrollConfirmParam param)
  {
    if (mSynReq != null)
      return;
    ForgePage_Set_Disposal_UI_Active(false);
    var scroll = param.scroll;
    ushort pos = scroll.pos.GetValue();
    int fType = param.fType;
    int synID = param.synID;
    int splitID = param.splitID;
    int index = param.index;
    mSynReq = new SyntheRequest(SyntheSource.SS_MELTSCROLL, scroll, fType, synID, splitID, index);
    Message.Message_Item.SplitEquip((uint)splitID, pos);
  }
  void DoSplitScroll(int synID)
  {

  }
  void CancelSplitScroll()
  {
    ForgePage_Set_Disposal_UI_Active(false);
  }
  /// <summary>
  /// Carried by the create button to DoForge.
  /// </summary>
  class DoForgeParam
  {
    public Item item;
    public int showType;
    public int synID;
    public int index;
  }
  /// <summary>
  /// Sends a synthesis of one item for the recipe, records an SS_FORGE request and starts the 1.3
  /// second input block. OnSynthesizeEquip later refreshes the row and charges gold.
  /// </summary>
  void DoForge(DoForgeParam param)
  {
    if (mSynReq != null || mBlockInput)
      return;
    Item item = param.item;
    int fType = param.showType;
    int synID = param.synID;
    int index = param.index;
    Message.Message_Item.SynthesizeEquip((uint)synID, 1);
    mSynReq = new SyntheRequest(SyntheSource.SS_FORGE, item, fType, synID, index);
    StartCoroutine(BlockInput());
    if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
    {
      UITouchTipsManager.getInstance().Clear_All_Tips();
    }
    JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_PRODUCE_BUTTON, true);

    return;

  }
  /// <summary>
  /// Material counts are refreshed before the page returns to the main page.
  /// </summary>
  void CloseForgePage()
  {
    SetUpAllMaterialInfo();
    CloseForge_Page();
  }
  #endregion
  #region Dismantle
  /// <summary>
  /// Shows one equipment type in the store, highest quality first, and selects the first item. It
  /// copies the linked list into a List to sort it and back again. List.Sort is not stable, so
  /// equal-quality items may change order.
  /// </summary>
  void ChangeEquipCard(int type)
  {
    UserEquipPacket usrEquipInfo = UserEquipPacket.getInstance();
    LinkedList<Item> currentList = usrEquipInfo.getEquipList((EquipTypeEnum)type);
    List<Item> currentListSort = GetEquipListFromEquipLinkedList(currentList);
    currentListSort.Sort(SortEquipList);
    currentList = GetEquipLinkedListFromEquipList(currentListSort);
    int Length = currentList.Count;
    StorePage_Set_EquipmentList_Length(Length);
    // An empty type only sets length 0; no row is selected.
    if (Length == 0) { return; }
    int currentIndex = 0;
    foreach (Item item in currentList)
    {
      UInt16 Pos = item.pos.GetValue();
      UInt32 typeID = item.typeID.GetValue();
      UI_Struct_Equip part = UI_Struct_Equip.getFrom(item);
      MeltParam param = new MeltParam();
      param.item = item;
      param.index = currentIndex;
      param.type = type;
      // Each row calls MeltEquip with its own item, row and type.
      StorePage_Set_EquipmentList(currentIndex, part, this.gameObject, "MeltEquip", param);
      currentIndex++;
    }
    StorePage_Show_Equipment();
    MeltParam param2 = new MeltParam();
    param2.item = currentList.First.Value;
    param2.index = 0;
    param2.type = type;
    // The first item is auto-selected so the dismantle button always has a target after a refresh.
    MeltEquip(param2);
  }
  //CallBacks

  void MeltEquip(MeltParam param)
  {
    // Shows the item's info, highlights its row and binds the dismantle button to ComfirmDismantle
    // for this item.
    Item item = param.item;
    int index = param.index;
    int type = param.type;
    UI_Struct_EquipInfo EquipInfo = UI_Struct_EquipInfo.GetFrom(item, ItemPacketType.IPT_CHARACTER);
    StorePage_Set_EquipmentInfo(EquipInfo);
    // Row highlight goes straight to Update_Store, since no wrapper exists for it.
    Update_Store.Set_Check(index);
    MeltParam param2 = new MeltParam();
    param2.item = item;
    param2.index = index;
    param2.type = type;
    StorePage_Set_Button_Dismantle(this.gameObject, "ComfirmDismantle", param2);
  }
  class MeltParam
  {
    public Item item;
    public int index;
    public int type;
  }
  /// <summary>
  /// Opens the shared melt confirm window with the equipment's summary; its yes button calls
  /// DoDismantle with the same param.
  /// </summary>
  void ComfirmDismantle(MeltParam param)
  {
    int itemID = (int)param.item.typeID.GetValue();
    var equipInfo = UI_Struct_EquipSimple.GetFrom(itemID);
    var box = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.MeltWnd);
    box.SetMeltInfo(equipInfo);
    box.SetMeltYesBtn(this.gameObject, "DoDismantle", param);
  }
  void HidDismantle()
  {
    Hide_Dismantlers_Warning();
  }
  /// <summary>
  /// Skipped while a request is pending; unlike DoForge, no input block is started. It closes the
  /// confirm window and sends the split using the equipment's split rule and packet position.
  /// </summary>
  void DoDismantle(MeltParam param)
  {
    if (mSynReq != null)
      return;
    HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
    Item item = param.item;
    int index = param.index;
    int type = param.type;
    UInt16 Pos = item.pos.GetValue();
    EquipmentInfo_Reader equipInfo = EquipmentInfo_Reader.getInstance();
    EquipmentInfo info = equipInfo.getInfo((int)item.typeID.GetValue());
    uint splitRuleID = info.splitRuleID.GetValue();

    Message.Message_Item.SplitEquip(splitRuleID, Pos);

    // The row and type are kept so OnSplitEquip can rebuild this equipment tab afterwards.
    mSynReq = new SyntheRequest(SyntheSource.SS_MELT, index, splitRuleID, item, type);

  }
  /// <summary>
  /// Same scan as GetFstExisedScrollList, over the equipment lists.
  /// </summary>
  int GetFstExistedEquipList()
  {
    UserEquipPacket usrEquipPacket = UserEquipPacket.getInstance();
    int len = 6;
    for (int i = 0; i != len; ++i)
    {
      if (usrEquipPacket.getEquipList((EquipTypeEnum)i).Count > 0)
      {
        return i;
      }
    }
    return -1;
  }
  //Open store
  void ShowStore()
  {
    UserEquipPacket usrEquipInfo = UserEquipPacket.getInstance();
    int len = 6;
    int fstExistedEquipList = GetFstExistedEquipList(); // The first piece of equipment list that contains some equipments, if none, fstExistedEquipList is set to -1
    // Tabs pass their int index to ChangeEquipCard; the list is filled before the tab is switched.
    if (fstExistedEquipList != -1)
    {
      ChangeToStore();
      for (int i = 0; i != len; ++i)
      {
        StorePage_SetButton_ChangeListCrads((EquipTypeEnum)i, this.gameObject, "ChangeEquipCard", i);
      }
      ChangeEquipCard(fstExistedEquipList);
      StorePage_ChangeList((EquipTypeEnum)fstExistedEquipList);
    }
    else
    {
      GameManager._GMgr.ShowScreenErrorMessage(TextNoEquipToDecomposition, 1f);
    }
    // Return is wired even when no equipment exists and the store did not open.
    StorePage_Set_Button_Return(this.gameObject, "CloseStorePage", 0);
  }

  /// <summary>
  /// Refreshes material counts, since dismantling adds materials, then returns to the main page.
  /// </summary>
  void CloseStorePage()
  {
    SetUpAllMaterialInfo();
    CloseStore_Page();
  }

  /// <summary>
  /// Copies the linked list into a List so it can be sorted.
  /// </summary>
  List<Item> GetEquipListFromEquipLinkedList(LinkedList<Item> equipList)
  {
    List<Item> list = new List<Item>();
    foreach (Item item in equipList)
    {
      list.Add(item);
    }
    return list;
  }

  /// <summary>
  /// Rebuilds a linked list in the sorted order.
  /// </summary>
  LinkedList<Item> GetEquipLinkedListFromEquipList(List<Item> equipList)
  {
    LinkedList<Item> linkedList = new LinkedList<Item>();
    foreach (Item item in equipList)
    {
      linkedList.AddLast(item);
    }
    return linkedList;
  }

  // higher quality first
  static int SortEquipList(Item itemFirst, Item itemNext)
  {
    // Comparison for List.Sort: quality 5 against 3 returns -1, so 5 comes first; equal qualities
    // return 0.
    int firstID = (int)itemFirst.typeID.GetValue();
    int nextID = (int)itemNext.typeID.GetValue();
    EquipmentInfo_Reader equipReader = EquipmentInfo_Reader.getInstance();
    EquipmentInfo firstInfo = equipReader.getInfo(firstID);
    EquipmentInfo nextInfo = equipReader.getInfo(nextID);
    byte firstQuality = firstInfo.quality.GetValue();
    byte nextQuality = nextInfo.quality.GetValue();
    if (firstQuality == nextQuality)
      return 0;
    return firstQuality > nextQuality ? -1 : 1;
  }
  #endregion
  #region Mainpage
  //Math Material
  void SetUpAllMaterialInfo()
  {
    // Fills main-page material slots in the order GetMaterialIDList returns. Slots are numbered
    // from 0, and each click calls ShowMatInfo with the material's item id.
    MaterialTypeInfo_Reader MatReader = MaterialTypeInfo_Reader.getInstance();
    ItemInfo_Reader itemInfoReader = ItemInfo_Reader.getInstance();
    UserInfoManager UserInfoMgr = GameManager.UserInfoMgr;
    int index = 0;
    var matIDList = MatReader.GetMaterialIDList();
    foreach (int Key in matIDList)
    {
      int Have_Number = (int)UserInfoMgr.getUserItemCount((uint)Key);
      MaterialTypeInfo matInfo = MatReader.getInfo(Key);
      ItemInfo itemInfo = itemInfoReader.getInfo(Key);
      int ICon_ID = (int)itemInfo.iconID.GetValue();
      Mainpage_Set_Material_Number(index, ICon_ID, Have_Number);
      Mainpage_Set_Material_Click_Button(index, this.gameObject, "ShowMatInfo", Key);
      index++;
    }
  }
  /// <summary>
  /// matIndex is used as an item id. An item-info window is pushed and filled with the item's name,
  /// icon and description ids.
  /// </summary>
  void ShowMatInfo(int matIndex)
  {
    UI_Iteminfo_Data detail = (UI_Iteminfo_Data)HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_ItemInfo);
    ItemInfo itemInfo = ItemInfo_Reader.getInstance().getInfo(matIndex);

    UI_Struct_ComplexInfo Tempstruct = new UI_Struct_ComplexInfo();
    Tempstruct.m_Type = RewardContentType.RCT_ITEM;
    Tempstruct.m_ID = matIndex;
    Tempstruct.m_Name_ID = (int)itemInfo.name.GetValue();
    Tempstruct.m_Icon_ID = (int)itemInfo.iconID.GetValue();
    Tempstruct.m_Desc = (int)itemInfo.desc.GetValue();

    detail.Set_item_Info(Tempstruct);
  }
  /// <summary>
  /// Sends every smithy guide event as hidden, except SUT_PRODUCE_PAGE_CLOSE, which is sent as
  /// true. Both new-status lists are saved to the server before the window fades out.
  /// </summary>
  protected override void HideImp()
  {
    JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_SMITHY, false);
    JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEEPRODUCE, false);
    JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_UPGRADE_EXCLUSIVE_EQUIP, false);
    JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_PRODUCE_BUTTON, false);
    JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_PRODUCE_PAGE_CLOSE, true);
    JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_ENHANCE_EQUIP, false);
    NewStatusMgr.GetInstance().SaveNewDataToSrv(CustomDataTypeEnum.CDTE_SMITHYTOTAL_NEW);
    NewStatusMgr.GetInstance().SaveNewDataToSrv(CustomDataTypeEnum.CDTE_SMITHY_NEW);
    Disappear();
  }
  #endregion
  #region strengthen
  /// <summary>
  /// Pairs a worn item with its hero so ShowStrengthenPage can build the hero packet position.
  /// </summary>
  struct EquipItem
  {
    public Item item;
    public uint heroInstanceId;
    public EquipItem(Item _item, uint heroInstId)
    {
      item = _item;
      heroInstanceId = heroInstId;
    }
  }

  /// <summary>
  /// List rows 0 to n-1 that hold hero-worn items; they are hidden while a target is selected.
  /// </summary>
  List<Int32> mWearEquipIndexList = new List<Int32>();
  /// <summary>
  /// The selected strengthen target. Its item is null until the first selection, which
  /// OnItemChangeNtf checks.
  /// </summary>
  StrengthenEquipPara mStrengthenEquip;
  /// <summary>
  /// The target's row, used to update ItemDic in OnItemChangeNtf.
  /// </summary>
  Int32 mIndex = 0;
  /// <summary>
  /// Total rows: hero-worn items plus bag items.
  /// </summary>
  Int32 mEquipCount = 0;

  /// <summary>
  /// The target's total accumulated exp; GetValidExp turns it into exp within the current level.
  /// </summary>
  uint mStartExp = 0;
  uint mStartLv = 0;
  uint mLvNext = 0;
  uint mStrengthenItemId = 0;

  /// <summary>
  /// Set in ShowImp from the smithy building level.
  /// </summary>
  int mSmithyLv = 0;
  /// <summary>
  /// Set by OnClickEquipListEquipBtn and checked by ReqStrengthenEquip.
  /// </summary>
  bool mSmithyLvOk = false;

  /// <summary>
  /// Set by OnClickEquipListEquipBtn from Res1 against mEnhanceCost; checked by ReqStrengthenEquip.
  /// </summary>
  bool mResEnough = true;

  /// <summary>
  /// Gold per exp point, read in OnSelectStrengthenEquip.
  /// </summary>
  uint mCostPerExp = 0;
  /// <summary>
  /// The target's item quality; it selects both the exp table and the upgrade table.
  /// </summary>
  private byte mQuality = 0;

  struct StrengthenEquipPara
  {
    public Item item;
    public EquipPosData posData;
    public StrengthenEquipPara(Item _item, EquipPosData _posData)
    {
      item = _item;
      posData = _posData;
    }
  }
  /// <summary>
  /// Row index to item and packet position; the position is what the enhance request sends.
  /// </summary>
  Dictionary<Int32, StrengthenEquipPara> ItemDic = new Dictionary<Int32, StrengthenEquipPara>();
  /// <summary>
  /// Running exp totals per level, built by GetExpList.
  /// </summary>
  List<uint> mExpList = new List<uint>();
  /// <summary>
  /// Per-level exp steps for the target's quality; entry L-1 is what level L needs to reach L+1.
  /// </summary>
  List<EquipExpItemInfo> mExpItemInfos = null;
  void ShowStrengthenPage()
  {
    // The strengthen page needs smithy level 2 or more; otherwise a warning is shown and nothing
    // opens.
    if (mSmithyLv <= 1)
    {
      GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.NeedSmithyLv2, 2);
      return;
    }
    SwitchToStrengthenPage();
    SetButtonBack(this.gameObject, "GoBackToMainPage", 0);

    UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
    Int32 heroCount = userInfoMgr.getHeroCount();

    List<EquipItem> heroEquipmentList = new List<EquipItem>();

    for (int i = 0; i < heroCount; i++)
    {
      HeroAllInfo heroInfo;
      if (userInfoMgr.getHeroAllInfoByPos(i, out heroInfo))
      {
        uint heroInstId = heroInfo.serverHeroInfo.heroInstanceId.GetValue();
        Item[] items = userInfoMgr.getHeroItemPacket(heroInstId).getItems(ItemCategory.IC_EQUIPMENT);
        // A hero with no equipment array is skipped, and the loop goes on to later heroes.
        if (items == null || items.Length == 0) //第一个一定为空,无装备则跳过该英雄
        {
          continue;
        }

        for (int j = 1; j < items.Length; j++)
        {
          heroEquipmentList.Add(new EquipItem(items[j], heroInstId));
        }
      }
    }

    Item[] equipmentsInUserPacket = userInfoMgr.getUserItemPacket().getItems(ItemCategory.IC_EQUIPMENT);

    // Hero items come first in the list, then bag items.
    mEquipCount = heroEquipmentList.Count;
    if (equipmentsInUserPacket != null)
    {
      mEquipCount += equipmentsInUserPacket.Length;
    }
    SetEquipListCount(mEquipCount);

    // index carries on from the worn loop into the bag loop. Example: 3 worn and 2 bag items fill
    // rows 0-2 as worn and 3-4 as bag.
    int index = 0;
    //英雄身上宝物数据
    for (; index < heroEquipmentList.Count; index++)
    {
      UI_Hero_Data.UI_Struct_Equip_List_Item itm = UI_Hero_Data.UI_Struct_Equip_List_Item.GetFrom(heroEquipmentList[index].item);
      itm.equipped = true;
      SetEquipList(index, itm);
      // Entries are only added here and cleared in ResetEquipStrengthenPage. Reopening without
      // GoBackToMainPage would repeat rows.
      mWearEquipIndexList.Add(index);

      EquipPosData posData = new EquipPosData();
      // A worn item's position holds the hero packet type, slot and hero instance id; bag items
      // below carry only the character-packet slot.
      posData.packetType.SetValue((int)ItemPacketType.IPT_HERO);

      inch.dramevo.EquipPosData.BODY.HeroPacket hero = new inch.dramevo.EquipPosData.BODY.HeroPacket();
      hero.pos.SetValue(heroEquipmentList[index].item.pos.GetValue());
      hero.HeroInstanceID.SetValue(heroEquipmentList[index].heroInstanceId);

      posData.body.heroPacket = hero;

      ItemDic[index] = new StrengthenEquipPara(heroEquipmentList[index].item, posData);
    }

    //玩家背包中宝物
    if (equipmentsInUserPacket != null)
    {
      for (int i = 0; i < equipmentsInUserPacket.Length; i++)
      {
        UI_Hero_Data.UI_Struct_Equip_List_Item itm = UI_Hero_Data.UI_Struct_Equip_List_Item.GetFrom(equipmentsInUserPacket[i]);
        itm.equipped = false;
        SetEquipList(index, itm);

        inch.dramevo.EquipPosData posData = new inch.dramevo.EquipPosData();
        posData.packetType.SetValue((int)ItemPacketType.IPT_CHARACTER);
        inch.dramevo.EquipPosData.BODY.CharacterPacket character = new inch.dramevo.EquipPosData.BODY.CharacterPacket();
        character.pos.SetValue(equipmentsInUserPacket[i].pos.GetValue());
        posData.body.characterPacket = character;
        ItemDic[index] = new StrengthenEquipPara(equipmentsInUserPacket[i], posData);
        index++;
      }
    }

    // Before a target is chosen, every row selects that row as the target.
    for (int i = 0; i < mEquipCount; i++)
    {
      SetEquipListEquipButton(i, this.gameObject, "OnSelectStrengthenEquip", i);
    }

    JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_ENHANCE_EQUIP, true);
  }

  /// <summary>
  /// Makes the row the strengthen target, hides worn rows and rebinds every row to pick feed items.
  /// It then loads the target's quality tables and shows its level and exp, or the max state.
  /// </summary>
  void OnSelectStrengthenEquip(Int32 index)
  {
    SelectStrengthenEquip(index);
    SetStrengthenButtonState(false);

    SetStrengthenEquipBtn(this.gameObject, "UnloadStrengthenEquip", 0);
    SetStrengthenEquipInfo(index);

    foreach (Int32 i in mWearEquipIndexList)
    {
      SetEquipDisplay(i, false);
    }

    ResetCamera();

    for (int i = 0; i < mEquipCount; i++)
    {
      // From here row clicks toggle feed items instead of choosing a target.
      SetEquipListEquipButton(i, this.gameObject, "OnClickEquipListEquipBtn", i);
    }
    EquipUpgradeInfo_Reader equipUpdReader = EquipUpgradeInfo_Reader.getInstance();
    // The per-exp gold price comes from upgrade table entry 0, first enhance step, first cost
    // detail.
    EquipUpgradeInfo equipUpd = equipUpdReader.getInfo(0);
    EquipUpgradeItemInfo equipUpdItem = equipUpd.EnhanceList[0];
    mCostPerExp = equipUpdItem.cost.costDetails[0].body.gold.count.GetValue();

    mStrengthenEquip = ItemDic[index];
    mIndex = index;
    mStartLv = mStrengthenEquip.item.data.body.equipment.level.GetValue();
    mLvNext = mStartLv + 1;
    mStrengthenItemId = mStrengthenEquip.item.typeID.GetValue();
    // Get item quality
    mQuality = ItemInfo_Reader.getInstance().getInfo((Int32)mStrengthenItemId).quality.GetValue();
    mExpItemInfos = new List<EquipExpItemInfo>(EquipExpInfo_Reader.getInstance().getInfo(mQuality).expList);

    // Example: 10 exp entries and level 10 gives max level, and only the raw exp is shown.
    bool maxLv = mStartLv >= mExpItemInfos.Count;
    mStartExp = mStrengthenEquip.item.data.body.equipment.exp.GetValue();
    if (maxLv)
    {
      ShowMaxLv(true);
      SetMaxExp((Int32)mStartExp);
    }
    else
    {
      ShowMaxLv(false);
      mExpList = GetExpList(mExpItemInfos);
      // Level L reads entry L-1. Example: level 3 shows progress toward mExpItemInfos[2].needExp.
      Int32 lvUpExp = (Int32)mExpItemInfos[(Int32)mStartLv - 1].needExp.GetValue();
      SetStrengthenEquipLevel((Int32)mStartLv, (Int32)mLvNext);
      SetStrengthenEquipExp((Int32)GetValidExp(mStartLv, mStartExp), lvUpExp);
      SetStrengthenEquipCost(0, true);
    }
  }

  /// <summary>
  /// Builds running totals. Example: needs [10, 20, 30] give [10, 30, 60].
  /// </summary>
  List<uint> GetExpList(List<EquipExpItemInfo> expItemInfos)
  {
    List<uint> expList = new List<uint>();
    for (Int32 i = 0; i < expItemInfos.Count; i++)
    {
      uint expAccum = 0;
      for (Int32 j = 0; j <= i; j++)
      {
        expAccum += expItemInfos[j].needExp.GetValue();
      }
      expList.Add(expAccum);
    }
    return expList;
  }

  /// <summary>
  /// Sums the steps from startLv up to tolv - 1, reading entry i - 1 for level i. Example: with
  /// needs [10, 20, 30], from 2 to 4 gives 20 + 30 = 50.
  /// </summary>
  uint GetLvupExpNeed(int startLv, int tolv)
  {
    uint expAccum = 0;
    for (int i = startLv; i < tolv; ++i)
    {
      expAccum += mExpItemInfos[i - 1].needExp.GetValue();
    }
    return expAccum;
  }

  /// <summary>
  /// 获取当前等级可用经验
  /// </summary>
  /// <param name="startLv"></param>
  /// <param name="startExp"></param>
  /// <returns></returns>
  uint GetValidExp(uint startLv, uint startExp)
  {
    // Level 1 has no earlier total. Otherwise the total to reach this level is subtracted.
    // Example: totals [10, 30, 60], level 3, exp 35 gives 35 - 30 = 5.
    if (startLv == 1)
    {
      return startExp;
    }

    uint lvMinExp = mExpList[(Int32)startLv - 2];
    return startExp - lvMinExp;
  }

  Int32 GetNextLvByExp(uint exp, out uint lvUpExpNeed, out uint curLv)
  {
    // mExpList must be non-empty, because its last running total is read first.
    int maxLv = mExpList.Count;
    // Example: totals [10, 30, 60] and exp 70 give curLv 3 and return 3.
    if (exp >= mExpList[maxLv - 1])
    {
      lvUpExpNeed = GetLvupExpNeed((Int32)mStartLv, maxLv);
      curLv = (uint)maxLv;
      return maxLv;
    }

    // Example: exp 5 gives curLv 1, returns 2 and uses the first step as lvUpExpNeed.
    if (exp < mExpList[0])
    {
      lvUpExpNeed = mExpItemInfos[0].needExp.GetValue();
      curLv = 1;
      return 2;
    }

    // The loop runs to maxLv - 2, so exp between the last two running totals is matched as well.
    for (int i = 0; i < (maxLv - 1); ++i)
    {
      // Example: totals [10, 30, 60] and exp 15 match i = 0, giving curLv 2, return 3, and
      // lvUpExpNeed from mStartLv to level 3.
      if (mExpList[i] <= exp && exp < mExpList[i + 1])
      {
        curLv = (uint)(i + 2);
        lvUpExpNeed = GetLvupExpNeed((Int32)mStartLv, i + 3);
        return (i + 3);
      }
    }

    // Zeros and -1 come back only when no range matched.
    lvUpExpNeed = 0;
    curLv = 0;
    return -1;
  }

  /// <summary>
  /// Toggles a feed row and recomputes the whole selection: exp gained, projected level, gold cost
  /// and the smithy-level gate. It rebinds the strengthen button with the current positions and
  /// shows the attribute preview.
  /// </summary>
  void OnClickEquipListEquipBtn(Int32 index)
  {
    SetEquipListEquipState(index);
    List<Int32> indexList = GetSelectedEquipIndexList();
    uint expAccum = 0;
    EquipmentInfo_Reader reader = EquipmentInfo_Reader.getInstance();
    List<EquipPosData> posDataList = new List<EquipPosData>();
    foreach (Int32 i in indexList)
    {
      posDataList.Add(ItemDic[i].posData);
      Item item = ItemDic[i].item;
      // Each feed item adds its equipment type's convertExp; the feed item's own level and exp are
      // not read.
      expAccum += (uint)reader.getInfo((Int32)item.typeID.GetValue()).convertExp.GetValue();
    }
    uint lvUpExpNeed;
    uint curLv;
    // Total exp is the target's stored exp plus all feed exp.
    Int32 nextLv = GetNextLvByExp(mStartExp + expAccum, out lvUpExpNeed, out curLv);
    SetStrengthenEquipExp((Int32)(expAccum + GetValidExp(mStartLv, mStartExp)), (Int32)lvUpExpNeed);
    SetStrengthenEquipLevel((Int32)mStartLv, nextLv);
    // Example: 50 feed exp at 2 gold per exp gives a cost of 100.
    mEnhanceCost = (int)(expAccum * mCostPerExp);

    mResEnough = GameManager.UserInfoMgr.MyResources.Res1 >= mEnhanceCost;
    SetStrengthenEquipCost(mEnhanceCost, mResEnough);

    // When the selection does not raise the level, no smithy-level requirement applies.
    if (curLv == mStartLv)
    {
      mSmithyLvOk = true;
    }
    else
    {
      EquipUpgradeInfo_Reader equipUpdReader = EquipUpgradeInfo_Reader.getInstance();
      EquipUpgradeInfo equipUpd = equipUpdReader.getInfo(mQuality);
      // The requirement for the projected level is read from the quality table's enhance step
      // curLv - 1.
      EquipUpgradeItemInfo itemInfo = equipUpd.EnhanceList[(Int32)curLv - 1];
      Int32 needLv = itemInfo.NeedSmithyLv.GetValue();
      mSmithyLvOk = mSmithyLv >= needLv;
    }

    SetStrengthenButtonState(HaveSelectedState());
    // The position list is rebuilt on every click, so the button always sends the current
    // selection.
    SetStrengthenButton(this.gameObject, "ReqStrengthenEquip", posDataList);

    #region 计算预览属性
    UI_Hero_Data.UI_Struct_Equip_List_Item itm = GetStrengthenEquipStructItem();

    //nextLv
    EquipUpgradeInfo_Reader equipUpgR = EquipUpgradeInfo_Reader.getInstance();
    EquipUpgradeInfo equipUpd1 = equipUpgR.getInfo(mQuality);
    EquipUpgradeItemInfo itemInfo1 = equipUpd1.EnhanceList[(Int32)curLv - 1];
    // EnhanceRate is a percentage bonus. Example: attack 200 and rate 30 give 200 * 130 / 100 =
    // 260, truncated by integer division.
    Int32 rate = itemInfo1.EnhanceRate.GetValue() + 100;

    EquipmentInfo_Reader equipReader = EquipmentInfo_Reader.getInstance();
    EquipmentInfo equipInfo = equipReader.getInfo((Int32)mStrengthenEquip.item.typeID.GetValue());
    Int32[] nextLvAttr = new Int32[6];
    nextLvAttr[(Int32)EquipBaseAttributeEnum.Atk] = (Int32)equipInfo.attack.GetValue() * rate / 100;
    nextLvAttr[(Int32)EquipBaseAttributeEnum.Def] = (Int32)equipInfo.defence.GetValue() * rate / 100;
    nextLvAttr[(Int32)EquipBaseAttributeEnum.Magic] = (Int32)equipInfo.mAttack.GetValue() * rate / 100;
    nextLvAttr[(Int32)EquipBaseAttributeEnum.Resist] = (Int32)equipInfo.mDefence.GetValue() * rate / 100;
    nextLvAttr[(Int32)EquipBaseAttributeEnum.Hp] = (Int32)equipInfo.healthPint.GetValue() * rate / 100;

    // The preview is the gain over the item's current attributes; the sixth array slot stays 0.
    Int32[] uplvAttr = new Int32[6];
    uplvAttr[(Int32)EquipBaseAttributeEnum.Atk] = nextLvAttr[(Int32)EquipBaseAttributeEnum.Atk] - itm.attributes[(Int32)EquipBaseAttributeEnum.Atk];
    uplvAttr[(Int32)EquipBaseAttributeEnum.Def] = nextLvAttr[(Int32)EquipBaseAttributeEnum.Def] - itm.attributes[(Int32)EquipBaseAttributeEnum.Def];
    uplvAttr[(Int32)EquipBaseAttributeEnum.Magic] = nextLvAttr[(Int32)EquipBaseAttributeEnum.Magic] - itm.attributes[(Int32)EquipBaseAttributeEnum.Magic];
    uplvAttr[(Int32)EquipBaseAttributeEnum.Resist] = nextLvAttr[(Int32)EquipBaseAttributeEnum.Resist] - itm.attributes[(Int32)EquipBaseAttributeEnum.Resist];
    uplvAttr[(Int32)EquipBaseAttributeEnum.Hp] = nextLvAttr[(Int32)EquipBaseAttributeEnum.Hp] - itm.attributes[(Int32)EquipBaseAttributeEnum.Hp];

    SetStrengthenEquipAddAttribute(uplvAttr);
    #endregion
  }

  /// <summary>
  /// Undoes OnSelectStrengthenEquip: clears the target, shows worn rows, clears feed selections and
  /// rebinds rows to target selection.
  /// </summary>
  private void UnloadStrengthenEquip()
  {
    UnSelStrengthenEquip();
    foreach (Int32 i in mWearEquipIndexList)
    {
      SetEquipDisplay(i, true);
    }

    ResetCamera();
    ResetEquipListEquipState();

    for (int i = 0; i < mEquipCount; i++)
    {
      SetEquipListEquipButton(i, this.gameObject, "OnSelectStrengthenEquip", i);
    }
  }

  /// <summary>
  /// Uses the flags from the last feed click. When both pass, it sends the target position and the
  /// feed positions as one enhance request.
  /// </summary>
  private void ReqStrengthenEquip(List<EquipPosData> posDataList)
  {
    if (!mSmithyLvOk)
    {
      GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.SmithyLvNotReach, 2);
      return;
    }

    if (!mResEnough)
    {
      GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.NotEnoughRes, 2);
      return;
    }

    P_CZ_EnhenceEquip_Req req = new P_CZ_EnhenceEquip_Req();
    req.destEquipPos = mStrengthenEquip.posData;
    req.srcEquipPos = posDataList;
    GameManager.NetMgr.SendNetMessage(req);
  }

  /// <summary>
  /// Redraws level and exp from mStrengthenEquip.item, which OnItemChangeNtf replaces; the values
  /// shown are whatever that item holds when this runs. mExpItemInfos is kept, since the target's
  /// quality is the same.
  /// </summary>
  private void OnEquipEnhanceAck()
  {
    HideAllEatEquip();

    SetStrengthenButtonState(false);
    mStartLv = mStrengthenEquip.item.data.body.equipment.level.GetValue();
    mLvNext = mStartLv + 1;
    mStrengthenItemId = mStrengthenEquip.item.typeID.GetValue();

    bool maxLv = mStartLv >= mExpItemInfos.Count;
    mStartExp = mStrengthenEquip.item.data.body.equipment.exp.GetValue();
    if (maxLv)
    {
      ShowMaxLv(true);
      SetMaxExp((Int32)mStartExp);
    }
    else
    {
      ShowMaxLv(false);

      int lvUpExp = (Int32)mExpItemInfos[(Int32)mStartLv - 1].needExp.GetValue();
      SetStrengthenEquipLevel((Int32)mStartLv, (Int32)mLvNext);
      SetStrengthenEquipExp((Int32)GetValidExp(mStartLv, mStartExp), lvUpExp);
      SetStrengthenEquipCost(0, true);
    }
  }

  /// <summary>
  /// Matching is by type id only, so any changed item of the target's type becomes the target.
  /// ItemDic keeps the old position.
  /// </summary>
  void OnItemChangeNtf(Item item)
  {
    if (mStrengthenEquip.item == null)
    {
      return;
    }
    if (item.typeID.GetValue() == mStrengthenEquip.item.typeID.GetValue())
    {
      UI_Hero_Data.UI_Struct_Equip_List_Item itm = UI_Hero_Data.UI_Struct_Equip_List_Item.GetFrom(item);
      ResetStrengthenEquipInfo(itm);
      mStrengthenEquip.item = item;
      StrengthenEquipPara para = new StrengthenEquipPara(item, ItemDic[mIndex].posData);
      ItemDic[mIndex] = para;
    }
  }

  /// <summary>
  /// Clears the page and every list that ShowStrengthenPage appends to, so the next open starts
  /// from empty.
  /// </summary>
  private void ResetEquipStrengthenPage()
  {
    ResetStrengthenPage();
    mWearEquipIndexList.Clear();
    ItemDic.Clear();
    mExpList.Clear();
    if (mExpItemInfos != null)
      mExpItemInfos.Clear();
  }

  /// <summary>
  /// Resets strengthen state before the panel returns to the main page.
  /// </summary>
  void GoBackToMainPage()
  {
    ResetEquipStrengthenPage();
    BackToMainPage();
  }
  #endregion
  struct EquipPara
  {
    public UI_Hero_Data.UI_Struct_Equip_List_Item itm;
    public int index;
  }


  #region LoudSpeaker
  /// <summary>
  /// True for 1.3 seconds after a forge or upgrade request; DoForge and ImprovePage_Upgrade ignore
  /// clicks meanwhile.
  /// </summary>
  bool mBlockInput = false;
  /// <summary>
  /// Coroutine: the flag is raised at once and lowered after a fixed 1.3 second wait.
  /// </summary>
  IEnumerator BlockInput()
  {
    mBlockInput = true;
    yield return new WaitForSeconds(1.3f);
    mBlockInput = false;
  }
  /// <summary>
  /// Coroutine that opens the melt panel, then shows one reward bar per material output, then one
  /// per gold output, 0.4 seconds apart. Non-material items are skipped, and a null bucket is
  /// passed over.
  /// </summary>
  IEnumerator SetUpDismantleList(List<SyntheItem> outputs)
  {
    ItemInfo_Reader itemInfoReader = ItemInfo_Reader.getInstance();
    MaterialTypeInfo_Reader matReader = MaterialTypeInfo_Reader.getInstance();
    var outputsSum = SynthesizationInfo_Reader.GetSyntheItemBuckets(outputs);
    Show_Dismantlers();

    int listIndex = 0;

    var itemList = outputsSum[(int)SynthesizationItemType.SIT_ITEM];
    if (itemList != null)
      foreach (var synItem in itemList)
      {
        int itemID = (int)synItem.body.item.itemType.GetValue();
        if (matReader.IsMatType(itemID))
        {
          ItemInfo itemInfo = itemInfoReader.getInfo(itemID);
          int iconID = (int)itemInfo.iconID.GetValue();
          int count = (int)synItem.body.item.count.GetValue();

          HomelandUIMnger.ShowRewardBlackBar(ERewardBlackBarType.Reward, new UI_Struct_ComplexItem(RewardContentType.RCT_ITEM, itemID, (int)itemInfo.name.GetValue(), iconID, count));
          listIndex++;
          yield return new WaitForSeconds(.4f);
        }
      }

    var goldList = outputsSum[(int)SynthesizationItemType.SIT_GOLD];
    if (goldList != null)
      foreach (var synItem in goldList)
      {
        int iconID = CurrencyUtils.GetIconID(RewardContentType.RCT_GOLD);
        int count = (int)synItem.body.gold.count.GetValue();

        HomelandUIMnger.ShowRewardBlackBar(ERewardBlackBarType.Reward, new UI_Struct_ComplexItem(RewardContentType.RCT_GOLD, 0, 0, iconID, count));
        yield return new WaitForSeconds(.4f);
      }
  }
  #endregion 
  #region LoudSpeakerCallBacks
  /// <summary>
  /// Unpacks the SS_IMPROVE request; the Item may be the new one that OnGetEquipment put in. The
  /// exclusive list is rebuilt. When the result still has a split rule, its details are shown;
  /// otherwise the list is shown again. Gold is charged locally and the request is cleared.
  /// </summary>
  void OnUpgradeEquip()
  {
    SynthesizationInfo_Reader synInfoReader = SynthesizationInfo_Reader.getInstance();
    var param = mSynReq.GetParams();
    uint heroInstId = (uint)param[0];
    int ExclusiveEquipPos = (int)param[1];
    uint splitRuleID = (uint)param[2];
    Item item = (Item)param[3];
    SynthesizationInfo synthInfo = synInfoReader.getInfo((int)splitRuleID);

    ResetExclusiveList();
    ShowImproved();
    EquipmentInfo equipInfo = EquipmentInfo_Reader.getInstance().getInfo((int)item.typeID.GetValue());

    if (equipInfo.splitRuleID.GetValue() != 0)
    {
      ShowImproveDetailParam dparam = new ShowImproveDetailParam();
      HeroAllInfo heroInfo = GameManager.UserInfoMgr.GetHeroAllInfoByInstanceID(heroInstId);
      dparam.item = item;
      dparam.heroInstID = heroInstId;
      dparam.heroIconId = (int)heroInfo.baseInfoC.headIcon.GetValue();
      dparam.splitID = (int)equipInfo.splitRuleID.GetValue();
      ShowImproveDetails(dparam);
    }
    else
    {
      ListExclusive();
    }

    var input = SynthesizationInfo_Reader.GetSyntheItemBuckets(synthInfo.inputs);
    SyntheItem gold = input[(int)SynthesizationItemType.SIT_GOLD][0];
    // Only the first gold input is charged, matching the amount ShowDetails displayed.
    CostManager.GetInstance().HandleCost(gold);
    ClearSynReq();
  }
  /// <summary>
  /// Handles split results for dismantling and scroll splitting; any other source just clears the
  /// request.
  /// </summary>
  void OnSplitEquip()
  {
    UserInfoManager UserInfoMgr = GameManager.UserInfoMgr;

    if (mSynReq == null)
      return;
    switch (mSynReq.GetSyntheSource())
    {
      case SyntheSource.SS_MELT:
        {
          SynthesizationInfo_Reader synInfoReader = SynthesizationInfo_Reader.getInstance();
          var param = mSynReq.GetParams();
          int index = (int)param[0];
          uint splitRuleID = (uint)param[1];
          Item item = (Item)param[2];
          int type = (int)param[3];
          SynthesizationInfo synInfo = synInfoReader.getInfo((int)splitRuleID);
          // Rewards animate while outputs are added to user data at once, so the refreshed list
          // already reflects the gains.
          StartCoroutine(SetUpDismantleList(synInfo.outputs));
          foreach (var output in synInfo.outputs)
          {
            UserInfoMgr.GainSyntheItem(output);
          }
          // The equipment tab is rebuilt, and its first item is selected again.
          ChangeEquipCard(type);
          break;
        }
      case SyntheSource.SS_MELTSCROLL:
        {
          var param = mSynReq.GetParams();

          SynthesizationInfo_Reader synInfoReader = SynthesizationInfo_Reader.getInstance();
          Item item = (Item)param[0];
          int showType = (int)param[1];
          int synID = (int)param[2];
          int splitRuleID = (int)param[3];
          int index = (int)param[4];
          SynthesizationInfo synInfo = synInfoReader.getInfo(splitRuleID);
          RefreshScrollUI(index, item, showType);
          // Charges the gold input of the scroll's synthesis recipe.
          PayScrollBill(synID);
          StartCoroutine(SetUpDismantleList(synInfo.outputs));
          foreach (var output in synInfo.outputs)
          {
            UserInfoMgr.GainSyntheItem(output);
          }
          break;
        }
    }
    ClearSynReq();
  }
  /// <summary>
  /// mSynReq must be non-null here; every caller has just read it.
  /// </summary>
  void ClearSynReq()
  {
    mSynReq.Clear();
    mSynReq = null;
  }
  /// <summary>
  /// Refreshes the forged scroll's row and charges the recipe's gold, then clears the request.
  /// </summary>
  void OnSynthesizeEquip()
  {
    if (mSynReq == null)
      return;
    var param = mSynReq.GetParams();
    Item item = (Item)param[0];
    var showType = (int)param[1];
    var synID = (int)param[2];
    var index = (int)param[3];
    RefreshScrollUI(index, item, showType);
    PayScrollBill(synID);
    ClearSynReq();
  }
  //Mainpage
  void RefreshScrollUI(int index, Item scroll, int showType)
  {
    // The tab is rebuilt, then the scroll is searched again by type id instead of reusing the
    // passed Item. When none of that type remains, the details ShowForgeType opened for the first
    // scroll stay.
    UserScrollPacket userScroll = UserScrollPacket.getInstance();
    ShowForgeType(showType);
    LinkedList<Item> scrollList = userScroll.GetScrollList((EquipTypeEnum)showType);
    LinkedListNode<Item> node = scrollList.First;
    Item itm = null;
    while (node != null)
    {
      if (node.Value.typeID.GetValue() == scroll.typeID.GetValue())
      {
        itm = node.Value;
        break;
      }
      node = node.Next;
    }
    if (itm != null)
      HandleSingleScroll(index, showType, itm, true);
  }
  /// <summary>
  /// Charges the first gold input, if the recipe has one; recipes without gold cost nothing.
  /// </summary>
  void PayScrollBill(int synID)
  {
    SynthesizationInfo_Reader synReader = SynthesizationInfo_Reader.getInstance();
    SynthesizationInfo synthesisInfo = synReader.getInfo(synID);
    var input = SynthesizationInfo_Reader.GetSyntheItemBuckets(synthesisInfo.inputs);
    int GoldType = (int)SynthesizationItemType.SIT_GOLD;
    if (input[GoldType] != null)
    {
      SyntheItem gold = input[GoldType][0];
      CostManager.GetInstance().HandleCost(gold);
    }
  }
  /// <summary>
  /// The argument is object[]: Item, byte flag, uint hero instance id. A flag of 1 with packet
  /// position 0 counts as a new exclusive part.
  /// </summary>
  void OnGetEquipment(object param)
  {
    object[] _param = (object[])param;
    Item itemls = (Item)_param[0];
    bool newPart = (byte)_param[1] == 1 && itemls.pos.GetValue() == 0;
    uint heroInstID = (uint)_param[2];


    UI_Manager _UI = UI_Manager.getInstance();
    GameObject i = _UI.CreateUI(UI_Manager.UI_ObjectType.ResObject_GetEquipment);
    UI_GetEquipment_Manager _Manager = UI_GetEquipment_Manager.getInstance();
    _Manager.InitData(i);

    UI_Struct_EquipInfo EquipInfo = UI_Struct_EquipInfo.GetFrom(itemls, ItemPacketType.IPT_CHARACTER, 0);
    if (newPart)
    {
      // A pending upgrade gets its Item replaced, so OnUpgradeEquip shows the upgraded item.
      if (mSynReq != null && mSynReq.GetSyntheSource() == SyntheSource.SS_IMPROVE)
      {
        mSynReq.GetParams()[3] = itemls;
      }
      _Manager.Show_ExclusiveEq_Page(i,
        EquipInfo.equipIcon_ID, EquipInfo.equipName_ID, EquipInfo.equipInfo_ID);
    }
    else
    {
      _Manager.Show_NormalEq_Page(i, EquipInfo);
    }
    // Both paths create the window, fill it and then call Display.
    _Manager.Display(i);
  }
  #endregion LoudSpeakerCallBacks
}
