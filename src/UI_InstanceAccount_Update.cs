/*
 * Drives the end-of-stage result panel. SetAccountState picks the win or fail branch and hooks
 * tween callbacks, so the logo, wings, effects, heroes and next button appear in order. Callers
 * fill up to five hero slots with SetAccount_HeroList_Hero, which builds each slot on first use,
 * hides it and starts an experience animation that SetAccount_HeroList_ExpAnime advances one level
 * per call. Rewards are appended to RewardSubList in call order, and ChangeRewardCount and
 * GetRewardPos index that list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

public class UI_InstanceAccount_Update : MonoBehaviour 
{
	//------------------------------
	public GameObject	WinObj;
	public GameObject	FailObj;
	public UIButtonMessage_Plus	NextButton;
	public GameObject	HeroObj;
	public GameObject	RewardObj;
	//------------------------------
	public UIGrid		RewardGrid;
	//------------------------------
	static int HeroList_Length = 5;
	/// <summary>
	/// Slots stay null until SetAccount_HeroList_Hero fills them; ShowHerosAndRewards shows and
	/// counts only the non-null ones, and HeroList_Sub holds each slot's component at the same
	/// index.
	/// </summary>
	GameObject[]	HeroList=new GameObject[HeroList_Length];
	UI_Account_Update_HeroList_sub[]	HeroList_Sub=new UI_Account_Update_HeroList_sub[HeroList_Length];
	//------------------------------
	UI_InstanceAccount_Hero_Sub[]   mHeroSubArray;
	UI_InstanceAccount_Reward_Sub[] mRewardSubArray;
	/// <summary>
	/// Filled by SetRewardList in call order, so a position here matches the order rewards were
	/// added, not the index argument.
	/// </summary>
	List<UI_InstanceAccount_Reward_Sub>	RewardSubList = new List<UI_InstanceAccount_Reward_Sub>();
	//----------------------WIN相關---------------
	bool mWinRotate = false;
	public UITween_Scale		WinLogoTwScale;
	public UITween_Rotate		WinLeftWingTwRotate;
	public UITween_Rotate		WinRightWingTwRotate;
	public GameObject		WinEfxObj;
	public GameObject		HeroList_Grid;
	public GameObject		DefaultHero;
	string					str_lv;
	float					RotateSpeed	= 100;
	public Camera			MainCam;
	//----------------------fall相關---------------
	public UITween_Scale	FailBackTwScale;
	public UITween_Alpha	FailBackTwAlpha;
	public UITween_Position FailLogoTwPosition;
	bool mFailRotate = false;
	public GameObject EfxFailObj;
	//---------------------------------------------
	void Awake()
	{
		HeroList.Initialize();
		HeroList_Sub.Initialize();
		// Fetched once and used as the prefix of every level label this panel writes.
		str_lv = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface,1005);
	}
	//--------------------外觀方法-----------------
	public void SetNextButton(GameObject funcTarget, string funcName, object funcPara)
	{
		UI_Manager.SetButtonFunction(NextButton, funcTarget, funcName, funcPara);
	}

	public void SetAccountState(bool isWin)
	{
		// The Win and Fail branches are mutually exclusive: exactly one of the two roots is active
		// after this call.
		mWinRotate = isWin;
		mFailRotate = !isWin;

		WinObj.SetActive(isWin);
		FailObj.SetActive(!isWin);

		if (isWin)
		{
            UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Win, 1f);
			// Win sequence: when the logo scale tween finishes, the wings and effect appear; when
			// the left wing's rotation finishes, the heroes, rewards and next button appear.
			WinLogoTwScale.callWhenFinished = "ShowWingsAndEfx";
			WinLogoTwScale.eventReceiver = gameObject;

			WinLeftWingTwRotate.callWhenFinished = "ShowHerosAndRewards";
			WinLeftWingTwRotate.eventReceiver = gameObject;

		}
		else
		{
			// Fail sequence has a single step: when the logo has moved into place, the fail effect
			// and next button are shown.
			FailLogoTwPosition.eventReceiver = gameObject;
			FailLogoTwPosition.callWhenFinished = "RotateFailLightEfx";
		}
	}
	
	//show wing and light efx
	void ShowWingsAndEfx()
	{
		WinLeftWingTwRotate.gameObject.SetActive(true);
		WinRightWingTwRotate.gameObject.SetActive(true);
		WinEfxObj.SetActive(true);
	}
	//show hero sub
	void ShowHerosAndRewards()
	{
		int HeroCount = 0;
		for (int i = 0; i < HeroList_Length; i++)
		{
			GameObject obj = HeroList[i];
			if (null != obj)
			{
				obj.SetActive(true);
				HeroCount++;
			}
		}
		//
		HeroList_Grid.GetComponent<UIGrid>().Reposition();
		Vector3 pos = HeroList_Grid.transform.localPosition;
		// Shifts the grid left by 125 per extra hero, e.g. three heroes give x = -250 and one hero
		// gives 0.
		pos.x = -125*(HeroCount-1);
		HeroList_Grid.transform.localPosition = pos;

		//舉行按扭等你來按去下一關
		NextButton.gameObject.SetActive(true);
		//RewardE物件的keep on height
		RewardGrid.gameObject.SetActive(true);
	}

	public void SetAccount_HeroList_Hero(int index,int unit_id,ItemQualityEnum quality,int unit_level_before,int unit_level_after,int exp_now,int exp_get,bool maxLv,bool needUpgradeHero)
	{
		// Indexes at or past five are ignored, so no slot is created.
		if (index >= HeroList_Length) return;

		GameObject HeroObj =HeroList[index];
		if (null == HeroObj)
		{
			// Names the object from the index's last two digits, e.g. index 3 gives "Hero_03".
			HeroObj = UI_Manager.CreateObject(DefaultHero,"Hero_"+((int)(index/10%10)).ToString()+((int)(index%10)).ToString(),HeroList_Grid.transform);
			HeroList[index]=HeroObj;
			HeroList_Sub[index]=HeroObj.GetComponent<UI_Account_Update_HeroList_sub>();
		}
		HeroList_Sub[index].Icon.spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Bust, unit_id);
		HeroList_Sub[index].IconBack.spriteName = UI_Manager.getInstance().GetHeroHeadBackByQuality(quality);
		HeroList_Sub[index].Level.text = str_lv+unit_level_before.ToString();

		//need_exp
		int unit_level_max_exp = UI_Manager.getInstance().Get_UnitInfo_Exp(unit_level_before);// need_exp
		if(!maxLv)
		{
			HeroList_Sub[index].Exp_Label_exp.text = exp_now.ToString();
			HeroList_Sub[index].Exp_Label_exp_add.text = "+"+exp_get.ToString();			
		}
		HeroList_Sub[index].Exp_Trans_bar.localScale = new Vector3(UI_Manager.GetPercent(exp_now, unit_level_max_exp), 1, 1);
		if (needUpgradeHero)//升星的英雄不要让他跑经验条了.直接爆掉
		{
			HeroList_Sub[index].Exp_Trans_bar.localScale = new Vector3(1, 1, 1);
		}

		if(maxLv)
		{
			HeroList_Sub[index].ExpObj.SetActive(false);
			HeroList_Sub[index].Exp_Label_exp.gameObject.SetActive(false);
			HeroList_Sub[index].Level.gameObject.SetActive(false);
			
			HeroList_Sub[index].LevelMax.SetActive(true);			
		}
		else
		{
			HeroList_Sub[index].ExpObj.SetActive(true);
			HeroList_Sub[index].Exp_Label_exp.gameObject.SetActive(true);
			HeroList_Sub[index].Level.gameObject.SetActive(true);
			
			HeroList_Sub[index].LevelMax.SetActive(false);			
		}

		HeroList_Sub[index].NeedUpgradeHero = needUpgradeHero;
		HeroList_Sub[index].Level_before = unit_level_before;//升级前
		HeroList_Sub[index].Level_after = unit_level_after;//升级后
		HeroList_Sub[index].Level_now = unit_level_before;
		HeroList_Sub[index].Exp_get = exp_get;//最终获得
		HeroList_Sub[index].Exp_now = exp_now;
		// Only the first level step waits 0.3; SetAccount_HeroList_ExpAnime sets the delay to 0
		// after each step.
		HeroList_Sub[index].Tween_delay = 0.3f;//0 数值延时
		SetAccount_HeroList_ExpAnime(index);
		// The slot stays hidden until ShowHerosAndRewards activates it after the win wing
		// rotation.
		HeroObj.SetActive(false);

		// Runs after the first animation step has been set up, so later steps see the full total
		// as current exp with nothing left to add.
		if (needUpgradeHero)//升星需要让当前的经验+exp_get;
		{
			HeroList_Sub[index].Exp_get = 0;
			HeroList_Sub[index].Exp_now = exp_now + exp_get;
		}
	}
	/// <summary>
	/// Each call animates one level from Exp_begin to Exp_to, then raises Level_now; the exp tween
	/// is handed this method's name and index, so the steps chain until Level_now passes
	/// Level_after and the closing branch runs.
	/// </summary>
	public void SetAccount_HeroList_ExpAnime(int index)
	{
		UI_Account_Update_HeroList_sub SubObj = HeroList_Sub[index];
		if(SubObj.Level_now <= SubObj.Level_after)
		{
			// Levels reached by levelling up start from an empty bar and show the level-up effect
			// at the icon's screen position; the first level starts from the hero's current exp.
			if(SubObj.Level_now > SubObj.Level_before)
			{
				SubObj.Exp_begin = 0;
				SubObj.Level.text = str_lv+ SubObj.Level_now.ToString();
				Vector3 vec = MainCam.WorldToScreenPoint(SubObj.Icon.transform.position);
				UIEfxManager.getInstance().ShowEfx_Hero_LevelUp(vec);
			}
			else
			{SubObj.Exp_begin = SubObj.Exp_now;}
			
			// 当前等级最大经验
			SubObj.Exp_max = UI_Manager.getInstance().Get_UnitInfo_Exp(SubObj.Level_now);
			if (SubObj.Exp_max > 0)
			{
				// Caps the target at the level's requirement, e.g. begin 80, gain 50, max 100
				// gives Exp_to = 100.
				if (SubObj.Exp_begin + SubObj.Exp_get <= SubObj.Exp_max)
				{
					SubObj.Exp_to = SubObj.Exp_begin + SubObj.Exp_get;
				}
				else
				{
					SubObj.Exp_to = SubObj.Exp_max;
				}
				
				SubObj.Exp_Tween_exp.From = SubObj.Exp_begin;
				SubObj.Exp_Tween_exp.To = SubObj.Exp_to;
				SubObj.Exp_Tween_exp.TextEnd = "/" + SubObj.Exp_max.ToString();

				int textsize =1;
				// A tenth of a second per exp point, clamped: gaining 5 takes 0.5, gaining 20 is
				// cut to 1, and gaining nothing gets 0.1.
				float duration = (SubObj.Exp_to - SubObj.Exp_begin)*0.1f;
				if( duration > 1)
					duration = 1;
				else if (duration <= 0) 
					duration = 0.1f;

				SubObj.Exp_Tween_exp.UpdateFrame = textsize;

				// Near-zero duration makes a hero that raises its star jump straight to the end
				// value.
				if (SubObj.NeedUpgradeHero) // 升星直接加载最终经验
				{
					duration = 0.00001f;
				}

				SubObj.Exp_Tween_exp.Play(true, true, duration, SubObj.Tween_delay, gameObject, "SetAccount_HeroList_ExpAnime", index);

				SubObj.Exp_Tween_bar.From = new Vector3(UI_Manager.GetPercent(SubObj.Exp_begin,SubObj.Exp_max), 1 , 1);
				SubObj.Exp_Tween_bar.To = new Vector3(UI_Manager.GetPercent(SubObj.Exp_to, SubObj.Exp_max) , 1, 1);
				
				SubObj.Exp_Tween_bar.Play(true, true, duration, SubObj.Tween_delay);
				
				// Removes what this level took, e.g. gain 50 with begin 80 and max 100 leaves 30
				// for the next level, which then starts at 0 and goes to 30.
				SubObj.Exp_get = SubObj.Exp_get - (SubObj.Exp_max-SubObj.Exp_begin);
			}
			else//divide by zero!
			{
				SubObj.Exp_Tween_exp.From = 0;
				SubObj.Exp_Tween_exp.To = 0;
				SubObj.Exp_Tween_exp.Play(true, true, 0,0, null, null, null);
				SubObj.Exp_Tween_bar.From = new Vector3(1, 1, 1);
				SubObj.Exp_Tween_bar.To = new Vector3(1, 1, 1);
				SubObj.Exp_Tween_bar.Play(true, true, 0,0);
			}
			
			SubObj.Tween_delay = 0;
			SubObj.Level_now = SubObj.Level_now + 1;
		}
		else//end
		{
			// Reached once Level_now exceeds Level_after: shows either the star-upgrade tip or the
			// animated "+exp" number.
			if (SubObj.NeedUpgradeHero)//要表演升星 出现升星礼花特效
			{
				SubObj.UpgradeTip.SetActive(true);
			}
			else 
			{
				SubObj.Exp_Tween_exp_add.gameObject.SetActive(true);//经验数字
				SubObj.Exp_Tween_exp_add.Play(true, true);
			}
		}
	}

	public void SetRewardList(int index,UI_Struct_ComplexItem item)
	{
		// The new entry is always appended to the end of RewardSubList; index only decides whether
		// one is created.
		if(index <= RewardSubList.Count)
		{
			GameObject RewardObject = UI_Manager.CreateObject(RewardObj, "Reward" , RewardObj.transform.parent);
			RewardObject.SetActive(true);
			RewardGrid.Reposition();
					
			UI_InstanceAccount_Reward_Sub RewardSub = RewardObject.GetComponent<UI_InstanceAccount_Reward_Sub>();
			
			RewardSub.LabelCount.text = item.m_Count.ToString();
			RewardSub.PreCount = item.m_Count;

			RewardSub.RewardIcon.atlas = UI_Manager.getInstance().Get_UIAtlas_Reward(item.m_Type);
			RewardSub.RewardIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon,item.m_Icon_ID);
			
			UI_Manager.SetButtonFunction(RewardSub.Button,gameObject,"ShowItemInfo",item);
			RewardSubList.Add(RewardSub);
	
		}
	}
	/// <summary>
	/// Counts up from the amount set in SetRewardList, e.g. PreCount 10 and count 5 animate the
	/// label from 10 to 15.
	/// </summary>
	public void ChangeRewardCount(int index, int count)
	{
		UI_InstanceAccount_Reward_Sub RewardSub = RewardSubList[index];
		RewardSub.LabelChange.From = RewardSub.PreCount;
		RewardSub.LabelChange.To = RewardSub.PreCount + count;
		RewardSub.LabelChange.Play(true);
	}
	public Vector3 GetRewardPos(int index)
	{
		Vector3 vec = Vector3.zero;
		// The world position is converted to a screen point with depth zeroed, matching the
		// conversion used for the level-up effect.
		vec = MainCam.WorldToScreenPoint(RewardSubList[index].gameObject.transform.position);
		vec.z =0;
		return vec;
	}

	void ShowItemInfo(UI_Struct_ComplexItem item)
	{
		UI_Manager.ShowItemInfo(item);
	}
	//-------
	void RotateFailLightEfx()
	{
		// Fail path end point: the next button appears only after the fail logo tween finishes.
		EfxFailObj.SetActive(true);
		NextButton.gameObject.SetActive(true);
	}
}
