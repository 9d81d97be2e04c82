// Stand-in of the game's servers: the answers of the army group's jobs (the heroes, their skills,
// stars and equipment, the smithy, the bag, the barracks, unit research and skills, the lineup). Each answer does what the
// request names, with what the client's shipped tables say it yields, and keeps it in the World:
// items taken and given are pushed as the bag's changes (ItemChanged), a hero's new state as its
// change notice. It checks no costs (the client does, and pays its gold itself).
using System;
using System.Collections.Generic;
using inch.dramevo;

namespace GameServer
{
	public static partial class Replies
	{
		static partial void Army(NetMsg request, ref List<ProtocolBase> replies)
		{
			if (replies != null)
			{
				return;
			}
			World world = Replies.World;
			List<ProtocolBase> list = new List<ProtocolBase>();
			switch (request.ID)
			{
			case P_CZ_LoadHeroInfo_Req.PROTO_ID:
				P_ZC_LoadHeroInfo_Ack heroes = new P_ZC_LoadHeroInfo_Ack();
				world.Heroes.ForEach(h => heroes.vecHeroInfo.Add(h.DeepClone()));
				replies = Replies.One(heroes);
				break;
			case P_CZ_ListItemPacket_Req.PROTO_ID:
			{
				// The bag or a hero's packet: its size, then its items (an empty one is complete with
				// its size).
				P_CZ_ListItemPacket_Req req = new P_CZ_ListItemPacket_Req();
				request.Read(ref req);
				SortedDictionary<ushort, Item> bag = world.Bag(req.bag.type.GetValue(), req.bag.id.GetValue());
				P_ZC_ListItemPacket_Ack ack = new P_ZC_ListItemPacket_Ack();
				ack.total.SetValue((ushort)bag.Count);
				ack.maxCount.SetValue(Replies.BagSize);
				list.Add(ack);
				if (bag.Count > 0)
				{
					P_ZC_ListItemPacketBody_Ntf body = new P_ZC_ListItemPacketBody_Ntf();
					foreach (Item item in bag.Values)
					{
						body.infos.Add(item.DeepClone());
					}
					list.Add(body);
				}
				replies = list;
				break;
			}
			case P_CZ_GetTechnologyInfo_Req.PROTO_ID:
				// The units researched; any other at level 1.
				P_ZC_GetTechnologyInfo_Ack techs = new P_ZC_GetTechnologyInfo_Ack();
				foreach (KeyValuePair<ushort, byte> unit in world.UnitLevels)
				{
					TechnologyInfo tech = new TechnologyInfo();
					tech.unitIndex.SetValue(unit.Key);
					tech.unitLevel.SetValue(unit.Value);
					techs.vecTechnologyInfo.Add(tech);
				}
				replies = Replies.One(techs);
				break;
			case P_CZ_LoadUnitSkillData_Req.PROTO_ID:
				// The unit skills learned; any other at level 1.
				P_ZC_LoadUnitSkillData_Ack skills = new P_ZC_LoadUnitSkillData_Ack();
				foreach (KeyValuePair<ushort, byte> unit in world.UnitSkillLevels)
				{
					UnitSkillData skill = new UnitSkillData();
					skill.unitIndex.SetValue(unit.Key);
					skill.skillLevel.SetValue(unit.Value);
					skills.vecUnitSkillData.Add(skill);
				}
				replies = Replies.One(skills);
				break;
			case P_CZ_UpgradeUnitTechnology_Req.PROTO_ID:
			{
				// The unit one level up from the level the request names, for that level's items
				// (SienceCostInfo); the client raises it on the answer.
				P_CZ_UpgradeUnitTechnology_Req req = new P_CZ_UpgradeUnitTechnology_Req();
				request.Read(ref req);
				ushort unit = req.unitIndex.GetValue();
				byte level = req.unitlevel.GetValue();
				SienceCostInfo info = DataReaderClassEx<SienceCostInfo, ScienceCostInfo_Reader>.getInstance().getInfo(unit);
				if (info != null && level >= 1 && level <= info.lvInfos.Count)
				{
					Replies.Pay(list, info.lvInfos[level - 1].cost);
				}
				world.UnitLevels[unit] = (byte)(level + 1);
				list.Add(new P_ZC_UpgradeUnitTechnology_Ack());
				replies = list;
				break;
			}
			case P_CZ_UpgradeUnitSkill_Req.PROTO_ID:
			{
				// The unit's skill one level up, for that level's items (SkillCostInfo).
				P_CZ_UpgradeUnitSkill_Req req = new P_CZ_UpgradeUnitSkill_Req();
				request.Read(ref req);
				ushort unit = req.unitIndex.GetValue();
				byte level = req.skillLevel.GetValue();
				SkillCostInfo info = DataReaderClassEx<SkillCostInfo, SkillCostInfo_Reader>.getInstance().getInfo(unit);
				if (info != null && level >= 1 && level <= info.lvInfos.Count)
				{
					Replies.Pay(list, info.lvInfos[level - 1].cost);
				}
				world.UnitSkillLevels[unit] = (byte)(level + 1);
				list.Add(new P_ZC_UpgradeUnitSkill_Ack());
				replies = list;
				break;
			}
			case P_CZ_SaveCombatArmyTemplate_Req.PROTO_ID:
			{
				P_CZ_SaveCombatArmyTemplate_Req req = new P_CZ_SaveCombatArmyTemplate_Req();
				request.Read(ref req);
				world.CombatTemplate = new List<ArmyInfo>(req.vecArmyInfo);
				replies = Replies.One(new P_ZC_SaveCombatArmyTemplate_Ack());
				break;
			}
			case P_CZ_UseCombatArmyTemplate_Req.PROTO_ID:
				replies = Replies.One(new P_ZC_UseCombatArmyTemplate_Ack());
				break;
			case P_CZ_EmployUnit_Req.PROTO_ID:
			{
				// One soldier out of the barracks' stock (the client adds it to the army).
				P_CZ_EmployUnit_Req req = new P_CZ_EmployUnit_Req();
				request.Read(ref req);
				BuildingInfo barracks = world.Buildings.Find(b => b.type.GetValue() == req.instID.GetValue());
				List<byte> stock = barracks != null ? barracks.data_bin.GetValue() : null;
				for (int i = 1; stock != null && i + 8 <= stock.Count; i += 8)
				{
					ushort left = BitConverter.ToUInt16(stock.ToArray(), i + 6);
					if (BitConverter.ToUInt16(stock.ToArray(), i) == req.unitIndex.GetValue() && left > 0)
					{
						byte[] less = BitConverter.GetBytes((ushort)(left - 1));
						stock[i + 6] = less[0];
						stock[i + 7] = less[1];
					}
				}
				replies = Replies.One(new P_ZC_EmployUnit_Ack());
				break;
			}
			case P_CZ_ExchangeHero_Req.PROTO_ID:
			{
				// The exchange's hero for its stones (HeroExchangeInfo), with its exclusive equipment.
				P_CZ_ExchangeHero_Req req = new P_CZ_ExchangeHero_Req();
				request.Read(ref req);
				HeroExchangeInfo info = DataReaderClassEx<HeroExchangeInfo, HeroExchangeInfo_Reader>.getInstance().getInfo((int)req.exchangeIndex.GetValue());
				list.Add(new P_ZC_ExchangeHero_Ack());
				Replies.Pay(list, info.cost);
				foreach (GainContentInfo gain in info.gain.gainDetails)
				{
					if (gain.body.hero != null)
					{
						Hero hero = World.NewHero(world.NewId(), gain.body.hero.heroType.GetValue());
						hero.starLevel.SetValue(gain.body.hero.starLevel.GetValue());
						world.Heroes.Add(hero);
						Replies.GiveExclusive(hero);
						list.Add(Replies.Changed(hero));
					}
				}
				replies = list;
				break;
			}
			case P_CZ_UpgradeStarLevel_Req.PROTO_ID:
			{
				// The stones of the hero's star (StarLevelInfo), then the next star.
				P_CZ_UpgradeStarLevel_Req req = new P_CZ_UpgradeStarLevel_Req();
				request.Read(ref req);
				Hero hero = world.FindHero(req.heroID.GetValue());
				StarLevelInfo info = DataReaderClassEx<StarLevelInfo, StarLevelInfo_Reader>.getInstance().getInfo(hero.unitIndex.GetValue());
				StarList star = info.starList.Find(s => s.level.GetValue() == hero.starLevel.GetValue());
				if (star != null)
				{
					Replies.Pay(list, star.cost);
				}
				hero.starLevel.SetValue((byte)(hero.starLevel.GetValue() + 1));
				list.Add(Replies.Changed(hero));
				list.Add(new P_ZC_UpgradeStarLevel_Ack());
				replies = list;
				break;
			}
			case P_CZ_UpgradeActiveSkill_Req.PROTO_ID:
			{
				// The client raises the level it shows itself, and pays the gold.
				P_CZ_UpgradeActiveSkill_Req req = new P_CZ_UpgradeActiveSkill_Req();
				request.Read(ref req);
				Hero hero = world.FindHero(req.heroID.GetValue());
				hero.activeSkillLevel.SetValue((byte)(hero.activeSkillLevel.GetValue() + 1));
				replies = Replies.One(new P_ZC_UpgradeActiveSkill_Ack());
				break;
			}
			case P_CZ_HeroGiftChange_Req.PROTO_ID:
			{
				P_CZ_HeroGiftChange_Req req = new P_CZ_HeroGiftChange_Req();
				request.Read(ref req);
				Hero hero = world.FindHeroByIndex(req.heroTypeIndex.GetValue());
				hero.giftVec.RemoveAll(g => g.GiftID.GetValue() == req.gift.GiftID.GetValue());
				hero.giftVec.Add(req.gift.DeepClone());
				replies = Replies.One(new P_ZC_HeroGiftChange_Ack());
				break;
			}
			case P_CZ_HeroPassiveSkillReset_Req.PROTO_ID:
			{
				// The wash: each leadership skill but the locked one takes the next of its levels
				// (LeadershipInfo's levels); kept only when the player saves it.
				P_CZ_HeroPassiveSkillReset_Req req = new P_CZ_HeroPassiveSkillReset_Req();
				request.Read(ref req);
				Hero hero = world.FindHeroByIndex(req.heroTypeIndex.GetValue());
				P_ZC_HeroPassiveSkillReset_Ack ack = new P_ZC_HeroPassiveSkillReset_Ack();
				ack.heroTypeIndex.SetValue(req.heroTypeIndex.GetValue());
				foreach (LeadershipAttr skill in hero.leadershipSkillVec)
				{
					LeadershipAttr washed = skill.DeepClone();
					if (skill.slotID.GetValue() != req.lockSlotID.GetValue())
					{
						LeadershipInfo info = DataReaderClassEx<LeadershipInfo, LeadershipInfo_Reader>.getInstance().getInfo(skill.skillID.GetValue());
						int levels = info != null && info.leadershipLvInfo.Count > 0 ? info.leadershipLvInfo[0].lvAddition.Count : 1;
						washed.skillLevel.SetValue((byte)(skill.skillLevel.GetValue() % Math.Max(levels, 1) + 1));
					}
					ack.PSkillVec.Add(washed);
				}
				world.WashedSkills[req.heroTypeIndex.GetValue()] = ack.DeepClone().PSkillVec;
				replies = Replies.One(ack);
				break;
			}
			case P_CZ_HeroVerifyPassiveSkillReset_Req.PROTO_ID:
			{
				P_CZ_HeroVerifyPassiveSkillReset_Req req = new P_CZ_HeroVerifyPassiveSkillReset_Req();
				request.Read(ref req);
				ushort index = req.heroTypeIndex.GetValue();
				Hero hero = world.FindHeroByIndex(index);
				List<LeadershipAttr> washed;
				if (req.isVerify.GetValue() == 1 && world.WashedSkills.TryGetValue(index, out washed))
				{
					hero.leadershipSkillVec = washed;
				}
				world.WashedSkills.Remove(index);
				P_ZC_HeroVerifyPassiveSkillReset_Ack ack = new P_ZC_HeroVerifyPassiveSkillReset_Ack();
				ack.heroTypeIndex.SetValue(index);
				replies = Replies.One(ack);
				break;
			}
			case P_CZ_UpgradeExEquipPassiveSkill_Req.PROTO_ID:
			{
				// The exclusive equipment's skill of the slot one level up, for its rune stones
				// (ExclusiveEquipSkillCostInfo of the slot, at the new level).
				P_CZ_UpgradeExEquipPassiveSkill_Req req = new P_CZ_UpgradeExEquipPassiveSkill_Req();
				request.Read(ref req);
				Hero hero = world.FindHero(req.heroInstanceID.GetValue());
				byte slot = req.slotID.GetValue();
				PassiveSkillData skill = hero.exEquipPassiveSkills.Find(s => s.slotID.GetValue() == slot);
				if (skill == null)
				{
					skill = new PassiveSkillData();
					skill.slotID.SetValue(slot);
					skill.skillID.SetValue((ushort)(slot + 1));
					hero.exEquipPassiveSkills.Add(skill);
				}
				skill.skillLevel.SetValue((byte)(skill.skillLevel.GetValue() + 1));
				ExclusiveEquipSkillCostInfo info = DataReaderClassEx<ExclusiveEquipSkillCostInfo, ExclusiveEquipSkillCostInfo_Reader>.getInstance().getInfo(slot);
				SkillLvUpCostItem cost = info != null ? info.skillCostItem.Find(c => c.level.GetValue() == skill.skillLevel.GetValue()) : null;
				list.Add(Replies.Changed(hero));
				if (cost != null)
				{
					Replies.Pay(list, cost.cost);
				}
				list.Add(new P_ZC_UpgradeExEquipPassiveSkill_Ack());
				replies = list;
				break;
			}
			case P_CZ_WearEquip_Req.PROTO_ID:
			{
				// The bag's equipment at srcPos onto the hero (its packet's first free place after the
				// exclusive equipment's 0), in the place of what the hero wears of its type
				// (EquipmentInfo), which goes back to the bag.
				P_CZ_WearEquip_Req req = new P_CZ_WearEquip_Req();
				request.Read(ref req);
				SortedDictionary<ushort, Item> bag = world.Bag();
				SortedDictionary<ushort, Item> worn = world.Bag((byte)ItemPacketType.IPT_HERO, req.heroID.GetValue());
				Item item;
				if (bag.TryGetValue(req.srcPos.GetValue(), out item))
				{
					EquipmentInfo_Reader equipReader = DataReaderClassEx<EquipmentInfo, EquipmentInfo_Reader>.getInstance();
					byte type = equipReader.getInfo((int)item.typeID.GetValue()).type.GetValue();
					Item old = new List<Item>(worn.Values).Find(w => w.pos.GetValue() > 0 && equipReader.getInfo((int)w.typeID.GetValue()).type.GetValue() == type);
					if (old != null)
					{
						Replies.Move(list, old, worn, ItemPacketType.IPT_HERO, req.heroID.GetValue(), bag, ItemPacketType.IPT_CHARACTER, Replies.CharID, 0);
					}
					Replies.Move(list, item, bag, ItemPacketType.IPT_CHARACTER, Replies.CharID, worn, ItemPacketType.IPT_HERO, req.heroID.GetValue(), 1);
				}
				list.Add(new P_ZC_WearEquip_Ack());
				replies = list;
				break;
			}
			case P_CZ_TakeOffEquip_Req.PROTO_ID:
			{
				P_CZ_TakeOffEquip_Req req = new P_CZ_TakeOffEquip_Req();
				request.Read(ref req);
				SortedDictionary<ushort, Item> bag = world.Bag();
				SortedDictionary<ushort, Item> worn = world.Bag((byte)ItemPacketType.IPT_HERO, req.heroID.GetValue());
				Item item;
				if (worn.TryGetValue(req.equipPos.GetValue(), out item))
				{
					Replies.Move(list, item, worn, ItemPacketType.IPT_HERO, req.heroID.GetValue(), bag, ItemPacketType.IPT_CHARACTER, Replies.CharID, 0);
				}
				list.Add(new P_ZC_TakeOffEquip_Ack());
				replies = list;
				break;
			}
			case P_CZ_SynthesizeEquip_Req.PROTO_ID:
			{
				// The recipe's items for its equipment (SynthesizationInfo); the client pays the gold.
				P_CZ_SynthesizeEquip_Req req = new P_CZ_SynthesizeEquip_Req();
				request.Read(ref req);
				SynthesizationInfo info = DataReaderClassEx<SynthesizationInfo, SynthesizationInfo_Reader>.getInstance().getInfo((int)req.equipSynthID.GetValue());
				Replies.Synthesize(list, info);
				list.Add(new P_ZC_SynthesizeEquip_Ack());
				replies = list;
				break;
			}
			case P_CZ_SplitEquip_Req.PROTO_ID:
			{
				// One of the bag's items at the place (a piece of equipment melted, a scroll split)
				// for the items of its split rule (SynthesizationInfo); the client credits gold itself.
				P_CZ_SplitEquip_Req req = new P_CZ_SplitEquip_Req();
				request.Read(ref req);
				SynthesizationInfo info = DataReaderClassEx<SynthesizationInfo, SynthesizationInfo_Reader>.getInstance().getInfo((int)req.splitID.GetValue());
				Replies.Take(list, world.Bag(), req.splitItemPos.GetValue(), 1);
				foreach (SyntheItem output in info.outputs)
				{
					if (output.body.item != null)
					{
						Replies.Give(list, output.body.item.itemType.GetValue(), output.body.item.count.GetValue());
					}
				}
				list.Add(new P_ZC_SplitEquip_Ack());
				replies = list;
				break;
			}
			case P_CZ_UpgradeExclusiveEquip_Req.PROTO_ID:
			{
				// The hero's exclusive equipment (its packet's place 0) becomes the rule's output, for
				// the rule's other items out of the bag (SynthesizationInfo); the client pays the gold.
				P_CZ_UpgradeExclusiveEquip_Req req = new P_CZ_UpgradeExclusiveEquip_Req();
				request.Read(ref req);
				uint heroId = req.heroID.GetValue();
				SynthesizationInfo info = DataReaderClassEx<SynthesizationInfo, SynthesizationInfo_Reader>.getInstance().getInfo((int)req.equipSynthID.GetValue());
				SortedDictionary<ushort, Item> worn = world.Bag((byte)ItemPacketType.IPT_HERO, heroId);
				Item exclusive;
				worn.TryGetValue(0, out exclusive);
				foreach (SyntheItem input in info.inputs)
				{
					if (input.body.item != null && (exclusive == null || input.body.item.itemType.GetValue() != exclusive.typeID.GetValue()))
					{
						Replies.TakeType(list, input.body.item.itemType.GetValue(), input.body.item.count.GetValue());
					}
				}
				SyntheItem made = info.outputs.Find(o => o.body.item != null);
				if (made != null)
				{
					worn[0] = World.Equip(0, made.body.item.itemType.GetValue());
					list.Add(Replies.Changed(ItemPacketType.IPT_HERO, heroId, worn[0]));
				}
				list.Add(new P_ZC_UpgradeExclusiveEquip_Ack());
				replies = list;
				break;
			}
			case P_CZ_EnhenceEquip_Req.PROTO_ID:
			{
				// The fed equipment's experience (EquipmentInfo.convertExp) into the target, whose level
				// rises by its quality's experience levels (EquipExpInfo); the fed ones are gone.
				P_CZ_EnhenceEquip_Req req = new P_CZ_EnhenceEquip_Req();
				request.Read(ref req);
				uint exp = 0;
				foreach (EquipPosData src in req.srcEquipPos)
				{
					Item fed = Replies.ItemAt(src);
					if (fed != null)
					{
						EquipmentInfo fedInfo = DataReaderClassEx<EquipmentInfo, EquipmentInfo_Reader>.getInstance().getInfo((int)fed.typeID.GetValue());
						exp += fedInfo.convertExp.GetValue() + (fed.data.body.equipment != null ? fed.data.body.equipment.exp.GetValue() : 0);
						Replies.Remove(list, src);
					}
				}
				Item target = Replies.ItemAt(req.destEquipPos);
				if (target != null && target.data.body.equipment != null)
				{
					ItemData.BODY.Equipment equipment = target.data.body.equipment;
					EquipmentInfo info = DataReaderClassEx<EquipmentInfo, EquipmentInfo_Reader>.getInstance().getInfo((int)target.typeID.GetValue());
					EquipExpInfo levels = DataReaderClassEx<EquipExpInfo, EquipExpInfo_Reader>.getInstance().getInfo(info.quality.GetValue());
					uint total = equipment.exp.GetValue() + exp;
					byte level = equipment.level.GetValue();
					while (levels != null && level - 1 < levels.expList.Count && total >= levels.expList[level - 1].needExp.GetValue())
					{
						total -= levels.expList[level - 1].needExp.GetValue();
						level++;
					}
					equipment.exp.SetValue(total);
					equipment.level.SetValue(level);
					list.Add(Replies.Changed(req.destEquipPos, target));
				}
				list.Add(new P_ZC_EnhenceEquip_Ack());
				replies = list;
				break;
			}
			case P_CZ_SellItem_Req.PROTO_ID:
			{
				P_CZ_SellItem_Req req = new P_CZ_SellItem_Req();
				request.Read(ref req);
				Replies.Take(list, world.Bag(), req.pos.GetValue(), req.count.GetValue());
				list.Add(new P_ZC_SellItem_Ack());
				replies = list;
				break;
			}
			case P_CZ_EvolveHero_Req.PROTO_ID:
			{
				// The evolve starts (the client pays and keeps its timer).
				P_CZ_EvolveHero_Req req = new P_CZ_EvolveHero_Req();
				request.Read(ref req);
				P_ZC_EvolveHero_Ack ack = new P_ZC_EvolveHero_Ack();
				ack.heroIndex.SetValue(req.heroIndex.GetValue());
				replies = Replies.One(ack);
				break;
			}
			case P_CZ_CompleteHeroEvolve_Req.PROTO_ID:
			{
				// The hero becomes its next stage.
				P_CZ_CompleteHeroEvolve_Req req = new P_CZ_CompleteHeroEvolve_Req();
				request.Read(ref req);
				Hero hero = world.FindHeroByIndex(req.oldHeroIndex.GetValue());
				if (hero != null)
				{
					hero.unitIndex.SetValue(req.newHeroIndex.GetValue());
					list.Add(Replies.Changed(hero));
				}
				P_ZC_CompleteHeroEvolve_Ack ack = new P_ZC_CompleteHeroEvolve_Ack();
				ack.instID.SetValue(req.instID.GetValue());
				list.Add(ack);
				replies = list;
				break;
			}
			case P_CZ_UseExpItem_Req.PROTO_ID:
			{
				// One EXP item's experience (ExpUseInfo) to the hero (the request names the count the
				// player holds); the hero rises past each level L whose experience it now has
				// (ExpInfoC's NeedExp of levels 1 to L in all), up to the top level (GlobalInfo 1),
				// told by the level-up notice.
				P_CZ_UseExpItem_Req req = new P_CZ_UseExpItem_Req();
				request.Read(ref req);
				Hero hero = world.FindHero(req.heroID.GetValue());
				ExpUseInfo info = DataReaderClassEx<ExpUseInfo, ExpUseInfo_Reader>.getInstance().getInfo((int)req.itemID.GetValue());
				Replies.TakeType(list, req.itemID.GetValue(), 1);
				hero.experience.SetValue(hero.experience.GetValue() + info.effect.GetValue());
				byte level = hero.unitLevel.GetValue();
				uint maxLevel = uint.Parse(GlobalInfo_Reader.getInstance().getInfo(1).Value.GetValue());
				while (level < maxLevel && ExpInfoC_Reader.getInstance().getInfo(level) != null && hero.experience.GetValue() >= ExpInfoC_Reader.getAmount(level))
				{
					level++;
				}
				P_ZC_HeroLevelUp_Ntf levelUp = new P_ZC_HeroLevelUp_Ntf();
				levelUp.heroTypeIndex.SetValue(hero.unitIndex.GetValue());
				levelUp.UpLvNum.SetValue((byte)(level - hero.unitLevel.GetValue()));
				levelUp.curExp.SetValue((ushort)hero.experience.GetValue());
				hero.unitLevel.SetValue(level);
				list.Add(Replies.Changed(hero));
				if (levelUp.UpLvNum.GetValue() > 0)
				{
					list.Add(levelUp);
				}
				list.Add(new P_ZC_UseExpItem_Ack());
				replies = list;
				break;
			}
			}
		}

