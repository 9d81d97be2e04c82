/*
 * Guide step that points at the attack button on the choose-lineup panel. EnterAction resolves the
 * panel, the button and the panel camera, then shows a touch tip on the button and, when
 * forceGuide is set, a chasing camera mask. ExitAction cancels the mask under the same flag,
 * clears tips and returns the parameter stored on entry. A ShowUI event enabling the lineup attack
 * button completes the step.
 */
using UnityEngine;

namespace FenreBex
{
    public class AttackButton : GuideInstance<AttackButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            GameObject go_Panel = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Choose_Lineup);
            GameObject go = UI_ChooseLineup_Manager.GetButtonAttack_Obj(go_Panel);
            Camera cam = UI_ChooseLineup_Manager.GetMainCam(go_Panel);
            UITouchTipsManager.getInstance().ShowTouchTips_Common(UI_Manager.UI_ObjectType.ResObject_Choose_Lineup, go, cam);

            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.ShowChasingCameraMask(cam, go, 0.2f);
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
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_LINEUP_ATTACK_BUTTON && args.enable)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
