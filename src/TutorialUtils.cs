/*
 * Positions a circular CameraMaskQuad highlight over tutorial targets and shows touch-hint hands.
 * Each ShowCameraMask_* helper finds a UI object and its camera, converts the object's position to
 * normalized device coordinates from -1 to 1, and passes it to ShowCamerMask, which sets depth,
 * collider, center, radius and aspect. Positions arrive either as viewport points from
 * WorldToViewportPoint or as pixel positions divided by screen size, and some helpers also fold in
 * the camera's rect. Shared statics hold the active mask, the depth the next shown mask uses, and
 * the target of the one current chase.
 */
using System;
using UnityEngine;

internal static class TutorialUtils
{
    /// <summary>
    /// Default depth for shown masks; CancelCameraMask puts currentMaskDepth back to it after
    /// SetChaseCamDepth has changed it.
    /// </summary>
    private const float maskDepth = 28;
    public static bool forceGuide = false;
    public static bool forceHeroGuide = false;
    public static bool forceSkillGuide = false;
    public static CameraMaskQuad CurrentCameraMask = null;

    /// <summary>
    /// Read by chaseFunc on every position callback, so only one chase's camera, radius and offset
    /// are kept at a time.
    /// </summary>
    static Camera chasingCam = null;
    static float chasingRadius = 0;
    static Vector3 chasingOffset = Vector3.zero;
    public static float currentMaskDepth = maskDepth;
    public static CameraMaskQuad CreateMask()
    {
        // Created one depth above the top camera and disabled, with radius 5 and that camera's
        // aspect, so it stays hidden until ShowCamerMask enables it; ShowCamerMask also overwrites
        // its depth with currentMaskDepth.
        Camera nearCam = GetNearestCamera();
        CameraMaskQuad mask = new CameraMaskQuad(new Vector3(0, -2000, 0), nearCam.depth + 1);
        mask.SetRadius(5);
        mask.SetEnable(false);
        mask.SetAspect(nearCam.aspect);
        return mask;
    }

