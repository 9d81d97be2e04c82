/*
 * Guide step that highlights the ten-pack button in the mall panel. EnterAction resolves the
 * panel, that button and the top main camera, then shows a touch tip and, when forceGuide is set,
 * a chasing camera mask. ExitAction cancels the mask under the same flag, clears all tips and
 * returns the parameter saved on entry. A ShowUI event enabling the ten-draw UI completes the
 * step.
 */
using UnityEngine;

namespace FenreBex
{
    public class TenConsecutiveDraw : GuideInstance<TenConsecutiveDraw>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            GameObject go_Panel = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Mall);
            GameObject go = UI_Mall_Manager.GetButtonRandomPackTen_Obj(go_Panel);
            Camera cam = UI_Mall_Manager.GetTopMainCam(go_Panel);
            UITouchTipsManager.getInstance().ShowTouchTips_Common(UI_Manager.UI_ObjectType.ResObject_Mall, go, cam);

            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.ShowChasingCameraMask(cam, go, 0.25f);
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
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_TEN_CONSECUTIVE_DRAW && args.enable)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