		/// <summary>
		/// The hero's change notice, with the hero as the World holds it.
		/// </summary>
		private static P_ZC_HeroInfoChange_Ntf Changed(Hero hero)
		{
			P_ZC_HeroInfoChange_Ntf change = new P_ZC_HeroInfoChange_Ntf();
			change.heroInfo = hero.DeepClone();
			return change;
		}

		/// <summary>
		/// A packet's change notice for one item (a count of 0: the place emptied).
		/// </summary>
		private static P_ZC_ItemChanged_Ntf Changed(ItemPacketType type, uint id, Item item)
		{
			P_ZC_ItemChanged_Ntf changed = new P_ZC_ItemChanged_Ntf();
			changed.bag.type.SetValue((byte)type);
			changed.bag.id.SetValue(id);
			changed.infos.Add(item.DeepClone());
			return changed;
		}

		private static P_ZC_ItemChanged_Ntf Changed(EquipPosData pos, Item item)
		{
			return pos.packetType.GetValue() == (byte)ItemPacketType.IPT_HERO
				? Replies.Changed(ItemPacketType.IPT_HERO, pos.body.heroPacket.HeroInstanceID.GetValue(), item)
				: Replies.Changed(ItemPacketType.IPT_CHARACTER, Replies.CharID, item);
		}

