/*
 * Four tutorial steps for the warehouse: an arrow on the warehouse building, then touch tips on
 * the equip button, on one equipment slot and on the sell button. Each stores its param on entry,
 * waits for one ShowUI type with enable true, and clears all touch tips on exit before returning
 * the param. The building step uses the homeland arrow, while the other three go through
 * UITouchTipsManager.
 */
using UnityEngine;
using JokerEvent;

namespace FenreBex
{
    public class SelectWareBuilding : GuideInstance<SelectWareBuilding>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            // Uses the same arrow call as the other building steps, with the warehouse building
            // type.
            GameHomeland.gCtl.ShowArrowOn(BuildingDetailType_Enum.BuildingDType_Warehouse);
        }
        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                // Completes on the store-building choice event, which is a different UI type from
                // the equipment events matched below.
                if (param.uiType == SHOW_UI_TYPE.SUT_CHOOSE_STORE_BUILDING && param.enable == true)
                    return true;
            }
            return false;

        }
    }
    public class SelectWareEquipButton : GuideInstance<SelectWareEquipButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_ChooseStoreEquipButton();
        }
        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                // SUT_CHOOSE_STORE_EQUIPMENT here and SUT_CHOOSE_STORE_EQUIP in
                // SelectWareHouseEquip are separate UI types, so each step completes only on its
                // own event.
                if (param.uiType == SHOW_UI_TYPE.SUT_CHOOSE_STORE_EQUIPMENT && param.enable == true)
                    return true;
            }
            return false;

        }
    }
    public class SelectWareHouseEquip : GuideInstance<SelectWareHouseEquip>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            // The store data is fetched through HomelandUIMnger and cast, so the Build_Store UI
            // must be a UI_Build_Store_Data when this step starts.
            UI_Build_Store_Data dataStore = (UI_Build_Store_Data)HomelandUIMnger.GetUI(UI_Manager.UI_ObjectType.ResObject_Build_Store);

            // The tip targets the first equipment that is not worn, as the store data reports it;
            // the index is passed straight to the tip.
            int i = dataStore.GetFirstUnWearEquipIndex();
            UITouchTipsManager.getInstance().ShowTouchTips_ChooseStoreEquip(i);
        }
        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                if (param.uiType == SHOW_UI_TYPE.SUT_CHOOSE_STORE_EQUIP && param.enable == true)
                    return true;
            }
            return false;

        }
    }
    public class SelectWareHouseSell : GuideInstance<SelectWareHouseSell>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_ChooseEquipSell();
        }
        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                // Completes on the enabled sell event, whichever slot was tipped before.
                if (param.uiType == SHOW_UI_TYPE.SUT_CHOOSE_SELL && param.enable == true)
                    return true;
            }
            return false;

        }
    }
}
