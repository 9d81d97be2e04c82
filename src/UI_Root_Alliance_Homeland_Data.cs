/*
 * Drives the alliance homeland screen. Initialize binds six buttons to callbacks on this object,
 * and ShowImp activates the object, then fills the AllianceUpdate view with castle resources,
 * contribution, and the alliance icon, level and name. Every setter forwards straight to
 * AllianceUpdate, so that field must be assigned before Initialize or ShowImp runs. Callbacks push
 * other screens onto HomelandUIMnger or return to the homeland. The gem purchase button is
 * disabled, and its click ignored, in the CN package region.
 */
using inch.mobile.utils;

public class UI_Root_Alliance_Homeland_Data : UI_Base_Data
{
	/// <summary>
	/// Receives every value and button binding; it is dereferenced without a null check.
	/// </summary>
	public UI_Root_Alliance_Homeland_Update AllianceUpdate;

    public UI_Root_Alliance_Homeland_Data()
    { }

    #region private API
    private void SetGoldMaxCount( int maxCount )
    {
        AllianceUpdate.SetGoldMaxCount( maxCount );
    }

    private void SetCurGoldCount( int count )
    {
        AllianceUpdate.SetCurGoldCount( count );
    }

    private void SetCrystalMaxCount( int maxCount )
    {
        AllianceUpdate.SetCrystalMaxCount( maxCount );
    }

    private void SetCurCrystalCount( int count )
    {
        AllianceUpdate.SetCurCrystalCount( count );
    }

    private void SetDiamondCount( int count )
    {
        AllianceUpdate.SetDiamondCount( count );
    }

    /// <summary>
    /// Unlike the other setters this one is public, so contribution can be refreshed from outside
    /// without a full ShowImp.
    /// </summary>
    public void SetContributionCount(int count)
    {
        AllianceUpdate.SetContributionCount(count);
    }

    private void SetAllianceInfo( int iconId, int lv, string desc )
    {
        AllianceUpdate.SetAllianceInfo( iconId, lv, desc );
    }

    private void SetChatButton( UnityEngine.GameObject funcTarget, string funcName, object funcPara )
    {
        AllianceUpdate.SetChatButton( funcTarget, funcName, funcPara );
    }

    private void SetBuildButton( UnityEngine.GameObject funcTarget, string funcName, object funcPara )
    {
        AllianceUpdate.SetBuildButton( funcTarget, funcName, funcPara );
    }

    private void SetRecruitButton( UnityEngine.GameObject funcTarget, string funcName, object funcPara )
    {
        AllianceUpdate.SetRecruitButton( funcTarget, funcName, funcPara );
    }

    private void SetHeroButton( UnityEngine.GameObject funcTarget, string funcName, object funcPara )
    {
        AllianceUpdate.SetHeroButton( funcTarget, funcName, funcPara );
    }

    private void SetReturnButton( UnityEngine.GameObject funcTarget, string funcName, object funcPara )
    {
        AllianceUpdate.SetReturnButton( funcTarget, funcName, funcPara );
    }

    private void SetAddGemButton( UnityEngine.GameObject funcTarget, string funcName, object funcPara )
    {
        AllianceUpdate.SetAddGemButton( funcTarget, funcName, funcPara );
    }

    private void SetAddGemBtnEnable( bool enable )
    {
        AllianceUpdate.SetAddGemEnable( enable );
    }
    #endregion

    /// <summary>
    /// Destroys the GameObject, whereas Close only deactivates it so a later Open can reuse it.
    /// </summary>
    public void Disappear()
    {
        UnityEngine.Object.Destroy( gameObject );
    }

    public void Open()
    {
        gameObject.SetActive( true );
    }

    public void Close()
    {
        gameObject.SetActive( false );
    }

    /// <summary>
    /// The setter discards any value, so this screen takes no open parameter.
    /// </summary>
    public override object Parameter
    {
        set
        {
        }
    }

