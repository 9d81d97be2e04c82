/*
 * Guide step that highlights the close button of the equip page inside the hero panel. EnterAction
 * resolves the panel, that button and the panel's main camera, then shows a touch tip and, under
 * forceGuide, a chasing camera mask. ExitAction cancels the mask under the same flag, clears tips
 * and returns the stored parameter. A ShowUI event enabling the replace-equip page close button
 * completes the step.
 */
using UnityEngine;

namespace FenreBex
{
    public class ReplaceEquipPageCloseButton : GuideInstance<ReplaceEquipPageCloseButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            GameObject go_Panel = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Hero);
            GameObject go = UI_Hero_Manager.GetEquipUICloseBtn_Obj(go_Panel);
            Camera cam = UI_Hero_Manager.GetMainCamera(go_Panel);
            UITouchTipsManager.getInstance().ShowTouchTips_Common(UI_Manager.UI_ObjectType.ResObject_Hero, go, cam);

            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.ShowChasingCameraMask(cam, go, 0.15f);
            }
        }

        public object ExitAction()
        {
            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.CancelCurrentCameraMask();
            }

            UITouchTipsManager.getInstance().Clear_All_Tips();

            return mParam;
        }

        public bool CheckEvent(JokerEvent.JEvent evt)
        {
            if (evt.TYPE == JokerEvent.Joker_Event_Type.ShowUI)
            {
                JokerEvent.ShowUIArgs args = evt.arg as JokerEvent.ShowUIArgs;
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_REPLACE_EQUIP_PAGE_CLOSE_BUTTON && args.enable)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
