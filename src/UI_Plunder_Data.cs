/*
 * Drives the plunder result screen. The public setters forward to the Update component. Initialize
 * ties the return, colony and casino buttons to this object's own click handlers by method name.
 * ShowImp fills in both sides' stars and resources from GameManager.UserInfoMgr, starting the
 * player's amounts from their pre-robbery values. When OnRobberyBegin runs, a coroutine animates
 * those figures to their post-robbery values over about two seconds and then enables the return
 * button. mColonizedAlready is read on show and updated by OnColonizeAck, and it decides whether
 * the colony button opens the colony screen or shows a message.
 */
using UnityEngine;
using System.Collections;

public class UI_Plunder_Data : UI_Base_Data
{
    public UI_Plunder_Update_Main Update;
    public Camera Cam;
    /// <summary>
    /// Set in ShowImp and on a zero error in OnColonizeAck; while true, the colony button shows an
    /// error text instead of pushing the colony screen.
    /// </summary>
    bool mColonizedAlready = false;

    public void SetCameraDepth(int Depth)
    {
        Cam.depth = Depth;
    }

    public void Set_to_ViewsMode()
    {
        Update.Set_to_ViewsMode();
    }

    public void SetPlayerInfo_Self_Star(int Value)
    {
        Update.SetPlayerInfo_Self_Star(Value);
    }

    public void SetButton_Retrun(GameObject fun_target, string fun_name, int fun_par)
    {
        Update.SetButton_Retrun(fun_target, fun_name, fun_par);
    }

    public void SetButton_Can_Retrun(bool can_return)
    {
        Update.SetButton_Can_Retrun(can_return);
    }

    public UICamera Get_Camera()
    {
        return Update.Get_Camera();
    }

    public void SetButton_Colony(GameObject fun_target, string fun_name, int fun_par)
    {
        Update.SetButton_Colony(fun_target, fun_name, fun_par);
    }

    public void SetButton_Colony_Active(bool Active)
    {
        Update.SetButton_Colony_Active(Active);
    }

    public void SetButton_Casino(GameObject fun_target, string fun_name, int fun_par)
    {
        Update.SetButton_Casino(fun_target, fun_name, fun_par);
    }

    public void SetPlayerInfo_Self_Res(UI_Type_Resources Type, int present, int max)
    {
        Update.SetPlayerInfo_Self_Res(Type, present, max);
    }

    public void SetPlayerInfo_Target_Name(string str)
    {
        Update.SetPlayerInfo_Target_Name(str);
    }

	public void SetPlayerInfo_Target_Star(int Value)
	{
		Update.SetPlayerInfo_Target_Star(Value);
	}
    
    public void SetPlayerInfo_Target_Res(UI_Type_Resources Type, int present)
    {
        Update.SetPlayerInfo_Target_Res(Type, present);
    }

    public Vector3 Get_Play_ResGold_Pos()
    {
        return Update.Get_Play_ResGold_Pos();
    }

    public Vector3 Get_Play_ResCrystal_Pos()
    {
        return Update.Get_Play_ResCrystal_Pos();
    }

    public void Display()
    {
        gameObject.SetActive(true);
    }


