/*
 * Guides the player through placing unit 1001 in a dungeon battle. Start prepares a hidden camera
 * mask, subscribes to all joker events and shows dialogue 7. When that dialogue ends, touch tips
 * and a mask spotlight point at soldier icon 1. Switching to unit 1001 clears the tips, shows a
 * hand hint and drops the mask. Placing it hides the hand, unblocks battle clicks and makes every
 * later event be ignored.
 */
using UnityEngine;
using inch.dramevo;

class DungeonBattleTutorial : MonoBehaviour, JokerEvent.JokerEventListener
{
	private Dialogue3D_Mgr mDialogueMgr;
	private CameraMaskQuad mCameraMask;
    private float mAspect;
    private bool mHasPutUnit;

    private void Start()
	{
		mDialogueMgr = Dialogue3D_Mgr.getInstance();

		Camera cam = TutorialUtils.GetNearestCamera();
		mCameraMask = new CameraMaskQuad(new Vector3(0f, -2000f, 0f), cam.depth + 1f);
		mCameraMask.SetRadius(5f);
		mCameraMask.SetEnable(false);
        mAspect = cam.aspect;
        mCameraMask.SetAspect(mAspect);
        mHasPutUnit = false;

        JokerEvent.JokerEventDispatcher.Subscribe(JokerEvent.Joker_Event_Type.All, this);
		mDialogueMgr.Show_Dialogue(7);
		mDialogueMgr.EndNotify = new GuideTypes.EndCall(ShowPickUnitTip);
    }
	
	void ShowTouchTipsOnSolider(int index)
	{

        // Blocks battle clicks except on the soldier at index, then replaces any existing tips
        // with a touch tip on that unit.
        Guide_Mgr.getInstance().Block_Battle_Click_WithOutSoldier(index);

		UITouchTipsManager tipMgr = UITouchTipsManager.getInstance();

		tipMgr.Clear_All_Tips();

		tipMgr.ShowTouchTips_Battle_Unit(index);
	}

    Vector2 GetSoldierIconProjPos(int index)
    {
        GameObject go = GameAttack.gCtl.UI_AttackerInfo;
        if (go != null)
        {
            UI_Attack_Manager uim = UI_Attack_Manager.getInstance();
            Vector3 pos3 = uim.GetSoliderList_WorldPos(go, index);
            Camera maincam = uim.GetMainCam(go);
            Vector3 viewport = maincam.WorldToViewportPoint(pos3);
            Vector2 v2 = Vector2.one;
            // Maps viewport 0..1 to -1..1, so viewport (0.75, 0.25) becomes (0.5, -0.5); without
            // the attacker info UI the result is zero.
            v2.x = viewport.x * 2f - 1f; v2.y = viewport.y * 2f - 1f;
            return v2;
        }
        return Vector2.zero;
    }
	
	public void ProcessJokerEvent(JokerEvent.JEvent evt)
    {
        // Once unit 1001 has been placed, this step is over and all further events are ignored.
        if (mHasPutUnit)
            return;
		switch (evt.TYPE)
        {
		    case JokerEvent.Joker_Event_Type.PutUnit:
			    JokerEvent.PutUnitArgs args = evt.arg as JokerEvent.PutUnitArgs;
			    if (args.UnitIndex == 1001)
                {
				    TutorialUtils.HideHandInRect();
				    Guide_Mgr.getInstance().UnBlock_Battle_Click();
				    mHasPutUnit = true;
			    }
                break;
		    case JokerEvent.Joker_Event_Type.ChangeToUnit:
			    JokerEvent.ChangeToUnitArgs changeArgs = evt.arg as JokerEvent.ChangeToUnitArgs;
			    if (changeArgs.UnitIndex == 1001)
                {
				    UITouchTipsManager.getInstance().Clear_All_Tips();
				    TutorialUtils.ShowHandInRect(140, false);
				    CancelPutUnitCamMask();
			    }
                break;
		    default:
                break;
		}
	}

	private void ShowPickUnitTip()
    {
        ShowTouchTipsOnSolider(1);
        ShowPutUnitCamMask();
	}

    private void ShowPutUnitCamMask()
    {
        mCameraMask.SetEnable(true);
        TutorialUtils.ShowCamerMask(mCameraMask, GetSoldierIconProjPos(1), 0.2f, mAspect, false);
    }

    private void CancelPutUnitCamMask()
    {
        // Resets the time scale to 1 before hiding the mask.
        Time.timeScale = 1f;
        mCameraMask.SetEnable(false);
    }

	private void OnDestroy()
    {
		if (mCameraMask != null)
        {
			mCameraMask.Destroy();
		}

		JokerEvent.JokerEventDispatcher.UnSubscribe(JokerEvent.Joker_Event_Type.All, this);
	}
}
