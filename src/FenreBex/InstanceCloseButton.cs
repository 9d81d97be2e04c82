/*
 * Guide step that points at the close button of the combat panel, found through the combat lineup
 * manager and drawn with that panel's main camera. Entry shows only a touch tip, with no camera
 * mask. Exit clears tips and returns the stored parameter. A ShowUI event enabling the combat
 * close button completes the step.
 */
using UnityEngine;

namespace FenreBex
{
    public class InstanceCloseButton : GuideInstance<InstanceCloseButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            GameObject go_Panel = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Combat);
            GameObject go = UI_Combat_Lineup_Manager.GetButtonClose_Obj(go_Panel);
            Camera cam = UI_Combat_Lineup_Manager.GetMainCam(go_Panel);
            UITouchTipsManager.getInstance().ShowTouchTips_Common(UI_Manager.UI_ObjectType.ResObject_Combat, go, cam);
        }

        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();

            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_COMBAT_CLOSE_BUTTON && args.enable)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