    public void Disappear()
    {
        // Destroys the object rather than deactivating it as Close does, so hiding through HideImp
        // discards this instance and its state.
        Destroy(gameObject);
    }

    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }
    public override void Initialize()
    {
        // The strings name this class's own handler methods below, so they must stay in step with
        // those method names.
        SetButton_Retrun(gameObject, "ClickReturnButton", 0);
        SetButton_Colony(gameObject, "ClickColonyButton", 0);
        SetButton_Casino(gameObject, "ClickCasinoButton", 0);
    }
    protected override void ShowImp()
    {
        Display();

        UserInfoManager userInfo = GameManager.UserInfoMgr;
        // Checks whether the player already holds a colony under the defender's role ID.
        mColonizedAlready = userInfo.CheckHaveColony(userInfo.DefRoleID.GetValue());
        SetPlayerInfo_Self_Star(userInfo.MyScore);
        // The player's amounts start from the values before the robbery, so RobberyCoroutine can
        // later animate them towards MyResources.
        SetPlayerInfo_Self_Res(UI_Type_Resources.Gold, (int)userInfo.Res1BeforeRob, userInfo.GetCastleData(CastleData.StorageRes1Limit));
        SetPlayerInfo_Self_Res(UI_Type_Resources.Crystal, (int)userInfo.Res2BeforeRob, userInfo.GetCastleData(CastleData.StorageRes2Limit));
        SetPlayerInfo_Target_Star(userInfo.DefScore);
        SetPlayerInfo_Target_Name(userInfo.DefNickName.GetValue());
        SetPlayerInfo_Target_Res(UI_Type_Resources.Gold, (int)userInfo.DefSnatchRes1Num);
        SetPlayerInfo_Target_Res(UI_Type_Resources.Crystal, (int)userInfo.DefSnatchRes2Num);

        // The colony button is active only when the Embassy building level is above zero.
        byte colonyLevel = userInfo.GetBuildingLevel((ushort)BuildingDetailType_Enum.BuildingDType_Embassy);
        SetButton_Colony_Active(colonyLevel > 0);
        // As a viewer, the layout switches to view mode and return is allowed at once; otherwise
        // return stays disabled until RobberyCoroutine finishes.
        if (GameHomeland.CurrentViewerType == HomelandViewerType.Viewer)
        {
            Set_to_ViewsMode();
            SetButton_Can_Retrun(true);
        }
        else
        {
            SetButton_Can_Retrun(false);
        }
    }
    protected override void HideImp()
    {
        Disappear();
    }

    void ClickColonyButton()
    {
        if (mColonizedAlready)
        {
            GameManager._GMgr.ShowScreenErrorMessage(DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance().getInfo(2041).content.GetValue(), 2f);
        }
        else
        {
            HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Colony, UIOpenOption.None);
        }
    }
	void ClickCasinoButton()
	{
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Build_Casino, 1, UIOpenOption.None);
	}
    void ClickReturnButton()
    {
        // 强制显示自己的屋子
        GameHomeland.CurrentViewerType = HomelandViewerType.Owner;
        GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand, LoadingUITypeEnum.Normal, false);
    }

    void OnColonizeAck(ushort error)
    {
        // Only error code 0 counts as success; any other code leaves the flag unchanged.
        if (error == 0)
        {
            mColonizedAlready = true;
        }
    }

    void OnRobberyBegin()
    {
        StartCoroutine(RobberyCoroutine());
    }

    /// <summary>
    /// Factor starts at 0, so the first frame shows the starting values; each frame interpolates
    /// both players' resources between start and end.
    /// </summary>
    IEnumerator RobberyCoroutine()
    {
        const float RobberyAnimeDuration = 2.0f;

        UserInfoManager userInfo = GameManager.UserInfoMgr;
        int goldMax = userInfo.GetCastleData(CastleData.StorageRes1Limit);
        int crystalMax = userInfo.GetCastleData(CastleData.StorageRes2Limit);
        float factor = 0.0f;

        while (true)
        {
            float res1 = Mathf.Lerp(userInfo.Res1BeforeRob, userInfo.MyResources.Res1, factor);
            float res2 = Mathf.Lerp(userInfo.Res2BeforeRob, userInfo.MyResources.Res2, factor);
            float tres1 = Mathf.Lerp(userInfo.DefSnatchRes1Num, 0, factor);
            float tres2 = Mathf.Lerp(userInfo.DefSnatchRes2Num, 0, factor);
            SetPlayerInfo_Self_Res(UI_Type_Resources.Gold, (int)res1, goldMax);
            SetPlayerInfo_Self_Res(UI_Type_Resources.Crystal, (int)res2, crystalMax);
            SetPlayerInfo_Target_Res(UI_Type_Resources.Gold, (int)tres1);
            SetPlayerInfo_Target_Res(UI_Type_Resources.Crystal, (int)tres2);
            yield return null;

            // Factor grows by deltaTime / 2 each frame, e.g. at 60 fps about 0.0083 per frame, so
            // it passes 1 after roughly 120 frames; the loop exits before drawing with a factor
            // above 1.
            factor += Time.deltaTime * 1.0f / RobberyAnimeDuration;
            if (factor > 1.0f)
                break;
        }
        // The last drawn frame usually used a factor below 1, so the exact end values are written
        // here.
        SetPlayerInfo_Self_Res(UI_Type_Resources.Gold, (int)userInfo.MyResources.Res1, goldMax);
        SetPlayerInfo_Self_Res(UI_Type_Resources.Crystal, (int)userInfo.MyResources.Res2, crystalMax);
        SetPlayerInfo_Target_Res(UI_Type_Resources.Gold, 0);
        SetPlayerInfo_Target_Res(UI_Type_Resources.Crystal, 0);

        // Return becomes possible only after the animation has finished.
        SetButton_Can_Retrun(true);
    }
}