		private static Item ItemAt(EquipPosData pos)
		{
			Item item;
			SortedDictionary<ushort, Item> bag = pos.packetType.GetValue() == (byte)ItemPacketType.IPT_HERO
				? Replies.World.Bag((byte)ItemPacketType.IPT_HERO, pos.body.heroPacket.HeroInstanceID.GetValue())
				: Replies.World.Bag();
			ushort at = pos.packetType.GetValue() == (byte)ItemPacketType.IPT_HERO ? pos.body.heroPacket.pos.GetValue() : pos.body.characterPacket.pos.GetValue();
			return bag.TryGetValue(at, out item) ? item : null;
		}

		private static void Remove(List<ProtocolBase> list, EquipPosData pos)
		{
			Item item = Replies.ItemAt(pos);
			if (pos.packetType.GetValue() == (byte)ItemPacketType.IPT_HERO)
			{
				Replies.World.Bag((byte)ItemPacketType.IPT_HERO, pos.body.heroPacket.HeroInstanceID.GetValue()).Remove(item.pos.GetValue());
			}
			else
			{
				Replies.World.Bag().Remove(item.pos.GetValue());
			}
			Item gone = item.DeepClone();
			gone.count.SetValue(0);
			list.Add(Replies.Changed(pos, gone));
		}

