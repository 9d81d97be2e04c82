using JokerEvent;
using UnityEngine;

/// <summary>
/// The guide to the material gift waiting for the player, offered once (marker TakeGift): a tip
/// on the homeland's gift button until the gift screen opens, then on its take-all button until
/// the gifts are claimed.
/// </summary>
public class TakeGiftGuide : JokerEventListener
{
    private bool mGiftScreenOpen;

    public void Start()
    {
        Guide_Marker_Saver.Save(Guide_Marker_Enum.TakeGift);
        JokerEventDispatcher.Subscribe(Joker_Event_Type.ShowUI, this);

        GameObject homeland = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_HomeLand);
        UITouchTipsManager.getInstance().ShowTouchTips_Common(UI_Manager.UI_ObjectType.ResObject_HomeLand,
            UI_HomeLand_Manager.GetGiftBtnObj(homeland), UI_HomeLand_Manager.GetMeunCam(homeland));
    }

    public void ProcessJokerEvent(JEvent evt)
    {
        ShowUIArgs args = evt.arg as ShowUIArgs;
        if (args == null || !args.enable)
        {
            return;
        }
        if (!mGiftScreenOpen && args.uiType == SHOW_UI_TYPE.SUT_GIFT_UI)
        {
            mGiftScreenOpen = true;
            UITouchTipsManager.getInstance().Clear_All_Tips();
            GameObject gift = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Gift);
            UITouchTipsManager.getInstance().ShowTouchTips_Common(UI_Manager.UI_ObjectType.ResObject_Gift,
                UI_Gift_Manager.GetTakeAllButton(gift), UI_Gift_Manager.GetMainCam(gift));
        }
        else if (mGiftScreenOpen && args.uiType == SHOW_UI_TYPE.SUT_GIFT_CLAIM)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
            JokerEventDispatcher.UnSubscribe(Joker_Event_Type.ShowUI, this);
        }
    }
}
