/*
 * Drives the alliance technology panel. Initialize caches one level table per
 * CharacterScienceType. ShowImp fills each tech row from the player's levels, the research
 * building level and the alliance contribution, then calls SelectTech to fill the detail pane for
 * one tech. ReqLvUp checks cost and the building requirement, stores the tech in mTechType and
 * sends the upgrade request; OnTechUpgradeSuccess later uses mTechType to raise that level and
 * redraw. mTechBuildingLv is set only in ShowImp, so the other paths rely on ShowImp having run
 * first.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using inch.dramevo;

public class UI_AllianceTech_Data : UI_Base_Data {
	public UI_AllianceTech_Update TechUpdate;
	
	int mTechBuildingLv;
	/// <summary>
	/// Indexed by (int)type, so lookups assume the enum values run 0, 1, 2… in the order
	/// Enum.GetValues lists them.
	/// </summary>
	List<AllianceScienceBuildInfoC> mTechInfoList = new List<AllianceScienceBuildInfoC>();
	
	int mCost = -1;
	/// <summary>
	/// Set by ReqLvUp just before the request is sent and read back by OnTechUpgradeSuccess; it is
	/// -1 until the first request.
	/// </summary>
	int mTechType = -1;
	
	void SetButtonClose(GameObject funcTarget, string funcName, object funcPara) {
		TechUpdate.SetButtonClose(funcTarget, funcName, funcPara);
	}
	
	void SetResCount(int count) {
		TechUpdate.SetResCount(count);
	}
	void SetTechList(int index, bool unlock, int lv, int unlockLv) {
		TechUpdate.SetTechList(index, unlock, lv, unlockLv);
	}
	void SetTechButton(int index, GameObject funcTarget, string funcName, object funcPara) {
		TechUpdate.SetTechButton(index, funcTarget, funcName, funcPara);
	}
	void SetSelectState(int index) {
		TechUpdate.SetSelectState(index);
	}
	void SetSelectTechInfo(int index, int lv1, int lv2, int attribute1, int attribute2, int cost, bool enough, bool unlock, int unlockLv) {
		TechUpdate.SetSelectTechInfo(index, lv1, lv2, attribute1, attribute2, cost, enough, unlock, unlockLv);
	}
	void SetSelectTechInfo(int index, int lv, int attribute) {
		TechUpdate.SetSelectTechInfo(index, lv, attribute);
	}
	void SetResButton(bool isVisible, bool unlock, GameObject funcTarget, string funcName, object funcPara) {
		TechUpdate.SetResButton(isVisible, unlock, funcTarget, funcName, funcPara);
	}
	
	public void Disappear () {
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
		AllianceScienceBuildInfoC_Reader info_reader = DataReaderClassEx<AllianceScienceBuildInfoC, AllianceScienceBuildInfoC_Reader >.getInstance();
		
		foreach(CharacterScienceType type in Enum.GetValues(typeof(CharacterScienceType)))
		{
			AllianceScienceBuildInfoC info = info_reader.getInfo((int)type);
			mTechInfoList.Add(info);
		}
		
		SetButtonClose(gameObject, "CloseSelf", 0);
	}
	
	protected
	override void ShowImp()
	{
		Open();
		UserInfoManager info_mgr = GameManager.UserInfoMgr;
		
		SetResCount( (int)info_mgr.GetUserAllianceInfo().ContributionInfo.contribute.GetValue() );
		
		mTechBuildingLv = info_mgr.GetAllianceBuildingLevel(ConfraternityStationType.CST_RESEARCH);
		
		foreach(CharacterScienceType type in Enum.GetValues(typeof(CharacterScienceType)))
		{
			int index = (int)type;
			int lv = info_mgr.GetAllianceTechLevel(type);
			AllianceScienceBuildInfoC info = mTechInfoList[index];
			// lvInfo holds one row per level. With current level lv, lvInfo[lv] describes the next
			// upgrade, so lv equal to Count means the tech is fully upgraded. For example, with
			// Count 5 and lv 2, row 2 gives the cost and requirement for reaching level 3.
			int maxLv = info.lvInfo.Count;
			
			if(lv == maxLv)
			{
				SetTechList(index, true, lv, 0);
			}
			else
			{
				int needPreLv = info.lvInfo[lv].needPreLv.GetValue();
				// A tech is unlocked when the research building is at least the level that the
				// next row asks for.
				bool techUnlock = mTechBuildingLv >= needPreLv;
				SetTechList(index, techUnlock, lv, needPreLv);
			}
			
			SetTechButton(index, gameObject, "SelectTech", index);
		}
		
		SelectTech(0);
	}
	
	protected
	override void HideImp()
	{
		Close();
	}
	
	void SelectTech(int index)
	{
		UserInfoManager info_mgr = GameManager.UserInfoMgr;
		int lv = info_mgr.GetAllianceTechLevel((CharacterScienceType)index);
		int maxLv = mTechInfoList[index].lvInfo.Count;
		
		bool reachMaxLv = (lv == maxLv);
		
		bool techUnlock = true;
		int needPreLv = 0;
		
		if(reachMaxLv == false)
		{
			needPreLv = mTechInfoList[index].lvInfo[lv].needPreLv.GetValue();
			techUnlock = mTechBuildingLv >= needPreLv;
		}
		
		if(reachMaxLv)
		{
			// At the cap there is no next row, so the last row (maxLv-1) supplies the current
			// attribute.
			int att = (int)mTechInfoList[index].lvInfo[maxLv-1].attribute.GetValue();
			SetSelectTechInfo(index, maxLv, att);
		}
		else
		{
			// At level 0 nothing has been learned yet, so the current attribute stays 0; otherwise
			// it comes from the row below lv.
			int att1 = 0;
			if(lv > 0)
			{
				att1 = (int)mTechInfoList[index].lvInfo[lv-1].attribute.GetValue();
			}
			
			
			int att2 = (int)mTechInfoList[index].lvInfo[lv].attribute.GetValue();
			
			int cost = (int)mTechInfoList[index].lvInfo[lv].costResNum.GetValue();
			
			bool resEnough = cost <= info_mgr.GetUserAllianceInfo().ContributionInfo.contribute.GetValue();
			
			SetSelectTechInfo(index, lv, lv+1, att1, att2, cost, resEnough, techUnlock, needPreLv);
		}
		
		SetSelectState(index);
		
		// The upgrade button is hidden at max level, and its ReqLvUp callback receives the tech
		// index.
		SetResButton(!reachMaxLv, techUnlock, gameObject, "ReqLvUp", index);
	}
	void ReqLvUp(int type)
	{
		UserInfoManager info_mgr = GameManager.UserInfoMgr;
		int lv = info_mgr.GetAllianceTechLevel((CharacterScienceType)type);
		
		mCost = (int)mTechInfoList[type].lvInfo[lv].costResNum.GetValue();
		
		// With too little contribution, only the NotEnoughRes warning is shown and nothing is
		// sent.
		if(mCost > info_mgr.GetUserAllianceInfo().ContributionInfo.contribute.GetValue())
		{
			GameManager._GMgr.ShowBuildingWarningInfo( HomelandMsgEnum.NotEnoughRes, 2.0f );
			return;
		}
		
		int needPreLv = mTechInfoList[type].lvInfo[lv].needPreLv.GetValue();
		bool techUnlock = mTechBuildingLv >= needPreLv;
		
		// A locked tech returns without any message.
		if(techUnlock == false)
		{
			return;
		}
		
		mTechType = type;
		
		P_CZ_UpgradeScience_Req uReq = new inch.dramevo.P_CZ_UpgradeScience_Req();
		uReq.scienceType.SetValue((byte)type);
		// The request asks for the next level (lv+1), narrowed to a byte like the tech type.
		uReq.level.SetValue((byte)(lv+1));
		GameManager.NetMgr.SendNetMessage(uReq, false, false);
	}
	
	void OnTechUpgradeSuccess()
	{
		UserInfoManager info_mgr = GameManager.UserInfoMgr;
		
		SetResCount( (int)info_mgr.GetUserAllianceInfo().ContributionInfo.contribute.GetValue() );
		
		// mTechType must still hold the tech sent by the last ReqLvUp; the local level is raised
		// here, not when the request is sent.
		info_mgr.AllianceTechLvUp((CharacterScienceType)mTechType);
		
		int lv = info_mgr.GetAllianceTechLevel((CharacterScienceType)mTechType);
		AllianceScienceBuildInfoC info = mTechInfoList[mTechType];
		int maxLv = info.lvInfo.Count;
		if(lv == maxLv)
		{
			SetTechList(mTechType, true, lv, 0);
		}
		else
		{
			int needPreLv = info.lvInfo[lv].needPreLv.GetValue();
			bool techUnlock = mTechBuildingLv >= needPreLv;
			SetTechList(mTechType, techUnlock, lv, needPreLv);
		}
		
		SetTechButton(mTechType, gameObject, "SelectTech", mTechType);
		
		// Re-selecting redraws the detail pane and the upgrade button for the new level.
		SelectTech(mTechType);
	}
}
