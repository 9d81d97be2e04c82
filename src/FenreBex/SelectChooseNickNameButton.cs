/*
 * Three tutorial steps for naming the player: a tip on the nickname button, a tip on the name
 * input box, then a tip on the confirm button of the input-name dialog. TutorialUtils.forceGuide
 * is passed to the first two tips, and in the nickname and confirm steps it also decides whether
 * exit cancels the camera mask. On a forced exit the confirm step also sends the
 * action-queue-complete event after the mask is cancelled.
 */
using UnityEngine;
using JokerEvent;

namespace FenreBex
{
    public class SelectChooseNickNameButton : GuideInstance<SelectChooseNickNameButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_ChooseNickName(TutorialUtils.forceGuide);
        }
        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            // Tips are cleared before the mask is cancelled; with forceGuide false the mask call
            // is skipped.
            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.CancelCurrentCameraMask();
            }
            return mParam;
        }
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                if (param.uiType == SHOW_UI_TYPE.SUT_CHOOSE_NICKNAME_BUTTON && param.enable == true)
                    return true;
            }
            return false;

        }

    }
    public class SelectInputNameBox : GuideInstance<SelectInputNameBox>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            // Receives the same forceGuide flag as the nickname tip, but this step's ExitAction
            // never touches the camera mask.
            UITouchTipsManager.getInstance().ShowTouchTips_ChooseInputBox(TutorialUtils.forceGuide);
        }
        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                if (param.uiType == SHOW_UI_TYPE.SUT_CHOOSE_INPUTNAME_BOX && param.enable == true)
                    return true;
            }
            return false;

        }
    }
    public class InputNameConfirmBtn : GuideInstance<InputNameConfirmBtn>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            // The tip is built from the live input-name dialog: both the confirm button and the
            // camera that renders it are read from this GameObject, so the dialog must already be
            // open.
            GameObject input_name = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_InputPlayerName);

            GameObject btn = UI_InputPlayerName_Manager.GetButtonConfirm_Obj(input_name);
            Camera cam = UI_InputPlayerName_Manager.GetInputNameCam(input_name);
            UITouchTipsManager.getInstance().ShowTouchTips_Common(UI_Manager.UI_ObjectType.ResObject_InputPlayerName, btn, cam);
        }
        public object ExitAction()
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            if (TutorialUtils.forceGuide)
            {
                TutorialUtils.CancelCurrentCameraMask();
                // Sent last, after the mask is gone, and only in forced mode; in free mode exit
                // only clears tips.
                JokerEventSender.SendActionQueueCompelete();
            }
            return mParam;
        }
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                if (param.uiType == SHOW_UI_TYPE.SUT_INTPUTNAME_CONFIRM_BUTTON && param.enable == true)
                    return true;
            }
            return false;

        }
    }
}
