/*
 * Guide step that highlights the hero icon at index 0 in the defense panel's unit list.
 * EnterAction shows a touch tip on it and, under forceGuide, a chasing camera mask. ExitAction
 * cancels the mask under the same flag, clears tips and returns the stored parameter. A ShowUI
 * event enabling the defense hero list button completes the step.
 */
using UnityEngine;

namespace FenreBex
{
    public class DefenseSceneHeroListBtn : GuideInstance<DefenseSceneHeroListBtn>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            GameObject go_Panel = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Defense);
            GameObject go = UI_Defense_Manager.GetDefenseSceneHeroIcon_Obj(go_Panel, 0);
            // Unlike the defense hero button step, this uses the unit-list camera, and both the
            // tip and the mask are drawn with it.
            Camera cam = UI_Defense_Manager.GetUnitListCam(go_Panel);
            UITouchTipsManager.getInstance().ShowTouchTips_Common(UI_Manager.UI_ObjectType.ResObject_Defense, go, cam);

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
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_DEFENSE_HERO_LIST_BUTTON && args.enable)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
