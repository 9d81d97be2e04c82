/*
 * Guide step that highlights the matched player's icon on the arena-match panel. EnterAction looks
 * up the panel, the icon object and the panel's main camera, then shows a touch tip there and,
 * under forceGuide, a camera mask that follows the icon. ExitAction undoes both and returns the
 * stored parameter. The step ends when a ShowUI event enables the hero icon type.
 */
using UnityEngine;

namespace FenreBex
{
    public class ArenaMatchHeroIcon : GuideInstance<ArenaMatchHeroIcon>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            GameObject go_Panel = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_ArenaMatch);
            GameObject go = UI_ArenaMatch_Manager.GetMatchedPlayerIcon_Obj(go_Panel);
            Camera cam = UI_ArenaMatch_Manager.GetMainCam(go_Panel);
            UITouchTipsManager.getInstance().ShowTouchTips_Common(UI_Manager.UI_ObjectType.ResObject_ArenaMatch, go, cam);

            // The mask gets the same camera and object as the tip, so both mark the same spot;
            // ExitAction cancels it under the same flag.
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
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_ARENAMATCH_HERO_ICON && args.enable)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