		/// <summary>
		/// count of the item at pos out of the bag.
		/// </summary>
		private static void Take(List<ProtocolBase> list, SortedDictionary<ushort, Item> bag, ushort pos, ushort count)
		{
			Item item;
			if (!bag.TryGetValue(pos, out item))
			{
				return;
			}
			ushort left = (ushort)Math.Max(0, item.count.GetValue() - count);
			item.count.SetValue(left);
			if (left == 0)
			{
				bag.Remove(pos);
			}
			list.Add(Replies.Changed(ItemPacketType.IPT_CHARACTER, Replies.CharID, item));
		}

		/// <summary>
		/// count items of the type out of the player's bag, from its first stacks on.
		/// </summary>
		private static void TakeType(List<ProtocolBase> list, uint typeId, uint count)
		{
			SortedDictionary<ushort, Item> bag = Replies.World.Bag();
			foreach (Item item in new List<Item>(bag.Values))
			{
				if (count > 0 && item.typeID.GetValue() == typeId)
				{
					ushort taken = (ushort)Math.Min(count, item.count.GetValue());
					Replies.Take(list, bag, item.pos.GetValue(), taken);
					count -= taken;
				}
			}
		}

		/// <summary>
		/// count items of the type into the player's bag: on its stack when it stacks, else at the
		/// first free places (equipment and scrolls as their category is, ItemInfo).
		/// </summary>
		private static void Give(List<ProtocolBase> list, uint typeId, uint count)
		{
			SortedDictionary<ushort, Item> bag = Replies.World.Bag();
			ItemInfo info = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance().getInfo((int)typeId);
			byte category = info != null ? info.category.GetValue() : (byte)ItemCategory.IC_NORMAL;
			if (category == (byte)ItemCategory.IC_NORMAL || category == (byte)ItemCategory.IC_SCROLL)
			{
				Item stack = new List<Item>(bag.Values).Find(i => i.typeID.GetValue() == typeId);
				if (stack == null)
				{
					ushort pos = Replies.FreePos(bag, 0);
					stack = category == (byte)ItemCategory.IC_SCROLL ? World.Scroll(pos, typeId, 0) : World.Stack(pos, typeId, 0);
					bag[pos] = stack;
				}
				stack.count.SetValue((ushort)(stack.count.GetValue() + count));
				list.Add(Replies.Changed(ItemPacketType.IPT_CHARACTER, Replies.CharID, stack));
				return;
			}
			for (uint i = 0; i < count; i++)
			{
				ushort pos = Replies.FreePos(bag, 0);
				bag[pos] = World.Equip(pos, typeId);
				list.Add(Replies.Changed(ItemPacketType.IPT_CHARACTER, Replies.CharID, bag[pos]));
			}
		}

