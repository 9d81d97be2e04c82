// Stand-in of the game's servers: what the player holds of the army group's jobs (heroes, their
// item packets and the player's bag, the barracks' stock, the house) and what the player's
// requests changed in this run.
using System;
using System.Collections.Generic;
using inch.dramevo;

namespace GameServer
{
	public partial class World
	{
		public const uint RoyInstance = 7001;
		public const ushort Roy = 2001;
		public const uint HeroInstance = 7002;
		public const ushort HeroIndex = 2041;
		public const uint HouseID = 9;
		public const uint WarehouseID = 11;
		public const uint AttackTechID = 12;
		public const ushort Soldier = 101;
		public const ushort BarracksStock = 3;
		public const ushort ExpItems = 50;

		/// <summary>
		/// The player's heroes as LoadHeroInfo lists them.
		/// </summary>
		public readonly List<Hero> Heroes = new List<Hero>();

		/// <summary>
		/// The item packets by their type and id (the player's bag: IPT_CHARACTER and the character's
		/// id; a hero's: IPT_HERO and its instance id), each by position.
		/// </summary>
		public readonly Dictionary<(byte, uint), SortedDictionary<ushort, Item>> Packets = new Dictionary<(byte, uint), SortedDictionary<ushort, Item>>();

		/// <summary>
		/// The leadership skills of the last wash, by hero index, until the player keeps or drops them.
		/// </summary>
		public readonly Dictionary<ushort, List<LeadershipAttr>> WashedSkills = new Dictionary<ushort, List<LeadershipAttr>>();

		/// <summary>
		/// The units researched (their level) and their skills learned, by unit; a unit not held
		/// is at level 1.
		/// </summary>
		public readonly Dictionary<ushort, byte> UnitLevels = new Dictionary<ushort, byte>();

		public readonly Dictionary<ushort, byte> UnitSkillLevels = new Dictionary<ushort, byte>();

		/// <summary>
		/// The lineup the player saved last (template 0).
		/// </summary>
		public List<ArmyInfo> CombatTemplate = new List<ArmyInfo>();

		partial void SeedArmy()
		{
			// Roy, and hero 2041 with its exclusive equipment (7101) and two leadership skills.
			Hero roy = World.NewHero(World.RoyInstance, World.Roy);
			roy.battleAttribute.attack.SetValue(40);
			roy.battleAttribute.defence.SetValue(10);
			roy.battleAttribute.maxHP.SetValue(400);
			this.Heroes.Add(roy);
			this.Heroes.Add(World.NewHero(World.HeroInstance, World.HeroIndex));
			this.Bag((byte)ItemPacketType.IPT_HERO, World.HeroInstance)[0] = World.Equip(0, 7101);
			this.FindHero(World.HeroInstance).leadershipSkillVec.AddRange(new[] { World.Leadership(1, 1, 1), World.Leadership(2, 2, 1) });
			// The bag: the alliance's founding item, iron, EXP items (enough to raise a hero from
			// level 1 to 10, its first evolve), hero 2041's stones.
			SortedDictionary<ushort, Item> bag = this.Bag();
			bag[0] = World.Stack(0, 1002, 1);
			bag[1] = World.Stack(1, 5001, 10);
			bag[2] = World.Stack(2, 8001, World.ExpItems);
			bag[3] = World.Stack(3, 6041, 30);
			// The soldier's fragments and skill stones, which its research and skill take.
			bag[5] = World.Stack(5, 6101, 5);
			bag[6] = World.Stack(6, 6102, 5);
			// The swords and the sword scroll that the smithy and the heroes' gear act on, hero
			// 2051's stones (its exchange) and rune stones (an exclusive equipment's skill or its
			// upgrade, not both).
			bag[7] = World.Equip(7, 3001);
			bag[8] = World.Equip(8, 3002);
			bag[9] = World.Scroll(9, 4001, 1);
			bag[10] = World.Stack(10, 6051, 10);
			bag[11] = World.Stack(11, 7002, 5);
			// The infantry barracks with soldiers in stock (a count, then each unit, the time of its
			// last refill and the number), and a house for their population.
			List<byte> stock = new List<byte> { 1 };
			stock.AddRange(BitConverter.GetBytes(World.Soldier));
			stock.AddRange(BitConverter.GetBytes((uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds()));
			stock.AddRange(BitConverter.GetBytes(World.BarracksStock));
			this.FindBuilding(Replies.BarracksID).data_bin.SetValue(stock);
			this.Buildings.Add(World.Building(World.HouseID, 9, 1, 9));
			// The warehouse, which shows the bag.
			this.Buildings.Add(World.Building(World.WarehouseID, 27, 1, 11));
			// The attack technology, which researches the soldier and its skill.
			this.Buildings.Add(World.Building(World.AttackTechID, 16, 1, 12));
		}

		/// <summary>
		/// The item packet of that type and id (the player's bag when none is given), made empty when new.
		/// </summary>
		public SortedDictionary<ushort, Item> Bag(byte type = (byte)ItemPacketType.IPT_CHARACTER, uint id = Replies.CharID)
		{
			SortedDictionary<ushort, Item> bag;
			if (!this.Packets.TryGetValue((type, id), out bag))
			{
				bag = new SortedDictionary<ushort, Item>();
				this.Packets[(type, id)] = bag;
			}
			return bag;
		}

		public Hero FindHero(uint instanceId)
		{
			return this.Heroes.Find(h => h.heroInstanceId.GetValue() == instanceId);
		}

		public Hero FindHeroByIndex(ushort unitIndex)
		{
			return this.Heroes.Find(h => h.unitIndex.GetValue() == unitIndex);
		}

		public static Hero NewHero(uint instanceId, ushort unitIndex)
		{
			Hero hero = new Hero();
			hero.heroInstanceId.SetValue(instanceId);
			hero.unitIndex.SetValue(unitIndex);
			hero.unitLevel.SetValue(1);
			hero.starLevel.SetValue(1);
			hero.activeSkillLevel.SetValue(1);
			hero.hasBattleAttribute.SetValue(1);
			hero.battleAttribute.attack.SetValue(120);
			hero.battleAttribute.maxHP.SetValue(900);
			return hero;
		}

		public static LeadershipAttr Leadership(byte slot, ushort skill, byte level)
		{
			LeadershipAttr attr = new LeadershipAttr();
			attr.slotID.SetValue(slot);
			attr.skillID.SetValue(skill);
			attr.skillLevel.SetValue(level);
			return attr;
		}

		public static Item Stack(ushort pos, uint typeId, ushort count)
		{
			Item item = new Item();
			item.pos.SetValue(pos);
			item.typeID.SetValue(typeId);
			item.count.SetValue(count);
			item.data.category.SetValue((byte)ItemCategory.IC_NORMAL);
			return item;
		}

		public static Item Equip(ushort pos, uint typeId)
		{
			Item item = World.Stack(pos, typeId, 1);
			item.data.category.SetValue((byte)ItemCategory.IC_EQUIPMENT);
			item.data.body.equipment = new ItemData.BODY.Equipment();
			item.data.body.equipment.level.SetValue(1);
			return item;
		}

		public static Item Scroll(ushort pos, uint typeId, ushort count)
		{
			Item item = World.Stack(pos, typeId, count);
			item.data.category.SetValue((byte)ItemCategory.IC_SCROLL);
			item.data.body.scroll = new ItemData.BODY.Scroll();
			return item;
		}
	}
}
