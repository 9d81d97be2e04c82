using UnityEngine;

namespace FenreBex
{
    /// <summary>
    /// Guide step that highlights the replace button on the hero panel. EnterAction resolves the
    /// panel, button and main camera, then shows a touch tip and, when forceGuide is set, a chasing
    /// camera mask on the button. ExitAction cancels the mask under the same flag, clears all tips
    /// and returns the parameter saved on entry. A ShowUI event enabling the replace-equip button
    /// completes the step.
    /// </summary>
    public class ReplaceEquipButton : GuideInstance<ReplaceEquipButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;

            GameObject go_Panel = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Hero);
            GameObject go = UI_Hero_Manager.GetReplaceButton_Obj(go_Panel);
            Camera cam = UI_Hero_Manager.GetMainCamera(go_Panel);
            UITouchTipsManager.getInstance().ShowTouchTips_Common(UI_Manager.UI_ObjectType.ResObject_Hero, go, cam);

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
                if (args.uiType == JokerEvent.SHOW_UI_TYPE.SUT_REPLACE_EQUIP_BUTTON && args.enable)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
