/*
 * Shows one arena opponent's profile and combat heroes in a popup panel. The caller passes an
 * OpponentBriefParam through Parameter before the panel is shown. ShowImp then opens the panel and
 * fills the profile labels from the brief data and the alliance fields from the detail data. It
 * also fills the four hero slots. Initialize wires the blank-area button so that clicking it
 * closes the panel.
 */
using UnityEngine;

using inch.dramevo;

public class UI_ArenaMatch_PlayerDetailInfo_Data : UI_Base_Data
{
	/// <summary>
	/// Fixed slot count; it sizes MatchedDetailSubList and bounds the loops in Awake and
	/// ClearDetailInfoList.
	/// </summary>
	private const int MaxMatchedPlayerHeroCount = 4;
	
	//Button
	public UIButtonMessage_Plus Button_Matched_Detail_Blank;
	
	//ShowMatchedDetail
	public GameObject GameObject_Show_Matched_Detail;
	public GameObject GameObject_Alliance;
	public UI_ArenaMatch_HeadIcon_Sub[] MatchedDetailSubList = new UI_ArenaMatch_HeadIcon_Sub[MaxMatchedPlayerHeroCount];
	public UILabel Label_No_Combat_Hero;
	
	public UISprite Sprite_Detail_Achieve_Icon;
	public UILabel Label_Detail_PlayerName;
	public UISprite Sprite_Detail_Alliance_Icon;
	public UILabel Label_Detail_Alliance_Name;
	public UILabel Label_Detail_Castle_Lv;
	public UILabel Label_Detail_Score;
	public UILabel Label_Detail_Attack;
	
	public GameObject GameObject_Matched_Detail;
	public UIGrid Grid_Matched_Detail;
	
	public class OpponentBriefParam
	{
		public inch.dramevo.ArenaOpponentBirefData briefData;
		public inch.dramevo.ArenaOpponentDetailData detailData;
	}
	private OpponentBriefParam mParam;
	
	
	/// <summary>
	/// Places the slots in a row from code: slot i goes to x = cellWidth * i. For example, with a
	/// cellWidth of 100, slot 2 sits at x = 200.
	/// </summary>
	void Awake()
	{
		for(int index=0; index<MaxMatchedPlayerHeroCount; index++)
		{
			MatchedDetailSubList[index].transform.localPosition = new Vector3(Grid_Matched_Detail.cellWidth * index, 0, 0);
		}
	}
	
	public void ShowDetailInfoUI(bool isShow)
	{
		GameObject_Show_Matched_Detail.SetActive(isShow);
	}
	
	/// <summary>
	/// The castle level is written into a format string from the UI string table. The alliance
	/// group is hidden when allianceIconId is 0, which the code treats as having no alliance.
	/// </summary>
	public void Set_Detail_Player_Info(uint achievementIconId, string playerName, uint allianceIconId, string allianceName, 
		ushort castleLv, uint score, uint attackNum)
	{
		UI_Manager uiMgr = UI_Manager.getInstance();
		
		Sprite_Detail_Achieve_Icon.spriteName = uiMgr.Get_SpriteName(UI_Type_UIReader.Icon, (int)achievementIconId);
		Label_Detail_PlayerName.text = playerName;
		
		Sprite_Detail_Alliance_Icon.spriteName = uiMgr.Get_SpriteName(UI_Type_UIReader.Icon, (int)allianceIconId);
		Label_Detail_Alliance_Name.text = allianceName.ToString();
		Label_Detail_Castle_Lv.text = string.Format(UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 3715), castleLv);
		Label_Detail_Score.text = score.ToString();
		Label_Detail_Attack.text = attackNum.ToString();
		
		GameObject_Alliance.SetActive(allianceIconId != 0);
	}
	
	public void ClearDetailInfoList()
	{
		for(int index=0; index<MaxMatchedPlayerHeroCount; index++)
		{
			MatchedDetailSubList[index].gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// index selects the slot directly. The slot is made visible before its icon, level and stars
	/// are set.
	/// </summary>
	public void Set_Detail_Player_Hero(int index, int heroId, ItemQualityEnum quality, int heroLv, int heroStar)
	{
		UI_ArenaMatch_HeadIcon_Sub targetItem = MatchedDetailSubList[index];
		targetItem.gameObject.SetActive(true);
		
		targetItem.SetIcon(heroId, quality);
		targetItem.SetLevel(heroLv);
		targetItem.SetStarCount(heroStar);
	}
	
	public void SetLabelNoCombatHeroActive(bool isShow)
	{
		Label_No_Combat_Hero.gameObject.SetActive(isShow);
	}
	
	public void SetButton_MatchedDetail_Blank(GameObject funTarget, string funName, object funPar)
	{
		UI_Manager.SetButtonFunction(Button_Matched_Detail_Blank, funTarget, funName, funPar);
	}
	
	public void Open()
	{
		gameObject.SetActive(true);
	}
	public void Close()
	{
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Write-only. A value that is not an OpponentBriefParam leaves mParam null.
	/// </summary>
	public override object Parameter
	{
		set
		{
			mParam = value as OpponentBriefParam;
		}
	}

	/// <summary>
	/// Clicking the blank area calls CloseSelf on this object with the argument 0.
	/// </summary>
	public override void Initialize()
	{
		SetButton_MatchedDetail_Blank(gameObject, "CloseSelf", (int)0);
	}

	/// <summary>
	/// Parameter must be set before the panel is shown, because ShowDetailInfo reads mParam.
	/// </summary>
	protected override void ShowImp()
	{
		Open();
		
		ShowDetailInfo(mParam.detailData);
	}

	protected override void HideImp()
	{
		Close();
	}
	
	private void ShowDetailInfo(ArenaOpponentDetailData detailData)
	{
		uint allianceIconId = detailData.confraternityIconID.GetValue();
		string allianceName = detailData.confraternityName.GetValue();
		SetMatchedPlayerDetailInfo(mParam.briefData, allianceIconId, allianceName);
		
		// Hides every slot first. Each hero then re-enables its own slot in list order, so slots
		// past the hero count stay hidden.
		ClearDetailInfoList();
		if(detailData.heros.Count > 0)
		{
			SetLabelNoCombatHeroActive(false);
			
			int index = 0;
			foreach(ArenaHeroData heroData in detailData.heros)
			{
				ushort heroIndex = heroData.unitIndex.GetValue();
				ushort heroLevel = heroData.level.GetValue();
				ushort heroStar = heroData.star.GetValue();
				// Quality does not come from the hero data; it is looked up from the hero index.
				ItemQualityEnum heroQuality = UI_Manager.getInstance().GetHeroQualityByHeroIndex(heroIndex);

				Set_Detail_Player_Hero(index, heroIndex, heroQuality, heroLevel, heroStar);
				index++;
			}
		}
		else
		{
			// With an empty hero list, all slots stay hidden and only the no-hero label shows.
			SetLabelNoCombatHeroActive(true);
		}
	}
	
	private void SetMatchedPlayerDetailInfo(ArenaOpponentBirefData opponent, uint allianceIconId, string allianceName)
	{
		uint achievementIconId = opponent.achievementIconID.GetValue();
		// A zero achievement id is replaced with the fixed icon id 8000 before the sprite lookup.
		if(0 == achievementIconId)
			achievementIconId = 8000;
		
		Set_Detail_Player_Info(achievementIconId, opponent.charNickName.GetValue(), allianceIconId, 
			allianceName, opponent.level.GetValue(), opponent.rank.GetValue(), opponent.power.GetValue());
	}
}
