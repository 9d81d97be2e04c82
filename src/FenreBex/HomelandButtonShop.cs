/*
 * Guide step that highlights the shop button on the homeland panel. EnterAction resolves the
 * panel, button and main camera, then shows a touch tip and, when forceGuide is set, a chasing
 * camera mask on the button. ExitAction cancels that mask under the same flag, clears all tips and
 * returns the parameter saved on entry. A ShowUI event enabling the homeland shop button ends the
 * step.
 */
using UnityEngine;

namespace FenreBex
{
    public class HomelandButtonShop : GuideInstance<HomelandButtonShop>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            GameObject go_Panel = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_HomeLand);
            GameObject go = UI_HomeLand_Manager.GetShopButton_Obj(go_Panel);
            Camera cam = UI_HomeLand_Manager.GetMainCam(go_Panel);
            UITouchTipsManager.getInstance().ShowTouchTips_Common(UI_Manager.UI_ObjectType.ResObject_HomeLand, go, cam);

            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.ShowChasingCameraMask(cam, go, 0.13f);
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
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_HOMELAND_BUTTON_SHOP && args.enable)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