		internal static ushort FreePos(SortedDictionary<ushort, Item> bag, ushort from)
		{
			ushort pos = from;
			while (bag.ContainsKey(pos))
			{
				pos++;
			}
			return pos;
		}

		/// <summary>
		/// The item from one packet to the first free place of another (from place first on).
		/// </summary>
		private static void Move(List<ProtocolBase> list, Item item, SortedDictionary<ushort, Item> from, ItemPacketType fromType, uint fromId,
			SortedDictionary<ushort, Item> to, ItemPacketType toType, uint toId, ushort first)
		{
			from.Remove(item.pos.GetValue());
			Item gone = item.DeepClone();
			gone.count.SetValue(0);
			list.Add(Replies.Changed(fromType, fromId, gone));
			ushort pos = Replies.FreePos(to, first);
			item.pos.SetValue(pos);
			to[pos] = item;
			list.Add(Replies.Changed(toType, toId, item));
		}

		/// <summary>
		/// The items of a cost out of the bag (the client pays gold, crystal and diamonds itself).
		/// </summary>
		private static void Pay(List<ProtocolBase> list, CostInfo cost)
		{
			foreach (CostContentInfo detail in cost.costDetails)
			{
				if (detail.body.item != null)
				{
					Replies.TakeType(list, detail.body.item.itemType.GetValue(), detail.body.item.count.GetValue());
				}
			}
		}

		private static void Synthesize(List<ProtocolBase> list, SynthesizationInfo info)
		{
			foreach (SyntheItem input in info.inputs)
			{
				if (input.body.item != null)
				{
					Replies.TakeType(list, input.body.item.itemType.GetValue(), input.body.item.count.GetValue());
				}
			}
			foreach (SyntheItem output in info.outputs)
			{
				if (output.body.item != null)
				{
					Replies.Give(list, output.body.item.itemType.GetValue(), output.body.item.count.GetValue());
				}
			}
		}

		/// <summary>
		/// A new hero's packet with the exclusive equipment of its stage (HeroEvolveChangeInfo).
		/// </summary>
		private static void GiveExclusive(Hero hero)
		{
			HeroEvolveChangeInfo evolve = DataReaderClassEx<HeroEvolveChangeInfo, HeroEvolveChangeInfo_Reader>.getInstance().getInfo(hero.unitIndex.GetValue());
			if (evolve != null && evolve.needExclusiveEquips.Count > 0)
			{
				Replies.World.Bag((byte)ItemPacketType.IPT_HERO, hero.heroInstanceId.GetValue())[0] = World.Equip(0, evolve.needExclusiveEquips[0].GetValue());
			}
		}
	}
}
