/*
 * Guide step that highlights the hero button on the defense panel. EnterAction resolves the panel,
 * button and main camera, then shows a touch tip and, under forceGuide, a chasing camera mask on
 * the button. ExitAction cancels the mask under the same flag, clears tips and returns the
 * parameter saved on entry. The step completes when a ShowUI event enables the defense hero
 * button.
 */
using UnityEngine;

namespace FenreBex
{
    public class DefenseSceneHeroBtn : GuideInstance<DefenseSceneHeroBtn>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            GameObject go_Panel = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Defense);
            GameObject go = UI_Defense_Manager.GetButtonHero_Obj(go_Panel);
            Camera cam = UI_Defense_Manager.GetMainCam(go_Panel);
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
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_DEFENSE_HERO_BUTTON && args.enable)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
