using UnityEngine;

/// <summary>
/// The tutorial's hold on the battle and the homeland's first tips. Blocking the battle lays a
/// camera mask with a live collider over the screen, so touches reach only the hole left open on a
/// hero or soldier icon of the attack screen (none when the whole battle is blocked); the tips go
/// through the touch tips of UITouchTipsManager, which Clear_All_Tips takes away.
/// </summary>
public class Guide_Mgr
{
    private const float IconRadius = 0.2f;

    private static Guide_Mgr instance;

    private CameraMaskQuad mBlockMask;

    public static Guide_Mgr getInstance()
    {
        if (instance == null)
        {
            instance = new Guide_Mgr();
        }
        return instance;
    }

    public void Block_Battle_Click()
    {
        ShowBlock(Vector2.zero, 0f);
    }

    public void Block_Battle_Click_WithOutHero(int index)
    {
        UI_Attack_Manager uim = UI_Attack_Manager.getInstance();
        GameObject go = GameAttack.gCtl.GameObject_Combat;
        Vector3 viewport = uim.GetNewUIMainCamera(go).ScreenToViewportPoint(uim.GetNewUIHeroIcon(go, index));
        ShowBlock(new Vector2(viewport.x * 2f - 1f, viewport.y * 2f - 1f), IconRadius);
    }

    public void Block_Battle_Click_WithOutSoldier(int index)
    {
        UI_Attack_Manager uim = UI_Attack_Manager.getInstance();
        GameObject go = GameAttack.gCtl.UI_AttackerInfo;
        Vector3 viewport = uim.GetMainCam(go).WorldToViewportPoint(uim.GetSoliderList_WorldPos(go, index));
        ShowBlock(new Vector2(viewport.x * 2f - 1f, viewport.y * 2f - 1f), IconRadius);
    }

    public void UnBlock_Battle_Click()
    {
        if (mBlockMask != null && !mBlockMask.isExpired())
        {
            mBlockMask.SetEnable(false);
        }
    }

    /// <summary>
    /// projPos is the hole's centre from -1 to 1 across the screen.
    /// </summary>
    private void ShowBlock(Vector2 projPos, float radius)
    {
        // The mask belongs to the scene it was made in, so a new scene gets a new one.
        if (mBlockMask == null || mBlockMask.isExpired())
        {
            mBlockMask = TutorialUtils.CreateMask();
        }
        TutorialUtils.ShowCamerMask(mBlockMask, projPos, radius, mBlockMask.GetAspect(), false);
    }

    public void ShowTouchTipsToUI(GuideEnum_TouchTipsTo target, bool show)
    {
        ShowTouchTipsToUI(target, 0, show);
    }

    /// <summary>
    /// show false takes the tips away.
    /// </summary>
    public void ShowTouchTipsToUI(GuideEnum_TouchTipsTo target, int index, bool show)
    {
        UITouchTipsManager tips = UITouchTipsManager.getInstance();
        if (!show)
        {
            tips.Clear_All_Tips();
            return;
        }
        switch (target)
        {
            case GuideEnum_TouchTipsTo.Worker_FirstWorker:
                tips.ShowTouchTips_WorkerUI_WorkerButton(index);
                break;
            case GuideEnum_TouchTipsTo.Homeland_ButtonWorker:
                tips.ShowTouchTips_HomeLandWorkerButton();
                break;
            case GuideEnum_TouchTipsTo.Build_MainPage:
                tips.ShowTouchTips_BuildingUI_MainUpgradeList(index, TutorialUtils.forceGuide);
                break;
        }
    }

    /// <summary>
    /// A hand (a long-press hand) on obj as cam sees it. The tips follow their target itself, so
    /// the pixel offsets are not applied.
    /// </summary>
    public void ShowTouchTipsFollow(Camera cam, GameObject obj, int offsetX, int offsetY, bool longPress)
    {
        UITouchTipsManager.getInstance().ShowTouchTips_Common(UI_Manager.UI_ObjectType.ResObject_Attack, obj, cam,
            longPress ? UI_Type_TouchTip.LongPress : UI_Type_TouchTip.Hand);
    }
}
