namespace FenreBex
{
    /// <summary>
    /// First step of the building guides: points at the homeland's building-list button and ends
    /// when the opened list reports its arrow (SUT_CHOOSE_BUILDING_LIST_ARROW), where
    /// SelectHomelandWhichBuilding takes over.
    /// </summary>
    public class SelectHomelandBuildingButton : GuideInstance<SelectHomelandBuildingButton>, GuideAction
    {
        public void EnterAction(object param = null)
        {
            mParam = param;
            UITouchTipsManager.getInstance().ShowTouchTips_HomeLandBuilingButton(TutorialUtils.forceGuide);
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
                var show = evt.arg as JokerEvent.ShowUIArgs;
                if (show.uiType == JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_BUILDING_LIST_ARROW && show.enable)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
