/*
 * Guide step that highlights the mall panel's Esc button, drawn with the top main camera. Entry
 * shows a touch tip and, under forceGuide, a chasing camera mask. Exit cancels the mask under the
 * same flag, clears tips and returns the stored parameter.
 */
using UnityEngine;

namespace FenreBex
{
    public class TenButtonEsc : GuideInstance<TenButtonEsc>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            GameObject go_Panel = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Mall);
            GameObject go = UI_Mall_Manager.GetButtonEsc(go_Panel);
            Camera cam = UI_Mall_Manager.GetTopMainCam(go_Panel);
            UITouchTipsManager.getInstance().ShowTouchTips_Common(UI_Manager.UI_ObjectType.ResObject_Mall, go, cam);

            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.ShowChasingCameraMask(cam, go, 0.1f);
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
                // Unlike the ten-draw step, which waits for this uiType to be enabled, this step
                // waits for it to be disabled.
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_TEN_CONSECUTIVE_DRAW && (false == args.enable))
                {
                    return true;
                }
            }
            return false;
        }

    }
}