    /// <summary>
    /// Each binding targets this gameObject with a string matching a method in CallBack_Func and 0
    /// as funcPara, so renaming a callback requires changing its string here.
    /// </summary>
    public override void Initialize()
    {
        SetBuildButton( gameObject, "OnClickBuildButton", 0 );
        SetChatButton( gameObject, "OnClickChatButton", 0 );
        SetHeroButton( gameObject, "OnClickHeroButton", 0 );
        SetRecruitButton( gameObject, "OnClickRecruitButton", 0 );
        SetReturnButton( gameObject, "OnClickReturnButton", 0 );
        SetAddGemButton( gameObject, "OnClickAddGemButton", 0 );
        //强制不在CN版显示充值按钮
        SetAddGemBtnEnable( FCUtils.Instance.GetPackageRegion() != PkgRegionType.CN );
    }

    /// <summary>
    /// lv is the level of the CST_CITY alliance building; the icon value is cast to int because
    /// SetAllianceInfo takes an int icon id.
    /// </summary>
    protected override void ShowImp()
    {
        Open();
        OnResourceUpdate();
        UserInfoManager.UserAllianceInfo info = GameManager.UserInfoMgr.GetUserAllianceInfo();
        int lv = GameManager.UserInfoMgr.GetAllianceBuildingLevel( inch.dramevo.ConfraternityStationType.CST_CITY );
        SetAllianceInfo( ( int )info.briefInfo.icon.GetValue(), lv, info.briefInfo.name.GetValue() );
    }

    protected override void HideImp()
    {
        Close();
    }

	#region CallBack_Func
	void OnClickBuildButton()
	{
        HomelandUIMnger.Push( UI_Manager.UI_ObjectType.ResObject_Alliance_Building, UIOpenOption.None );
	}

	void OnClickChatButton()
	{
        HomelandUIMnger.Push( UI_Manager.UI_ObjectType.ResObject_Chat, UIOpenOption.None );
	}

	/// <summary>
	/// Unlike the other pushes, this one passes a tavern parameter object to the hero screen.
	/// </summary>
	void OnClickHeroButton()
	{
		UI_Hero_Data.UI_Tavern_Param param = new UI_Hero_Data.UI_Tavern_Param();
		param.showType = 0;
		param.heroIndex = 0;
		HomelandUIMnger.Push( UI_Manager.UI_ObjectType.ResObject_Hero, param, UIOpenOption.None );
	}

	void OnClickRecruitButton()
	{
        HomelandUIMnger.Push( UI_Manager.UI_ObjectType.ResObject_Build_Barracks, UIOpenOption.None );
	}

	void OnClickReturnButton()
	{
        // When gCtl is null the click does nothing.
        if ( GameHomeland.gCtl != null )
        {
            GameHomeland.gCtl.GotoHomeland();
        }
	}

	/// <summary>
	/// The region is checked again here, so the diamond mall page stays closed in the CN package
	/// even if the button still receives clicks.
	/// </summary>
	void OnClickAddGemButton()
	{
        //强制不在CN版显示充值按钮
        if ( FCUtils.Instance.GetPackageRegion() != PkgRegionType.CN )
        {
            HomelandUIMnger.Push( UI_Manager.UI_ObjectType.ResObject_Mall, UI_Type_Mall.Diamond, UIOpenOption.None );
        }
	}
	#endregion

	#region DataUpdate
	/// <summary>
	/// Resource 1 feeds the gold display and resource 2 the crystal display, each as a current
	/// count against its storage limit, and nowMoney feeds the diamond count. Values are read fresh
	/// on each call, which here happens only from ShowImp.
	/// </summary>
	private void OnResourceUpdate()
	{
		UserInfoManager mgr = GameManager.UserInfoMgr;
		SetGoldMaxCount( mgr.GetCastleData( CastleData.StorageRes1Limit ) );
		SetCurGoldCount( mgr.GetCastleData( CastleData.nowRes1 ) );
		SetCrystalMaxCount( mgr.GetCastleData( CastleData.StorageRes2Limit ) );
		SetCurCrystalCount( mgr.GetCastleData( CastleData.nowRes2 ) );
		SetDiamondCount( mgr.GetCastleData( CastleData.nowMoney ) );
        SetContributionCount((int)mgr.GetUserAllianceInfo().ContributionInfo.contribute.GetValue());
	}
	#endregion
}
