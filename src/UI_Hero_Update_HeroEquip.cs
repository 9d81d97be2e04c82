/*
 * Drives a hero equipment screen with five equip slots, an effect list, a pop-up list for choosing
 * replacement equipment with before and after effect columns, and a toolbar for each slot. The
 * selection list and the three effect lists grow on demand by cloning a template into a grid, and
 * their entries are reused afterwards. Callers fill entries by index and hide the rest from a
 * start index. For the effect lists they then call the matching Lock...Cam method, which enables a
 * list's scroll camera only when its visible entries are taller than the height measured in Awake.
 * Every button action is bound by the caller.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

public class UI_Hero_Update_HeroEquip : MonoBehaviour
{
	public GameObject HeroEquipPage;
	public GameObject EquipSlotList;
	public GameObject EquipEffectsListObj;
	public GameObject DefaultEquipEffect;
	
	public UIGrid EquipEffectGrid;
	public UICamera EquipEffectUICamera;
	public Transform TopLeft;
	public Transform BottomRight;
	/// <summary>
	/// The visible height of the main effect list, measured between the TopLeft and BottomRight
	/// markers in Awake.
	/// </summary>
	private float mCameraHeight;
	
	public UI_HeroEquip_SlotSub[] EquipSlotArray = new UI_HeroEquip_SlotSub[5];
	
	public UIButtonMessage_Plus ToolbarInfoBtn;
	public UIButtonMessage_Plus ToolbarUnloadBtn;
	public UIButtonMessage_Plus ToolbarChangeBtn;
	public UIButtonMessage_Plus ToolbarCloseBtn;
	public GameObject ToolbarObj;
	public Transform BarTrans;
	
	public UICamera EquipListCamera;
	public Camera EquipListCam;
	public GameObject SelectEquipUI;
	public UIButtonMessage_Plus EquipUICloseBtn;
	public GameObject DefaultSelectEquip;
	public UIGrid SelectEquipGrid;
	public UIButtonMessage_Plus SelectEquipUIChangeBtn;
    public UIDraggableCamera EquipListDragCam;
    public TweenPosition CamTwPosition;

    public Transform TopL;
    public Transform BottomR;
    public GameObject DefaultBefore;
    public GameObject DefaultAfter;
    public UICamera EffectUICameraBefore;
    public UICamera EffectUICameraAfter;
    public UIGrid BeforeGrid;
    public UIGrid AfterGrid;
    /// <summary>
    /// The same kind of measurement for the before and after comparison lists, taken between TopL
    /// and BottomR.
    /// </summary>
    private float mCamHeight;

    /// <summary>
    /// Cached entries are reused across refreshes. The lists only grow here; entries that are not
    /// needed are hidden, not destroyed.
    /// </summary>
    private List<UI_Tavern_EquipEffect_Sub> mEquipEffectSubList = new List<UI_Tavern_EquipEffect_Sub>();
    private List<UI_HeroEquip_SlotSub> mSelectEquipSubList = new List<UI_HeroEquip_SlotSub>();
    private List<UI_Tavern_EquipEffect_Sub> mBeforeSubList = new List<UI_Tavern_EquipEffect_Sub>();
    private List<UI_Tavern_EquipEffect_Sub> mAfterSubList = new List<UI_Tavern_EquipEffect_Sub>();
    void Awake()
	{
		// Both close buttons call this component's own methods by name.
		UI_Manager.SetButtonFunction(ToolbarCloseBtn, gameObject, "HideToolbar", 0);
		UI_Manager.SetButtonFunction(EquipUICloseBtn, gameObject, "HideSelectEquipUI", 0);
		
		mCameraHeight = ((float)TopLeft.transform.localPosition.y - (float)BottomRight.transform.localPosition.y);
        mCamHeight = ((float)TopL.transform.localPosition.y - (float)BottomR.transform.localPosition.y);
	}

	// Equip Slot
	public void SetEquipSlotList(int index, bool haveEquip)
	{
		// HaveEquip has to be set here before SetEquipSlotEquipInfo is called, because that method
		// does nothing for a slot flagged as empty.
		EquipSlotArray[index].HaveEquip = haveEquip;
		EquipSlotArray[index].NoneObj.SetActive(!haveEquip);
		EquipSlotArray[index].EquipObj.SetActive(haveEquip);
	}

	public void SetEquipSlotEquipInfo(int index, int iconId, byte lv, ItemQualityEnum quality, int nameId, UI_Hero_Data.AffixStruct[] affix, int[] baseAttribute)
	{
        if (!(EquipSlotArray[index].HaveEquip))
        {
            return;
        }

		// All three affix rows are hidden before the new equipment data is applied.
		for(int i = 0; i < 3; i++) {
			EquipSlotArray[index].Affix[i].gameObject.SetActive(false);
		}
		
		EquipSlotArray[index].SetEquipInfo(iconId, quality, nameId, affix, baseAttribute, lv, false);
	}
	
	public void SetEquipSlotEquipButton(int index, GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(EquipSlotArray[index].EquipButton, funcTarget, funcName, funcPara);
	}

    public void SetEquipListCameraDragable(bool canDrag)
    {
        if (canDrag)
        {
            // The drag scale multiplies vertical drag movement, so 0 stops the list from scrolling
            // vertically and 1 restores normal scrolling.
            EquipListDragCam.scale.y = 1.0f;
        }
        else
        {
            EquipListDragCam.scale.y = 0.0f;
        }
    }
	
	public void SetEquipSlotNoneButton(int index, GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(EquipSlotArray[index].NoneButton, funcTarget, funcName, funcPara);
	}

	// Equip Effect page
	public void SetAllEquipEffects(int index, string name, string desc, bool showDoubleIcon, bool showTripleIcon)
	{
		// Each call creates at most one entry, so indexes must be filled in order from zero. With
		// 2 entries, index 2 creates a third entry, but index 3 would read past the end of the
		// list.
		if(index >= mEquipEffectSubList.Count) {
			GameObject node = UI_Manager.CreateObject(DefaultEquipEffect, "EquipEffect_" + index.ToString(), EquipEffectGrid.transform);
			mEquipEffectSubList.Add(node.GetComponent<UI_Tavern_EquipEffect_Sub>());
		}
		
		mEquipEffectSubList[index].gameObject.SetActive(true);
		// The grid is repositioned after activation so its layout includes the entry just shown.
		EquipEffectGrid.Reposition();
		
		mEquipEffectSubList[index].LabelName.text = name;
		mEquipEffectSubList[index].LabelDesc.text = desc;
		
		mEquipEffectSubList[index].DoubleIconObj.SetActive(showDoubleIcon);
		mEquipEffectSubList[index].TripleIconObj.SetActive(showTripleIcon);
	}
	
	public void HideRemainEffects(int startIndex)
	{
		// Called after filling, with the number of entries just set, to hide leftovers from an
		// earlier, longer list.
		for(int i = startIndex; i < mEquipEffectSubList.Count; i ++)
		{
			mEquipEffectSubList[i].gameObject.SetActive(false);
		}
	}
	
	public void LockAllEquipEffectsCam()
	{
		int	count	= 0;
		// Reset Camera
		EquipEffectUICamera.transform.localPosition = Vector3.zero;
		
		foreach (UI_Tavern_EquipEffect_Sub i in mEquipEffectSubList) {
			if(i.gameObject.activeSelf) count ++;
		}
		
		// For example, 5 active entries with a cellHeight of 60 total 300, which exceeds a height
		// of 250 and turns the camera on; 4 entries total 240, which leaves it off.
		if(count * EquipEffectGrid.cellHeight > mCameraHeight) {
			EquipEffectUICamera.enabled = true;
		} else {
			EquipEffectUICamera.enabled = false;
		}
	}
	
	public void ShowSelectEquipUI()
	{
		SelectEquipUI.SetActive(true);
		EquipSlotList.SetActive(false);
		EquipEffectsListObj.SetActive(false);
		
        // Plays the tween forward and moves both comparison cameras back to their origin, so each
        // list opens unscrolled.
        CamTwPosition.Play(true);
        EffectUICameraBefore.transform.localPosition = Vector3.zero;
        EffectUICameraAfter.transform.localPosition = Vector3.zero;
	}
	
	public void HideSelectEquipUI()
	{
		SelectEquipUI.SetActive(false);
		EquipSlotList.SetActive(true);
		EquipEffectsListObj.SetActive(true);
		
		// Each cached selection entry has its three affix rows and three base attribute rows
		// hidden on close.
		foreach(UI_HeroEquip_SlotSub i in mSelectEquipSubList)
		{
			for(int m = 0; m < 3; m ++)
			{
				i.Affix[m].gameObject.SetActive(false);
				i.BaseAttributeIcon[m].gameObject.SetActive(false);
				i.BaseAttributeLabel[m].gameObject.SetActive(false);
			}
		}
	}

	public void SetSelectEquipList(int index, int iconId, int nameId, int lv, bool equipped, ItemQualityEnum quality, UI_Hero_Data.AffixStruct[] affix, int[] baseAttribute)
	{
		// New entries are activated and the grid is repositioned only when they are created;
		// reused entries keep their place.
		if(index >= mSelectEquipSubList.Count) {
			GameObject node = UI_Manager.CreateObject(DefaultSelectEquip, "Equip_" + index.ToString(), SelectEquipGrid.transform);
			node.SetActive(true);
			mSelectEquipSubList.Add(node.GetComponent<UI_HeroEquip_SlotSub>());
			SelectEquipGrid.Reposition();
		}
		
		mSelectEquipSubList[index].gameObject.SetActive(true);
		mSelectEquipSubList[index].SetEquipInfo(iconId, quality, nameId, affix, baseAttribute, lv, equipped);
	}
	
	public void HideRemainEquip(int startIndex)
	{
		for(int i = startIndex; i < mSelectEquipSubList.Count; i ++)
		{
			mSelectEquipSubList[i].gameObject.SetActive(false);
		}
	}

	public void SetSelectEquipListButton(int index, GameObject funcTarget, string funcName, object funcPara)
	{
		// The index must refer to an entry that SetSelectEquipList has already created.
		UI_Manager.SetButtonFunction(mSelectEquipSubList[index].EquipButton, funcTarget, funcName, funcPara);
	}
	
	public void ShowSelectState(int index)
	{
		// Exactly one entry shows the selected background; an index outside the list leaves every
		// entry unselected.
		for(int i = 0; i < mSelectEquipSubList.Count; i ++)
		{
			if(i == index) {
				mSelectEquipSubList[i].SelectBack.gameObject.SetActive(true);
				mSelectEquipSubList[i].UnSelectBack.gameObject.SetActive(false);
			} else {
				mSelectEquipSubList[i].SelectBack.gameObject.SetActive(false);
				mSelectEquipSubList[i].UnSelectBack.gameObject.SetActive(true);
			}
		}
	}
	
	public void SetSelectEquipChangeButton(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(SelectEquipUIChangeBtn, funcTarget, funcName, funcPara);
	}
	
	// Equip Before Effects
	public void SetEquipBeforeEffects(int index, string name, string desc, bool showDoubleIcon, bool showTripleIcon)
	{
		// Same grow-on-demand scheme as SetAllEquipEffects, for the before column.
		if(index >= mBeforeSubList.Count) {
			GameObject node = UI_Manager.CreateObject(DefaultBefore, "Effect_" + index.ToString(), BeforeGrid.transform);
			mBeforeSubList.Add(node.GetComponent<UI_Tavern_EquipEffect_Sub>());
		}
		
		mBeforeSubList[index].gameObject.SetActive(true);
		BeforeGrid.Reposition();
		
		mBeforeSubList[index].LabelName.text = name;
		mBeforeSubList[index].LabelDesc.text = desc;
		
		mBeforeSubList[index].DoubleIconObj.SetActive(showDoubleIcon);
		mBeforeSubList[index].TripleIconObj.SetActive(showTripleIcon);
	}
	
	public void HideEquipBeforeRemainEft(int startIndex)
	{
		for(int i = startIndex; i < mBeforeSubList.Count; i ++)
		{
			mBeforeSubList[i].gameObject.SetActive(false);
		}
	}
	
	public void LockEquipBeforeEffectsCam()
	{
		int	count	= 0;
		foreach (UI_Tavern_EquipEffect_Sub i in mBeforeSubList) {
			if(i.gameObject.activeSelf) count ++;
		}
		
		// Unlike LockAllEquipEffectsCam, this method does not reset the camera position;
		// ShowSelectEquipUI does that.
		if(count * BeforeGrid.cellHeight > mCamHeight) {
			EffectUICameraBefore.enabled = true;
		} else {
			EffectUICameraBefore.enabled = false;
		}
	}
	
	// Equip After Effects
	public void SetEquipAfterEffects(int index, string name, string desc, bool showDoubleIcon, bool showTripleIcon)
	{
		// Same grow-on-demand scheme, for the after column.
		if(index >= mAfterSubList.Count) {
			GameObject node = UI_Manager.CreateObject(DefaultAfter, "Effect_" + index.ToString(), AfterGrid.transform);
			mAfterSubList.Add(node.GetComponent<UI_Tavern_EquipEffect_Sub>());
		}
		
		mAfterSubList[index].gameObject.SetActive(true);
		AfterGrid.Reposition();
		
		mAfterSubList[index].LabelName.text = name;
		mAfterSubList[index].LabelDesc.text = desc;
		
		mAfterSubList[index].DoubleIconObj.SetActive(showDoubleIcon);
		mAfterSubList[index].TripleIconObj.SetActive(showTripleIcon);
	}
	
	
	public void HideEquipAfterRemainEft(int startIndex)
	{
		for(int i = startIndex; i < mAfterSubList.Count; i ++)
		{
			mAfterSubList[i].gameObject.SetActive(false);
		}
	}
	
	public void LockEquipAfterEffectsCam()
	{
		int	count	= 0;
		foreach (UI_Tavern_EquipEffect_Sub i in mAfterSubList) {
			if(i.gameObject.activeSelf) count ++;
		}
		
		// Same overflow test against mCamHeight, for the after list.
		if(count * AfterGrid.cellHeight > mCamHeight) {
			EffectUICameraAfter.enabled = true;
		} else {
			EffectUICameraAfter.enabled = false;
		}
	}

    // Tool Bar
	public void ShowToolbar(int index)
	{
		ToolbarObj.SetActive(true);
		// The position is the slot's position, plus the select grid's offset, minus the list
		// camera's offset, then moved 100 right and 120 down. For example, slot (0,200), grid
		// (0,0) and camera (0,50) give (100,30).
		BarTrans.localPosition = EquipSlotArray[index].gameObject.transform.localPosition + SelectEquipGrid.gameObject.transform.localPosition - EquipListCamera.gameObject.transform.localPosition - new Vector3(-100,120,0);
	}
	
	public void HideToolbar()
	{
		ToolbarObj.SetActive(false);
	}

	public void SetToolbarInfoBtn(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(ToolbarInfoBtn, funcTarget, funcName, funcPara);
	}
	
	public void SetToolbarUnloadBtn(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(ToolbarUnloadBtn, funcTarget, funcName, funcPara);
	}
	
	public void SetToolbarChangeBtn(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(ToolbarChangeBtn, funcTarget, funcName, funcPara);
	}
	
	public Camera GetEquipBackGroundList_Cam()
	{
		// Returns the Camera component on the list's UICamera object.
		return EquipListCamera.camera;
	}
	
	public GameObject GetEquipBackGroundList_Obj(int index)
	{
		// Returns the slot's empty-state object from GetNoneObj.
		return EquipSlotArray[index].GetNoneObj();
	}
	
	public GameObject GetEquipList_Obj(int index)
	{
		// The index must refer to an entry that SetSelectEquipList has already created.
		return mSelectEquipSubList[index].gameObject;
	}

    public Camera GetEquipListCam()
    {
        return EquipListCam;
    }

    public void SetHeroEquipUIDisplay (bool display) {
       	HeroEquipPage.SetActive (display);
    }
    
    public GameObject GetReplaceButton_Obj()
    {
        return SelectEquipUIChangeBtn.gameObject;
    }

    public GameObject GetEquipUICloseBtn_Obj()
    {
        return EquipUICloseBtn.gameObject;
    }
}
