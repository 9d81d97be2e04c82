/*
 * Fills and shows four scrollable unit lists. Soldier, defence and trap rows are UnitSub
 * components kept in lists that grow lazily. Heroes use fixed 20-slot arrays of HeroSub. Callers
 * fill rows by index with the *_Data methods, then update counts and new marks, and use the Reset
 * methods to hide rows before refilling them. All lists share one draggable camera: each Display
 * method activates its list root, points the camera's bounds at it, plays its tween and allows
 * dragging past eight entries. Each Disappear method plays the tween back and resets the camera
 * after a short delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UI_Defense_Update_UnitList : MonoBehaviour {
    //==========Tween==========//
    public TweenPosition Tween_SoldierList;
    public TweenPosition Tween_DenfenceList;
    public TweenPosition Tween_TrapList;
    public TweenPosition Tween_HeroList;

    //==========DraggableCamera==========//
    public UIDraggableCamera DraggableCamera;
    /// <summary>
    /// Its x position sets the camera's resting position, which is used both in Start and in
    /// DragCameraReset.
    /// </summary>
    public Transform CameraTopLeft;

    //==========Offset==========//
    public GameObject Offset_UnitSlot;
    public GameObject Offset_SoldierList;
    public GameObject Offset_DenfenceList;
    public GameObject Offset_TrapList;
    public GameObject Offset_HeroList;

    //==========Grid==========//
    public UIGrid Grid_Soldier;
    public UIGrid Grid_Denfence;
    public UIGrid Grid_Trap;
    public UIGrid Grid_Hero;

    //==========Default==========//
    public GameObject Default_Soldier;
    public GameObject Default_Denfence;
    public GameObject Default_Trap;
    public GameObject Default_Hero;

    /// <summary>
    /// Counts hero slots that went from hidden to shown since the last reset. It decides whether
    /// hero dragging and DargTabel are turned on (more than 8).
    /// </summary>
    private int Hero_Count;

    //英雄最大數量
    private const int Hero_Length = 20;
    private int HeroNumber;

    /// <summary>
    /// These lists only grow, and a reset hides rows instead of removing them, so Count is the
    /// number of rows ever created.
    /// </summary>
    private List<UI_Defense_Update_UnitList_UnitSub> SoldierList_Sub = new List<UI_Defense_Update_UnitList_UnitSub>();
    private List<UI_Defense_Update_UnitList_UnitSub> DenfenceList_Sub = new List<UI_Defense_Update_UnitList_UnitSub>();
    private List<UI_Defense_Update_UnitList_UnitSub> TrapList_Sub = new List<UI_Defense_Update_UnitList_UnitSub>();

    /////HeroList/hero: Use UI_Defense_Update_UnitList_HeroSub

    // new added hero list
    private GameObject[] HeroList = new GameObject[Hero_Length];
    private UI_Defense_Update_UnitList_HeroSub[] HeroList_Sub = new UI_Defense_Update_UnitList_HeroSub[Hero_Length];

    /// <summary>
    /// Shared by every list: it is turned on only when the soldier or hero list has more than 8
    /// entries, and turned off by the defence and trap displays.
    /// </summary>
    public GameObject DargTabel;

    string str_lv;

    /* **********Awake********** */
    void Awake() {
        // Fetched once by id and put in front of every unit row's level number.
        str_lv = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 89);
    }

    /* **********Start********** */
    void Start(){
        // Places the camera just past the top-left marker. For example, a marker at x = -200 gives
        // x = 194.
        DraggableCamera.transform.localPosition = new Vector3(-CameraTopLeft.transform.localPosition.x-6, 0, 0);
        DargTabel.SetActive(false);
    }

    
    //==========Middle==========//
    public void SetUnitSlot_Display(bool isDisplay) {
        Offset_UnitSlot.SetActive(isDisplay);
    }






    /* **********AddOneUnit********** */
    void addOneUnit(List<UI_Defense_Update_UnitList_UnitSub> subList, GameObject prototype, UIGrid grid, int count, int index, int unit_id, int unit_level, GameObject fun_target, string fun_name, int fun_par) {
        // Creates a row only when index equals Count, because Add appends at the end. Callers must
        // therefore fill indices in order from zero; a gap would make the indexer below throw.
        if (index >= subList.Count) {
            // The clone is named after the prototype plus the index, for example "<prototype>_3",
            // and is parented under the grid.
            GameObject newGameObject = UI_Manager.CreateObject(prototype, string.Format("{0}_{1}", prototype.name, index.ToString()), grid.transform);
            subList.Add(newGameObject.GetComponent<UI_Defense_Update_UnitList_UnitSub>());
        }

        UI_Defense_Update_UnitList_UnitSub thisSub = subList[index];
        // Dragging starts off for every row that has a Drag component, and SetSoldierListDisplay
        // turns it on only when there are more than 8 rows.
        if (thisSub.Drag != null) {
            thisSub.Drag.enabled = false;
        }
        thisSub.Sprite_Icon.spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Little, unit_id);
        thisSub.Label_Level.text = str_lv + unit_level;
        // Every *_Data caller passes 0, so the label reads "X0" until the matching Set...Count
        // call updates it.
        thisSub.Lable_Count.text = string.Format("X{0}", count.ToString());
        thisSub.NewMark.SetActive(false);
        thisSub.Label_Pop.text = BuildingInfoSpot.GetUnitFoodCost(unit_id) + "";
        UI_Manager.SetButtonFunction(thisSub.ButtonMessage, fun_target, fun_name, fun_par);
        // Shows the row again if a Reset hid it, because reset rows are reused rather than
        // recreated.
        thisSub.Self.SetActive(true);
    }

    /* **********SetCount********** */
    void setUnitSublblCount(List<UI_Defense_Update_UnitList_UnitSub> subList, int index, int count) {
        
        // The index must already exist in the list, or the List indexer throws.
        subList[index].Lable_Count.text = "X" + count;
    }






    //==========SoldierList==========//
    public void SetSoldierCount(int index, int count) {
        setUnitSublblCount(SoldierList_Sub, index, count);
    }

    public void SetDefenceCount(int index, int count) {
        setUnitSublblCount(DenfenceList_Sub, index, count);
    }

    public void SetTrapCount(int index, int count) {
        setUnitSublblCount(TrapList_Sub, index, count);
    }

    public void SetSoldierList_Data(int index, int unit_id, int unit_level, GameObject fun_target, string fun_name, int fun_par) {
        addOneUnit(SoldierList_Sub, Default_Soldier, Grid_Soldier, 0, index, unit_id, unit_level, fun_target, fun_name, fun_par);
    }

    public void SetSoldierLabelCount_Enable(bool enabled) {
        // Acts on every row created so far, including rows hidden by a reset.
        foreach(UI_Defense_Update_UnitList_UnitSub sub in SoldierList_Sub) {
            sub.Lable_Count.gameObject.SetActive(enabled);
        }
    }

    public void SetSoldierList_isNew(int index, bool New) {
        // An index with no row yet is ignored instead of throwing.
        if (index < SoldierList_Sub.Count) {
            SoldierList_Sub[index].NewMark.SetActive(New);
        }
    }

    public void SetSoldierList_Reset() {
        // Hides without removing, so the next SetSoldierList_Data at the same index reuses the
        // row.
        foreach (UI_Defense_Update_UnitList_UnitSub sub in SoldierList_Sub) {
            sub.Self.SetActive(false);
        }
    }





    //==========DenfenceList==========//
    public void SetDenfenceList_Data(int index, int unit_id, int unit_level, GameObject fun_target, string fun_name, int fun_par) {

        addOneUnit(DenfenceList_Sub, Default_Denfence, Grid_Denfence, 0, index, unit_id, unit_level, fun_target, fun_name, fun_par);
    }

    public void SetDefenceLabelCount_Enable(bool enabled) {
        foreach (UI_Defense_Update_UnitList_UnitSub sub in DenfenceList_Sub) {
            sub.Lable_Count.gameObject.SetActive(enabled);
        }
    }

    public void SetDenfenceList_isNew(int index, bool New) {
        if (index < DenfenceList_Sub.Count) {
            DenfenceList_Sub[index].NewMark.SetActive(New);
        }
    }

    public void SetDenfenceList_Reset() {
        foreach (UI_Defense_Update_UnitList_UnitSub sub in DenfenceList_Sub) {
            sub.Self.SetActive(false);
        }
    }






    //==========TrapList==========//
    public void SetTrapList_Data(int index, int unit_id, int unit_level, GameObject fun_target, string fun_name, int fun_par) {
        addOneUnit(TrapList_Sub, Default_Trap, Grid_Trap, 0, index, unit_id, unit_level, fun_target, fun_name, fun_par);
    }

    public void SetTrapLabelCount_Enable(bool enabled) {
        foreach (UI_Defense_Update_UnitList_UnitSub sub in TrapList_Sub) {
            sub.Lable_Count.gameObject.SetActive(enabled);
        }
    }

    public void SetTrapList_isNew(int index, bool New) {
        if (index < TrapList_Sub.Count) {
            TrapList_Sub[index].NewMark.SetActive(New);
        }
    }

    public void SetTrapList_Reset() {
        foreach (UI_Defense_Update_UnitList_UnitSub sub in TrapList_Sub) {
            sub.Self.SetActive(false);
        }
    }






    //==========HeroList==========//
    public void SetHeroList_Data(int index, int unit_id, int unit_level,
                                inch.dramevo.ItemQualityEnum quality, byte starLv,
                               GameObject fun_target, string fun_name, int fun_par) {
        // Any index at or above 20 is silently ignored.
        if (index < Hero_Length) {
            GameObject heroGameObj = HeroList[index];
            if (heroGameObj == null) {
                // The index is zero-padded to two digits, so 5 becomes "Hero_05" and 12 becomes
                // "Hero_12", and the names compare alphabetically in index order.
                heroGameObj = UI_Manager.CreateObject(
                                    Default_Hero, "Hero_" + (index / 10 % 10).ToString()
                                                  + (index % 10).ToString(),
                                    Grid_Hero.transform);
                HeroList[index] = heroGameObj;
                HeroList_Sub[index] = heroGameObj.GetComponent<UI_Defense_Update_UnitList_HeroSub>();
                // New slots start with dragging off, and the check below turns it on once the hero
                // count passes 8.
                HeroList_Sub[index].DragCamera.enabled = false;
            }

            HeroList_Sub[index].SetHeroIcon((ushort)unit_id);
            HeroList_Sub[index].SetQuality(quality);
            HeroList_Sub[index].SetStarLevel(starLv);
            HeroList_Sub[index].SetLevel((byte)unit_level);
            HeroList_Sub[index].SetButtonFunction(fun_target, fun_name, fun_par);
            // The count goes up only when a slot goes from hidden to shown, so refilling an index
            // that is already visible doesn't count it twice.
            if (!heroGameObj.activeSelf) {
                heroGameObj.SetActive(true);
                ++Hero_Count;
            }
            // Once the 9th hero is shown, dragging is turned on for every created slot, hidden
            // ones included. Nothing in this class turns it off again.
            if (Hero_Count > 8) {
                for (int i = 0; i < Hero_Length; ++i) {
                    if (HeroList_Sub[i] != null) {
                        HeroList_Sub[i].DragCamera.enabled = true;
                    }                    
                }
            }
            // Asks the grid to re-lay out its children on its next update rather than right away.
            Grid_Hero.repositionNow = true;
        }
    }

    public GameObject GetDefenseSceneHeroIcon_Obj(int index) {
        // The index must have been filled by SetHeroList_Data first, or the array slot is null.
        return HeroList_Sub[index].ButtonMessage.gameObject;
    }

    public Camera GetUnitListCam() {
        return DraggableCamera.camera;
    }

    public void SetHeroList_isUse(int index, bool isBeUse) {
        // Ignores indices out of range or not yet created. A hero in use gets the disabled sprite
        // and button look, and any other hero gets the default look.
        if (index < Hero_Length && HeroList_Sub[index] != null) {
            if (isBeUse) {
                UI_Manager.SetSpriteColorState(HeroList_Sub[index].Sprite_Bak, UI_Type_SpriteColorState.Disabled);
                UI_Manager.SetButtonColorState(HeroList_Sub[index].Button, UI_Type_ButtonState.Disabled);
            }
            else {
                UI_Manager.SetSpriteColorState(HeroList_Sub[index].Sprite_Bak, UI_Type_SpriteColorState.Default);
                UI_Manager.SetButtonColorState(HeroList_Sub[index].Button, UI_Type_ButtonState.Enabled);
            }
        }
    }

    public void SetHeroList_Reset() {
        for (int i = 0; i < Hero_Length; ++i) {
            if (HeroList[i] != null) {
                // The count is zeroed only if at least one hero slot has been created. Slots are
                // hidden, not destroyed.
                Hero_Count = 0;
                HeroList[i].SetActive(false);
            }
        }
    }

    public void SetHeroList_isNew(int index, bool New) {
    }





    //==========Mode==========//
    public void SetSoldierListDisplay() {
        Offset_SoldierList.SetActive(true);
        // Calls Press(true) on the shared camera before its bounds root is switched to this list.
        DraggableCamera.Press(true);
        DraggableCamera.rootForBounds = Offset_SoldierList.transform;
        UI_Manager.PlayTween(Tween_SoldierList, false, false);

        Grid_Soldier.Reposition();

        int total = SoldierList_Sub.Count;
        // Counts every row ever created, including rows hidden by a reset, to decide on dragging.
        if (total > 8) {
            DargTabel.SetActive(true);
            for (int i = 0; i != total; ++i) {
                SoldierList_Sub[i].Drag.enabled = true;
            }
        }
    }
    public void SetSoldierListDisappear() {
        // Starts the delayed camera reset and at the same time plays the list tween in reverse.
        StartCoroutine(DragCameraReset());
        UI_Manager.PlayTween(Tween_SoldierList, true, false);
    }
    public void Clear_SoldierList_NewMark() {
        foreach (UI_Defense_Update_UnitList_UnitSub sub in SoldierList_Sub) {
            sub.NewMark.SetActive(false);
        }
    }

    public void SetDenfenceListDisplay() {
        Offset_DenfenceList.SetActive(true);
        DraggableCamera.Press(true);
        DraggableCamera.rootForBounds = Offset_DenfenceList.transform;
        UI_Manager.PlayTween(Tween_DenfenceList, false, false);
        // The defence list never turns on DargTabel, whatever its number of rows.
        DargTabel.SetActive(false);

        Grid_Denfence.Reposition();
    }
    public void SetDenfenceListDisappear() {
        StartCoroutine(DragCameraReset());
        UI_Manager.PlayTween(Tween_DenfenceList, true, false);
    }
    public void Clear_DenfenceList_NewMark() {
        foreach (UI_Defense_Update_UnitList_UnitSub sub in DenfenceList_Sub) {
            sub.NewMark.SetActive(false);
        }
    }

    public void SetTrapListDisplay() {
        Offset_TrapList.SetActive(true);
        DraggableCamera.Press(true);
        DraggableCamera.rootForBounds = Offset_TrapList.transform;
        UI_Manager.PlayTween(Tween_TrapList, false, false);
        DargTabel.SetActive(false);

        Grid_Trap.Reposition();
    }
    public void SetTrapListDisappear() {
        StartCoroutine(DragCameraReset());
        UI_Manager.PlayTween(Tween_TrapList, true, false);

        Clear_DenfenceList_NewMark();
    }
    public void Clear_TrapList_NewMark() {
        foreach (UI_Defense_Update_UnitList_UnitSub sub in TrapList_Sub) {
            sub.NewMark.SetActive(false);
        }
    }

    public void SetHeroListDisplay() {
        Offset_HeroList.SetActive(true);
        DraggableCamera.Press(true);
        DraggableCamera.rootForBounds = Offset_HeroList.transform;
        UI_Manager.PlayTween(Tween_HeroList, false, false);

        // Uses the shown-hero count rather than the slot array, so hidden slots don't count here.
        if (Hero_Count > 8) {
            DargTabel.SetActive(true);
        }
        else {
            DargTabel.SetActive(false);
        }
    }
    public void SetHeroListDisappear() {
        // Unity can't start a coroutine on an inactive object, so the camera reset is skipped when
        // this object is inactive.
        if (gameObject.activeInHierarchy) {
            StartCoroutine(DragCameraReset());
        }
        UI_Manager.PlayTween(Tween_HeroList, true, false);
    }
    public void Clear_HeroList_NewMark() {
    }

    public IEnumerator DragCameraReset() {
        // Waits 0.16 s before moving the camera back to the position Start set.
        yield return new WaitForSeconds(0.16f);
        DraggableCamera.transform.localPosition = new Vector3(-CameraTopLeft.transform.localPosition.x-6, 0, 0);
    }
}