    public static void ShowHomelandMenuList()
    {
        GameObject UI_HomeLand = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_HomeLand);
        if (!UI_HomeLand_Manager.HasOpenMenu(UI_HomeLand))
            UI_HomeLand_Manager.ChangeMenuList(UI_HomeLand);
        UI_HomeLand_Manager.ResetMenuListCamera(UI_HomeLand);
    }

    public static Camera GetNearestCamera()
    {
        // Starts from Camera.main, which must exist, and takes each camera whose depth is at least
        // the current pick, so ties go to the later camera in Camera.allCameras; depths 0, 5 and 3
        // give the depth-5 camera.
        Camera nearCam = Camera.main;
        var cams = Camera.allCameras;
        foreach (Camera c in cams)
            if (c.depth >= nearCam.depth)
                nearCam = c;
        return nearCam;
    }

    public static void SetChaseCamDepth(float depth)
    {
        // The stored value takes effect on the next ShowCamerMask call; the UI camera list is then
        // re-sorted with GameHelper.UICameraCompareFunc.
        currentMaskDepth = depth;
        UICamera.list.Sort(GameHelper.UICameraCompareFunc);
    }

    public static void ShowChasingCameraMask(Camera cam, GameObject obj, float radius, Vector3 offset = default(Vector3))
    {
        // CurrentCameraMask must be assigned first; chaseFunc re-centers it at the reported
        // position plus offset each time ChaseGameObject calls back.
        chasingCam = cam;
        chasingRadius = radius;
        chasingOffset = offset;
        CurrentCameraMask.ChaseGameObject(obj, chaseFunc);
    }

    static void chaseFunc(Vector3 newPos)
    {
        ShowCurrentCameraMask(chasingCam, newPos + chasingOffset, chasingRadius);
    }

    public static void ShowCurrentCameraMask(Camera cam, Vector3 worldPos, float radius)
    {
        // 获取mask坐标（从3d坐标转到2d坐标）
        Vector3 uiPos = cam.WorldToViewportPoint(worldPos);
        // WorldToViewportPoint is relative to the camera's own rect, so scaling by rect size and
        // adding its offset gives a full-screen fraction; with rect x 0.5 and width 0.5, a
        // viewport x of 0.5 becomes 0.75, then 0.5 after the -1..1 mapping below.
        uiPos.x = uiPos.x * cam.rect.width + cam.rect.x;
        uiPos.y = uiPos.y * cam.rect.height + cam.rect.y;
        Vector2 destPos = Vector2.one;
        destPos.x = uiPos.x * 2.0f - 1.0f;
        destPos.y = uiPos.y * 2.0f - 1.0f;

        ShowCamerMask(CurrentCameraMask, destPos, radius, CurrentCameraMask.GetAspect());
    }

    public static void ShowCurrentCameraMask(Vector2 pos, float radius)
    {
        // pos must already be a full-screen fraction from 0 to 1; (0.5, 0.5) maps to (0, 0), the
        // screen center.
        Vector2 destPos = Vector2.one;
        destPos.x = pos.x * 2.0f - 1.0f;
        destPos.y = pos.y * 2.0f - 1.0f;

        ShowCamerMask(CurrentCameraMask, destPos, radius, CurrentCameraMask.GetAspect());
    }

    public static void CancelCurrentCameraMask()
    {
        // Does nothing while no mask has been assigned.
        if (CurrentCameraMask != null)
            CancelCameraMask(CurrentCameraMask);
    }

    public static void CancelCameraMask(CameraMaskQuad mask)
    {
        // Resetting the depth here means a SetChaseCamDepth value lasts only until the mask is
        // cancelled.
        currentMaskDepth = maskDepth;
        mask.StopChase();
        mask.SetEnable(false);
        mask.SetEnableCollider(false);
    }

    public static void ShowCamerMask(CameraMaskQuad mask, Vector2 projPos, float radius, float aspect, bool noCollider = false)
    {
        // Depth comes from shared state, not a parameter. The collider is on only for radii under
        // 5 with noCollider false: radius 1.5 enables it, radius 5, the CreateMask default, does
        // not.
        mask.SetDepth(currentMaskDepth);
        mask.SetEnableCollider(!noCollider && radius < 5.0f);
        mask.SetEnable(true);
        mask.SetCenter(projPos.x, projPos.y);
        mask.SetRadius(radius);
        mask.SetAspect(aspect);
    }

    public static void HideHandInRect()
    {
        UITouchTipsManager.getInstance().Clear_All_Tips();
    }

    public static void ShowHandInRect(int offset, bool longPress = false)
    {
        KillZoneManager killZoneMgr = GameAttack.gCtl.GetKillzoneMgr();
        // Passes -185 + offset and -250 to ShowTouchTipsFollow with the kill-zone object as
        // target; offset 35 gives -150.
        Guide_Mgr.getInstance().ShowTouchTipsFollow(Camera.main, killZoneMgr.gameObject, -185 + offset, -250, longPress);
    }

    public static void ShowCameraMask_BuildingUI_MainUpgradeList(CameraMaskQuad mask, int index, float radius, float aspect)
    {
        GameObject UI_Build_Main = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Building);
        if (UI_Build_Main != null)
        {
            GameObject List_btn = UI_Building_Manager.GetMainUpgardeList_Obj(UI_Build_Main, index);
            Camera cam = UI_Building_Manager.GetListCam(UI_Build_Main);
            // 获取mask坐标（从3d坐标转到2d坐标）
            Vector3 pos = List_btn.transform.position;
            Vector3 uiPos = cam.WorldToViewportPoint(pos);
            // Applies the camera's rect correction, as in ShowCurrentCameraMask, before mapping to
            // -1..1.
            uiPos.x = uiPos.x * cam.rect.width + cam.rect.x;
            uiPos.y = uiPos.y * cam.rect.height + cam.rect.y;
            Vector2 destPos = Vector2.one;
            destPos.x = uiPos.x * 2.0f - 1.0f;
            destPos.y = uiPos.y * 2.0f - 1.0f;

            ShowCamerMask(mask, destPos, radius, aspect);
        }
    }

    public static void ShowCameraMask_BuildingUI_ButtonClose(CameraMaskQuad mask, float radius, float aspect)
    {
        GameObject UI_Build_Main = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Building);
        if (UI_Build_Main != null)
        {
            // 获取mask坐标（从3d坐标转到2d坐标）
            Vector3 pos = UI_Building_Manager.GetButton_Close_Position(UI_Build_Main);
            Vector3 uiPos = Vector3.zero;
            // The close-button position is treated as pixels: dividing by screen size gives a 0..1
            // fraction, so x 960 on a 1920-wide screen gives 0.5, then 0 after mapping.
            uiPos.x = pos.x/Screen.width;
            uiPos.y = pos.y/Screen.height;
            Vector2 destPos = Vector2.one;
            destPos.x = uiPos.x * 2.0f - 1.0f;
            destPos.y = uiPos.y * 2.0f - 1.0f;

            ShowCamerMask(mask, destPos, radius, aspect);
        }
    }
    public static void ShowCameraMask_HomeLandBuilingButton(CameraMaskQuad mask, float radius, float aspect)
    {
        GameObject UI_HomeLand = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_HomeLand);
        if (UI_HomeLand != null)
        {
            GameObject Build_Btn = UI_HomeLand_Manager.GetBuildButton_Obj(UI_HomeLand);
            Camera cam = UI_HomeLand_Manager.GetMainCam(UI_HomeLand);
            // 获取mask坐标（从3d坐标转到2d坐标）
            Vector3 uiPos = cam.WorldToViewportPoint(Build_Btn.transform.position);
            // No rect correction here, so the result equals the screen fraction only when this
            // camera's rect covers the whole screen.
            Vector2 destPos = Vector2.one;
            destPos.x = uiPos.x * 2.0f - 1.0f;
            destPos.y = uiPos.y * 2.0f - 1.0f;

            ShowCamerMask(mask, destPos, radius, aspect);
        }
    }

    public static void ShowCameraMask_HomelandSlot(CameraMaskQuad mask, float radius, float aspect, Camera Cam, GameObject SlotGameObject)
    {
        if (SlotGameObject != null)
        {
            // 获取mask坐标（从3d坐标转到2d坐标）
            Vector3 uiPos = Cam.WorldToViewportPoint(SlotGameObject.transform.position);
            // Uses the caller's camera, again without rect correction; a null slot shows nothing.
            Vector2 destPos = Vector2.one;
            destPos.x = uiPos.x * 2.0f - 1.0f;
            destPos.y = uiPos.y * 2.0f - 1.0f;

            ShowCamerMask(mask, destPos, radius, aspect);
        }
    }

    public static void ShowTouchTips_BarrackUI_SoilderList(CameraMaskQuad mask, int Index, float radius, float aspect)
    {
        GameObject UI_Build_Soldier = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Build_Barracks);
        if (UI_Build_Soldier != null)
        {
            GameObject List_btn = UI_Build_Barracks_Manager.GetUnitList_Obj(UI_Build_Soldier, Index);
            Camera cam = UI_Build_Barracks_Manager.GetMainCam(UI_Build_Soldier);
            // 获取mask坐标（从3d坐标转到2d坐标）
            Vector3 uiPos = cam.WorldToViewportPoint(List_btn.transform.position);
            // Index selects the unit list entry; like the homeland button, no rect correction is
            // applied.
            Vector2 destPos = Vector2.one;
            destPos.x = uiPos.x * 2.0f - 1.0f;
            destPos.y = uiPos.y * 2.0f - 1.0f;
            ShowCamerMask(mask, destPos, radius, aspect);
        }
    }

    public static void ShowCameraMask_BarrackUI_Button_Close(CameraMaskQuad mask, float radius, float aspect)
    {
        GameObject UI_Build_Soldier = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Build_Barracks);
        if (UI_Build_Soldier != null)
        {
            // 获取mask坐标（从3d坐标转到2d坐标）
            Vector3 pos = UI_Build_Barracks_Manager.Get_Button_Close_Position(UI_Build_Soldier);
            Camera cam = UI_Build_Barracks_Manager.GetMainCam(UI_Build_Soldier);
            Vector3 uiPos = Vector3.zero;
            // Same pixel-to-fraction conversion as the building close button.
            uiPos.x = pos.x/Screen.width;
            uiPos.y = pos.y/Screen.height;
            Vector2 destPos = Vector2.one;
            destPos.x = uiPos.x * 2.0f - 1.0f;
            destPos.y = uiPos.y * 2.0f - 1.0f;
            ShowCamerMask(mask, destPos, radius, aspect);
        }
    }
    public static void ShowCameraMask_AttackButton(CameraMaskQuad mask, float radius, float aspect)
    {
        GameObject UI_HomeLand = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_HomeLand);
        if(UI_HomeLand != null)
        {
            Vector3 pos = UI_HomeLand_Manager.GetAttackButton_Position(UI_HomeLand);
            // Same pixel-to-fraction conversion as the close buttons; z is unused.
            Vector3 uiPos = new Vector3(pos.x/Screen.width , pos.y/Screen.height , 0);
            Vector2 destPos = Vector2.one;
            destPos.x = uiPos.x * 2.0f - 1.0f;
            destPos.y = uiPos.y * 2.0f - 1.0f;
            ShowCamerMask(mask, destPos, radius, aspect);
        }
    }

    public static void ShowCameraMask_CastleUpgradeButton(CameraMaskQuad mask, float radius, float aspect)
    {
        GameObject UI_Build_Main = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Building);
        if (UI_Build_Main != null)
        {
            GameObject upgradeBtn = UI_Building_Manager.GetCastleUpgradeButton_Obj(UI_Build_Main);
            Camera cam = UI_Building_Manager.GetMainCam(UI_Build_Main);
            // 获取mask坐标（从3d坐标转到2d坐标）
            Vector3 uiPos = cam.WorldToViewportPoint(upgradeBtn.transform.position);
            Vector2 destPos = Vector2.one;
            // Rect correction as in ShowCurrentCameraMask, placed before the -1..1 mapping.
            uiPos.x = uiPos.x * cam.rect.width + cam.rect.x;
            uiPos.y = uiPos.y * cam.rect.height + cam.rect.y;
            destPos.x = uiPos.x * 2.0f - 1.0f;
            destPos.y = uiPos.y * 2.0f - 1.0f;

            ShowCamerMask(mask, destPos, radius, aspect);
        }
    }
    public static void ShowCameraMask_MissionButton_Label(CameraMaskQuad mask, float radius, float aspect)
    {
        GameObject UI_HomeLand = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_HomeLand);
        if(UI_HomeLand != null)
        {
            GameObject Reward_Btn = UI_HomeLand_Manager.GetMissionButton_Obj(UI_HomeLand);
            Camera cam = UI_HomeLand_Manager.GetMeunCam(UI_HomeLand);
            // 获取mask坐标（从3d坐标转到2d坐标）
            Vector3 uiPos = cam.WorldToViewportPoint(Reward_Btn.transform.position);
            Vector2 destPos = Vector2.one;
            // Rect correction as in ShowCurrentCameraMask, placed before the -1..1 mapping.
            uiPos.x = uiPos.x * cam.rect.width + cam.rect.x;
            uiPos.y = uiPos.y * cam.rect.height + cam.rect.y;
            destPos.x = uiPos.x * 2.0f - 1.0f;
            destPos.y = uiPos.y * 2.0f - 1.0f;

            ShowCamerMask(mask, destPos, radius, aspect);
        }
    }
    public static void ShowCameraMask_StoryButton(CameraMaskQuad mask, float radius, float aspect)
    {
        GameObject UI_Challenge = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Challenge);
        if(UI_Challenge != null)
        {
            Vector3 pos = UI_Challenge_Manager.GetButtonStory_Position(UI_Challenge);
            // Pixel position divided by screen size, as for the attack button.
            Vector3 uiPos = new Vector3(pos.x/Screen.width, pos.y/Screen.height, 0);
            Vector2 destPos = Vector2.one;
            destPos.x = uiPos.x * 2.0f - 1.0f;
            destPos.y = uiPos.y * 2.0f - 1.0f;
            ShowCamerMask(mask, destPos, radius, aspect);
        }
    }
    public static void ShowCameraMask_NormalInstanceCard(CameraMaskQuad mask, float radius, float aspect, int index)
    {
        GameObject Worldmap_Instance_Info = GameWorldmap.TheUI_WorldmapInstanceInfo;
        if(Worldmap_Instance_Info != null)
        {
            UI_WorldMap_Info_Manager manager = UI_WorldMap_Info_Manager.getInstance();
            UI_WorldMap_Info_CardSub card = manager.Get_Normal_Card_Object(Worldmap_Instance_Info, index);
            Camera cam = manager.Get_Instance_Cam(Worldmap_Instance_Info);
            // Centers on the whole card chosen by index, while the Enter variant below uses that
            // card's Enter_Button position.
            Vector3 uiPos = cam.WorldToViewportPoint(card.gameObject.transform.position);
            Vector2 destPos = Vector2.one;
            destPos.x = uiPos.x * 2.0f - 1.0f;
            destPos.y = uiPos.y * 2.0f - 1.0f;
            ShowCamerMask(mask, destPos, radius, aspect);
        }
    }
    public static void ShowCameraMask_NormalInstanceCardEnter(CameraMaskQuad mask, float radius, float aspect, int index)
    {
        GameObject Worldmap_Instance_Info = GameWorldmap.TheUI_WorldmapInstanceInfo;
        if(Worldmap_Instance_Info != null)
        {
            UI_WorldMap_Info_Manager manager = UI_WorldMap_Info_Manager.getInstance();
            UI_WorldMap_Info_CardSub card = manager.Get_Normal_Card_Object(Worldmap_Instance_Info, index);
            Camera cam = manager.Get_Instance_Cam(Worldmap_Instance_Info);
            Vector3 uiPos = cam.WorldToViewportPoint(card.Enter_Button.gameObject.transform.position);
            Vector2 destPos = Vector2.one;
            destPos.x = uiPos.x * 2.0f - 1.0f;
            destPos.y = uiPos.y * 2.0f - 1.0f;
            ShowCamerMask(mask, destPos, radius, aspect);
        }
    }
    public static void ShowCameraMask_FightButton(CameraMaskQuad mask, float radius, float aspect)
    {
        GameObject UI_Config = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_Config);
        if(UI_Config != null)
        {
            GameObject FightBtn = UI_Config_Manager.Get_ButtonFight_Object(UI_Config);
            Camera cam = UI_Config_Manager.Get_MainCam(UI_Config);
            // 获取mask坐标（从3d坐标转到2d坐标）
            Vector3 uiPos = cam.WorldToViewportPoint(FightBtn.transform.position);
            // Viewport point used directly, with no rect correction.
            Vector2 destPos = Vector2.one;
            destPos.x = uiPos.x * 2.0f - 1.0f;
            destPos.y = uiPos.y * 2.0f - 1.0f;
            ShowCamerMask(mask, destPos, radius, aspect);
        }
    }
    public static void ShowCameraMask_WorldMap_Button_Back(CameraMaskQuad mask, float radius, float aspect)
    {
        GameObject Worldmap_UI = null;
        // Only in the world-map state: the existing world-map UI is used, or one is created if it
        // is missing; in any other state nothing is shown.
        if(GameManager.GameState == GameStateEnum.GameState_GameWorldmap)
        {
            Worldmap_UI = GameWorldmap.gCtl.UI_WorldmapInfo;
            if(Worldmap_UI == null)
                Worldmap_UI = UI_Manager.getInstance().Create_WorldMap();
        }
        if(Worldmap_UI != null)
        {
            GameObject Worldmap_Back_Btn = UI_WorldMap_Manager.getInstance().GetButton_Back_Obj(Worldmap_UI);
            Camera cam = UI_WorldMap_Manager.getInstance().GetMain_Cam(Worldmap_UI);
            // 获取mask坐标（从3d坐标转到2d坐标）
            Vector3 uiPos = cam.WorldToViewportPoint(Worldmap_Back_Btn.transform.position);
            Vector2 destPos = Vector2.one;
            destPos.x = uiPos.x * 2.0f - 1.0f;
            destPos.y = uiPos.y * 2.0f - 1.0f;
            ShowCamerMask(mask, destPos, radius, aspect);
        }
    }
    public static bool checkHeroHasUpgradedSkill() {
        HeroAllInfo heroInfo = null;
        GameManager.UserInfoMgr.getHeroAllInfoByUnitIndex(2001, out heroInfo, false);
        // A missing hero record counts as upgraded and returns true; otherwise the result is true
        // whenever the active skill level is anything but 1.
        if (heroInfo == null) return true;

        return heroInfo.serverHeroInfo.activeSkillLevel.GetValue() != 1;
    }
}
