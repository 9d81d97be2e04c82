using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

/// <summary>
/// Popup with one hero's card: portrait and model, active skill, gifts, battle attributes and
/// the equipment it wears. It is opened through HomelandUIMnger with a HeroInfoParam, for the
/// player's own heroes as well as for heroes shared in chat or shown as rewards.
/// </summary>
public class UI_Heroinfo_Data : UI_Base_Data
{
	/// <summary>
	/// isOwnerHero marks one of the player's own heroes, which can be shared; equipList is the
	/// equipment to show, and may be left null.
	/// </summary>
	public class HeroInfoParam
	{
		public HeroAllInfo allInfo;
		public bool isOwnerHero;
		public List<Item> equipList;
	}

	public UI_Heroinfo_Update Update;

	public Camera Cam;

	private HeroInfoParam mParam;

	public override void Initialize()
	{
		Update.SetButton_Close(this.gameObject, "CloseSelf", 0);
	}

	public override object Parameter
	{
		set
		{
			mParam = (HeroInfoParam)value;
		}
	}

	protected override void ShowImp()
	{
		this.gameObject.SetActive(true);

		HeroAllInfo allInfo = mParam.allInfo;
		Hero hero = allInfo.serverHeroInfo;
		int unitId = hero.unitIndex.GetValue();

		Update.SetMain_Info(unitId, allInfo.exInfo.model.GetValue(), hero.unitLevel.GetValue(), string.Empty,
			UI_Manager.getInstance().GetHeroQualityByHeroIndex(unitId), hero.starLevel.GetValue());
		Update.SetSkillinfo((int)allInfo.baseInfoC.InitiativeSkillId.GetValue(), hero.activeSkillLevel.GetValue());

		int[] giftId = new int[hero.giftVec.Count];
		int[] giftLevel = new int[hero.giftVec.Count];
		for (int i = 0; i < hero.giftVec.Count; i++)
		{
			giftId[i] = hero.giftVec[i].GiftID.GetValue();
			giftLevel[i] = hero.giftVec[i].GiftLevel.GetValue();
		}
		Update.SetGiftinfo(giftId, giftLevel);

		UI_Hero_State state = new UI_Hero_State();
		state.m_Atk = (int)hero.battleAttribute.attack.GetValue();
		state.m_MAtk = (int)hero.battleAttribute.mattack.GetValue();
		state.m_Hp = (int)hero.battleAttribute.maxHP.GetValue();
		state.m_Def = (int)hero.battleAttribute.defence.GetValue();
		state.m_MDef = (int)hero.battleAttribute.mdefence.GetValue();
		Update.SetUnitState(state);

		int equipCount = mParam.equipList == null ? 0 : mParam.equipList.Count;
		Update.Set_HeroEquipment_MaxNumber(equipCount);
		for (int i = 0; i < equipCount; i++)
		{
			Update.Set_HeroEquipment_List(i, UI_Struct_Equip.getFrom(mParam.equipList[i]), null, null, null);
		}

		// Only the player's own heroes can be shared to the chat.
		Update.SetButton_Share_Hero_Visable(mParam.isOwnerHero);
	}

}
