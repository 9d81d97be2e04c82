/*
 * Tutorial step that shows a touch tip on the chat button, clears every touch tip on exit, and
 * completes when the chat-button ShowUI event arrives with enable true.
 */
using UnityEngine;
using JokerEvent;

namespace FenreBex
{
    public class SelectChatButton : GuideInstance<SelectChatButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_ChooseChatButton();
        }
        public object ExitAction()
        {
            // Clear_All_Tips removes all tips, not only this step's, before the stored param is
            // returned.
            UITouchTipsManager.getInstance().Clear_All_Tips();
            return mParam;
        }
        public bool CheckEvent(JEvent evt)
        {
            if (evt.TYPE == Joker_Event_Type.ShowUI)
            {
                ShowUIArgs param = evt.arg as ShowUIArgs;
                if (param.uiType == SHOW_UI_TYPE.SUT_CHOOSE_CHAT_BUTTON && param.enable == true)
                    return true;
            }
            return false;

        }
    }
}
