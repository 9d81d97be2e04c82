/*
 * Plays the dismantle result animation. On wake it builds six hidden reward slots in a grid;
 * callers fill slots with SetMaterialList and then call Show_Dismantlers. That shows the panel and
 * starts BgCoroutine, which grows each filled slot in turn, plays the background slide tween and
 * after 2.4 more seconds hides everything again. Close_Dismantlers hides the same objects at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UI_Smithy_Update_Melt : MonoBehaviour {

	public GameObject InfoUI_table_Dismantle_Main = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Resolve_/Smithy_Resolve_UI_table"
	public GameObject DismantleBK = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Resolve_/Smithy_Resolve_UI_table/Smithy_Resolve_BK"
	public TweenPosition Dismantlemove = null;//"/UI_Rewrite_UI_Hero/Code_Update_Smithy_Resolve_/Smithy_Resolve_UI_table/Smithy_Resolve_BK"
	
	#region Material_List
	/// <summary>
	/// Six reward slots; SetMaterialList ignores indexes of 6 or more.
	/// </summary>
	static int MaterialListLength = 6;
	public GameObject MaterialList_Material = null;
	public UIGrid MaterialList_Table = null;
	
	UI_Smithy_Update_Store_Sub1[] MaterialListSub = new UI_Smithy_Update_Store_Sub1[MaterialListLength];
	#endregion

	private void Awake(){

		MaterialListSub.Initialize();
		
		UI_Smithy_Update_Store_Sub1 _Sub = null;
		
		for (int _i=0; _i<MaterialListLength; ++_i) {
			GameObject _SubItem = UI_Manager.CreateObject(MaterialList_Material,
			                                              "Material_" + (_i/10%10).ToString() + (_i%10).ToString(),
			                                              MaterialList_Table.transform);
			
			_Sub = _SubItem.GetComponent<UI_Smithy_Update_Store_Sub1>();
			MaterialListSub[_i] = _Sub;
			
			_SubItem.SetActive(true);
			MaterialList_Table.repositionNow = true;
			// Each slot starts hidden until SetMaterialList fills it, so BgCoroutine only animates
			// filled slots.
			MaterialListSub[_i].Material_S.SetActive(false);
		}
	}
	
	public void Show_Dismantlers(){
		this.InfoUI_table_Dismantle_Main.SetActive(true);
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Equip_Resolve, 1);
		DismantleBK.SetActive(true);
		// The slide tween's object is put back at x = 1200 before each run so the tween starts
		// from the same place.
		Dismantlemove.gameObject.transform.localPosition = new Vector3(1200,0,0);
		StartCoroutine(BgCoroutine());
	}
	
	public void SetMaterialList(int index, UI_Type_Equipment_Dismantler type, int Iconid, int number){
		if(index < MaterialListLength){
			MaterialListSub[index].Material_S.SetActive(true);
			
			// The type picks which atlas the icon sprite comes from; any other type leaves the
			// atlas and sprite as they were.
			switch(type){
			case UI_Type_Equipment_Dismantler.DS_Material:
				MaterialListSub[index].Icon.atlas = UI_Manager.getInstance().GetAtlas(UI_Manager.UIAtlas_Type.UT_Item);
				MaterialListSub[index].Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, Iconid);
				break;
			case UI_Type_Equipment_Dismantler.DS_Resources:
				MaterialListSub[index].Icon.atlas = UI_Manager.getInstance().GetAtlas(UI_Manager.UIAtlas_Type.UT_Resource);
				MaterialListSub[index].Icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, Iconid);
				break;
			}
			
			MaterialListSub[index].Count.text = "+" +number.ToString();
			
			MaterialList_Table.repositionNow = true;
			// Scale 0 keeps the slot invisible until D_showmaterial plays its scale tween.
			MaterialListSub[index].Material_S.transform.localScale = new Vector3(0,0,0);

			// Each call overwrites the grid's x, so the last index filled decides the shift: index
			// 2 with a cell width of 100 moves the grid to x = -100.
			MaterialList_Table.transform.localPosition = new Vector3(-index*(MaterialList_Table.cellWidth/2),
			                                                         MaterialList_Table.transform.localPosition.y,
			                                                         MaterialList_Table.transform.localPosition.z);
		}
	}
	
	public IEnumerator BgCoroutine(){
		// Waits 0.1 s, then starts a staggered grow for each slot that SetMaterialList made
		// active.
		yield return new WaitForSeconds(0.1F);
		for(int i=0; i<MaterialListLength; ++i){
			if(MaterialListSub[i].Material_S.activeSelf == true){
				StartCoroutine(D_showmaterial(i));
			}
		}
		UI_Manager.PlayTween(Dismantlemove, true,true);
		// After 2.4 s more, every slot, the background and the panel are hidden.
		yield return new WaitForSeconds(2.4F);
		for(int i=0; i<MaterialListLength; ++i){
			MaterialListSub[i].Material_S.SetActive(false);
		}
		DismantleBK.SetActive(false);
		this.InfoUI_table_Dismantle_Main.SetActive(false);

	}
	
	public IEnumerator D_showmaterial(int i){
		// Slot i waits 0.3 + 0.2 * i seconds, e.g. slot 3 waits 0.9 s, so the slots appear one
		// after another.
		yield return new WaitForSeconds(0.3F+0.2F*i);
		UI_Manager.PlayTween(MaterialListSub[i].scale, true,true);
	}
	
	public void Close_Dismantlers(){
		for(int i=0; i<MaterialListLength; ++i){
			MaterialListSub[i].Material_S.SetActive(false);
		}
		DismantleBK.SetActive(false);
		this.InfoUI_table_Dismantle_Main.SetActive(false);
	}
	
	public void Close_Self(){
		Close_Dismantlers();
	}
	
}
