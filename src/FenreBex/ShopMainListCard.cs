/*
 * Guide step that highlights the main-list card at index 0 in the mall panel. EnterAction resolves
 * the panel, that card and the top main camera, then shows a touch tip and, when forceGuide is
 * set, a chasing camera mask. ExitAction cancels the mask under the same flag, clears all tips and
 * returns the stored parameter. A ShowUI event enabling the shop main list card completes the
 * step.
 */
using UnityEngine;

namespace FenreBex
{
    public class ShopMainListCard : GuideInstance<ShopMainListCard>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            GameObject go_Panel = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Mall);
            GameObject go = UI_Mall_Manager.GetShopMainListCard_Obj(go_Panel, 0);
            Camera cam = UI_Mall_Manager.GetTopMainCam(go_Panel);
            UITouchTipsManager.getInstance().ShowTouchTips_Common(UI_Manager.UI_ObjectType.ResObject_Mall, go, cam);

            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.ShowChasingCameraMask(cam, go, 0.35f);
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
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_SHOP_MAIN_LIST_CARD && args.enable)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
