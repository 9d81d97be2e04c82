/// <summary>
/// Holds fixed area shapes as static arrays of OffsetDataMeta pairs, and each array lists every
/// cell of one shape as a two-number offset around the origin (0, 0). There are no methods, so
/// callers read a field directly. Every field is a public static array, so its elements are
/// writable, and any change is seen by every reader for the rest of the process. Several fields
/// hold identical cell sets, but each is its own array, so editing one shape never updates its
/// twins. Each bracketed length must equal its initializer count, or the file will not compile.
/// </summary>
public struct AOE_Range_Define
{
	//菱形
	public static OffsetDataMeta[] RoyDiamondCells = new OffsetDataMeta[11]{
        //第0行
        new OffsetDataMeta(0, 1),new OffsetDataMeta(0,2),
        //第1行
        new OffsetDataMeta(1, 1),new OffsetDataMeta(1, 2),new OffsetDataMeta(1, 0),new OffsetDataMeta(1, -1),
        //第2行
        new OffsetDataMeta(2, 1),new OffsetDataMeta(2, 0),
        //第0行
        new OffsetDataMeta(0, -1),
        //-1行
        new OffsetDataMeta(-1, 1), new OffsetDataMeta(-1, 0),
    };

	/// <summary>
	/// 精灵僧侣近战攻击范围
	/// </summary>
	public static OffsetDataMeta[] ElfPriest_ATK = new OffsetDataMeta[20]{
        //第1行
        new OffsetDataMeta(-1, 2),new OffsetDataMeta(0, 2),new OffsetDataMeta(1, 2),
        //第2行
        new OffsetDataMeta(-2, 1),new OffsetDataMeta(-1, 1),new OffsetDataMeta(0, 1),new OffsetDataMeta(1, 1),new OffsetDataMeta(2, 1),
        //第3行
        new OffsetDataMeta(-2, 0),new OffsetDataMeta(-1, 0),new OffsetDataMeta(1, 0),new OffsetDataMeta(2, 0),
        //第4行
        new OffsetDataMeta(-2, -1),new OffsetDataMeta(-1, -1),new OffsetDataMeta(0, -1),new OffsetDataMeta(1, -1),new OffsetDataMeta(2, -1),
        //第5行
        new OffsetDataMeta(-1, -2),new OffsetDataMeta(0, -2),new OffsetDataMeta(1, -2),
    };

	/// <summary>
	/// 精灵魔法师技能释放范围
	/// </summary>
	public static OffsetDataMeta[] ElfMage_Skill = new OffsetDataMeta[8]{
        //第1行
        new OffsetDataMeta(-1, 1),new OffsetDataMeta(0, 1),new OffsetDataMeta(1, 1),
        //第2行
        new OffsetDataMeta(-1, 0), new OffsetDataMeta(1, 0),
        //第4行
        new OffsetDataMeta(-1, -1), new OffsetDataMeta(0, -1),new OffsetDataMeta(1, -1),
    };

	/// <summary>
	/// 矮人飞空艇
	/// </summary>
	public static OffsetDataMeta[] DwarfCopter_Skill = new OffsetDataMeta[12]{
        //第0行
        new OffsetDataMeta(0, 2),
        //第1行
        new OffsetDataMeta(-1,1), new OffsetDataMeta(0,1),new OffsetDataMeta(1,1),
        //第2行
        new OffsetDataMeta(-2,0), new OffsetDataMeta(-1,0),new OffsetDataMeta(1,0),new OffsetDataMeta(2,0),
        //第4行
        new OffsetDataMeta(-1, -1), new OffsetDataMeta(0, -1),new OffsetDataMeta(1, -1),
        //第-2行
        new OffsetDataMeta(0, -2),
    };

	/// <summary>
	/// 投石车
	/// </summary>
	public static OffsetDataMeta[] Catapult_Skill = new OffsetDataMeta[12]{
        //第0行
        new OffsetDataMeta(0, 2),
        //第1行
        new OffsetDataMeta(-1,1), new OffsetDataMeta(0,1),new OffsetDataMeta(1,1),
        //第2行
        new OffsetDataMeta(-2,0), new OffsetDataMeta(-1,0),new OffsetDataMeta(1,0),new OffsetDataMeta(2,0),
        //第4行
        new OffsetDataMeta(-1, -1), new OffsetDataMeta(0, -1),new OffsetDataMeta(1, -1),
        //第-2行
        new OffsetDataMeta(0, -2),
    };

	/// <summary>
	/// 钢铁巨人
	/// </summary>
	public static OffsetDataMeta[] SteamGiant_Skill = new OffsetDataMeta[20]{
        //第1行
        new OffsetDataMeta(-1, 2),new OffsetDataMeta(0, 2),new OffsetDataMeta(1, 2),
        //第2行
        new OffsetDataMeta(-2, 1),new OffsetDataMeta(-1, 1),new OffsetDataMeta(0, 1),new OffsetDataMeta(1, 1),new OffsetDataMeta(2, 1),
        //第3行
        new OffsetDataMeta(-2, 0),new OffsetDataMeta(-1, 0),new OffsetDataMeta(1, 0),new OffsetDataMeta(2, 0),
        //第4行
        new OffsetDataMeta(-2, -1),new OffsetDataMeta(-1, -1),new OffsetDataMeta(0, -1),new OffsetDataMeta(1, -1),new OffsetDataMeta(2, -1),
        //第5行
        new OffsetDataMeta(-1, -2),new OffsetDataMeta(0, -2),new OffsetDataMeta(1, -2),
    };

	/// <summary>
	/// 恶魔赤龙近战攻击范围
	/// </summary>
	public static OffsetDataMeta[] DevilDragon_ATK = new OffsetDataMeta[20]{
        //第1行
        new OffsetDataMeta(-1, 2),new OffsetDataMeta(0, 2),new OffsetDataMeta(1, 2),
        //第2行
        new OffsetDataMeta(-2, 1),new OffsetDataMeta(-1, 1),new OffsetDataMeta(0, 1),new OffsetDataMeta(1, 1),new OffsetDataMeta(2, 1),
        //第3行
        new OffsetDataMeta(-2, 0),new OffsetDataMeta(-1, 0),new OffsetDataMeta(1, 0),new OffsetDataMeta(2, 0),
        //第4行
        new OffsetDataMeta(-2, -1),new OffsetDataMeta(-1, -1),new OffsetDataMeta(0, -1),new OffsetDataMeta(1, -1),new OffsetDataMeta(2, -1),
        //第5行
        new OffsetDataMeta(-1, -2),new OffsetDataMeta(0, -2),new OffsetDataMeta(1, -2),
    };

	/// <summary>
	/// 黑暗勇者技能释放范围
	/// </summary>
	public static OffsetDataMeta[] DarkLord_ATK = new OffsetDataMeta[11]{
        //第0行
        new OffsetDataMeta(0, 2), new OffsetDataMeta(1, 2),
        //第1行
        new OffsetDataMeta(-1, 1), new OffsetDataMeta(0, 1),new OffsetDataMeta(1, 1), new OffsetDataMeta(2, 1),
        //第2行
        new OffsetDataMeta(-1, 0), new OffsetDataMeta(1, 0), new OffsetDataMeta(2, 0),
        //第4行
        new OffsetDataMeta(0, -1), new OffsetDataMeta(1, -1),
    };

	/// <summary>
	/// 南瓜人技能释放范围
	/// </summary>
	public static OffsetDataMeta[] PumpkinHeadDying_Skill = new OffsetDataMeta[11]{
        //第0行
        new OffsetDataMeta(0, 2), new OffsetDataMeta(1, 2),
        //第1行
        new OffsetDataMeta(-1, 1), new OffsetDataMeta(0, 1),new OffsetDataMeta(1, 1), new OffsetDataMeta(2, 1),
        //第2行
        new OffsetDataMeta(-1, 0), new OffsetDataMeta(1, 0), new OffsetDataMeta(2, 0),
        //第4行
        new OffsetDataMeta(0, -1), new OffsetDataMeta(1, -1),
    };

	/// <summary>
	/// 电击墙
	/// </summary>
	public static OffsetDataMeta[] ElectricWall_ATK = new OffsetDataMeta[8]{
        //第1行
        new OffsetDataMeta(-1, 1),new OffsetDataMeta(0, 1),new OffsetDataMeta(1, 1),
        //第2行
        new OffsetDataMeta(-1, 0), new OffsetDataMeta(1, 0),
        //第4行
        new OffsetDataMeta(-1, -1), new OffsetDataMeta(0, -1),new OffsetDataMeta(1, -1),
    };

	/// <summary>
	/// 狙击塔
	/// </summary>
	public static OffsetDataMeta[] SniperTower_ATK = new OffsetDataMeta[12]{
        //第0行
        new OffsetDataMeta(0, 2),
        //第1行
        new OffsetDataMeta(-1,1), new OffsetDataMeta(0,1),new OffsetDataMeta(1,1),
        //第2行
        new OffsetDataMeta(-2,0), new OffsetDataMeta(-1,0),new OffsetDataMeta(1,0),new OffsetDataMeta(2,0),
        //第4行
        new OffsetDataMeta(-1, -1), new OffsetDataMeta(0, -1),new OffsetDataMeta(1, -1),
        //第-2行
        new OffsetDataMeta(0, -2),
    };

	/// <summary>
	/// Twenty cells: every offset whose two values each lie in -2..2, minus the origin and minus
	/// the four corners (±2, ±2). This is the same as keeping the cells with |first| + |second| ≤
	/// 3. Rows run by second value from 2 down to -2 and hold 3, 5, 4, 5, 3 cells; the middle row
	/// is one short because (0, 0) is skipped. ElfPriest_ATK, SteamGiant_Skill, DevilDragon_ATK and
	/// MiasmaTrap_Skill list the same cells in the same order.
	/// </summary>
	public static OffsetDataMeta[] Landmine = new OffsetDataMeta[20]{
        //第1行
        new OffsetDataMeta(-1, 2),new OffsetDataMeta(0, 2),new OffsetDataMeta(1, 2),
        //第2行
        new OffsetDataMeta(-2, 1),new OffsetDataMeta(-1, 1),new OffsetDataMeta(0, 1),new OffsetDataMeta(1, 1),new OffsetDataMeta(2, 1),
        //第3行
        new OffsetDataMeta(-2, 0),new OffsetDataMeta(-1, 0),new OffsetDataMeta(1, 0),new OffsetDataMeta(2, 0),
        //第4行
        new OffsetDataMeta(-2, -1),new OffsetDataMeta(-1, -1),new OffsetDataMeta(0, -1),new OffsetDataMeta(1, -1),new OffsetDataMeta(2, -1),
        //第5行
        new OffsetDataMeta(-1, -2),new OffsetDataMeta(0, -2),new OffsetDataMeta(1, -2),
    };

	/// <summary>
	/// Sixty-eight cells filling the 9 by 9 block where both values lie in -4..4, with the corners
	/// trimmed so that |first| + |second| ≤ 6 and with the origin left out. From second value 4
	/// down to -4 the row widths are 5, 7, 9, 9, 8, 9, 9, 7, 5. For example, (4, 2) sums to 6 and
	/// is kept, while (4, 3) sums to 7 and is absent. Adding or removing a cell means changing the
	/// 68 as well.
	/// </summary>
	public static OffsetDataMeta[] FrostTrap = new OffsetDataMeta[68]{
        //第0行
        new OffsetDataMeta(-2, 4), new OffsetDataMeta(-1, 4), new OffsetDataMeta(0, 4), new OffsetDataMeta(1, 4), new OffsetDataMeta(2, 4),
        //第1行
        new OffsetDataMeta(-3, 3), new OffsetDataMeta(-2, 3), new OffsetDataMeta(-1, 3), new OffsetDataMeta(0, 3), new OffsetDataMeta(1, 3),
        new OffsetDataMeta(2, 3), new OffsetDataMeta(3, 3),
        //第2行
        new OffsetDataMeta(-4, 2), new OffsetDataMeta(-3, 2), new OffsetDataMeta(-2, 2), new OffsetDataMeta(-1, 2), new OffsetDataMeta(0, 2),
        new OffsetDataMeta(1, 2), new OffsetDataMeta(2, 2), new OffsetDataMeta(3, 2), new OffsetDataMeta(4, 2),
        //第3行
        new OffsetDataMeta(-4, 1), new OffsetDataMeta(-3, 1), new OffsetDataMeta(-2, 1), new OffsetDataMeta(-1, 1), new OffsetDataMeta(0, 1),
        new OffsetDataMeta(1, 1), new OffsetDataMeta(2, 1), new OffsetDataMeta(3, 1), new OffsetDataMeta(4, 1),
        //第4行
        new OffsetDataMeta(-4, 0), new OffsetDataMeta(-3, 0), new OffsetDataMeta(-2, 0), new OffsetDataMeta(-1, 0),
        new OffsetDataMeta(1, 0), new OffsetDataMeta(2, 0), new OffsetDataMeta(3, 0), new OffsetDataMeta(4, 0),
        //第5行
        new OffsetDataMeta(-4, -1), new OffsetDataMeta(-3, -1), new OffsetDataMeta(-2, -1), new OffsetDataMeta(-1, -1), new OffsetDataMeta(0, -1),
        new OffsetDataMeta(1, -1), new OffsetDataMeta(2, -1), new OffsetDataMeta(3, -1), new OffsetDataMeta(4, -1),
        //第6行
        new OffsetDataMeta(-4, -2), new OffsetDataMeta(-3, -2), new OffsetDataMeta(-2, -2), new OffsetDataMeta(-1, -2), new OffsetDataMeta(0, -2),
        new OffsetDataMeta(1, -2), new OffsetDataMeta(2, -2), new OffsetDataMeta(3, -2), new OffsetDataMeta(4, -2),
        //第7行
        new OffsetDataMeta(-3, -3), new OffsetDataMeta(-2, -3), new OffsetDataMeta(-1, -3), new OffsetDataMeta(0, -3), new OffsetDataMeta(1, -3),
        new OffsetDataMeta(2, -3), new OffsetDataMeta(3, -3),
        //第8行
        new OffsetDataMeta(-2, -4), new OffsetDataMeta(-1, -4), new OffsetDataMeta(0, -4), new OffsetDataMeta(1, -4), new OffsetDataMeta(2, -4),
    };

	/// <summary>
	/// Same 68 cells in the same order as FrostTrap, but held in a separate array. Changing an
	/// element here leaves FrostTrap untouched, so the two must be edited together if they are
	/// meant to stay alike.
	/// </summary>
	public static OffsetDataMeta[] HomingMissile = new OffsetDataMeta[68]{
        //第0行
        new OffsetDataMeta(-2, 4), new OffsetDataMeta(-1, 4), new OffsetDataMeta(0, 4), new OffsetDataMeta(1, 4), new OffsetDataMeta(2, 4),
        //第1行
        new OffsetDataMeta(-3, 3), new OffsetDataMeta(-2, 3), new OffsetDataMeta(-1, 3), new OffsetDataMeta(0, 3), new OffsetDataMeta(1, 3),
        new OffsetDataMeta(2, 3), new OffsetDataMeta(3, 3),
        //第2行
        new OffsetDataMeta(-4, 2), new OffsetDataMeta(-3, 2), new OffsetDataMeta(-2, 2), new OffsetDataMeta(-1, 2), new OffsetDataMeta(0, 2),
        new OffsetDataMeta(1, 2), new OffsetDataMeta(2, 2), new OffsetDataMeta(3, 2), new OffsetDataMeta(4, 2),
        //第3行
        new OffsetDataMeta(-4, 1), new OffsetDataMeta(-3, 1), new OffsetDataMeta(-2, 1), new OffsetDataMeta(-1, 1), new OffsetDataMeta(0, 1),
        new OffsetDataMeta(1, 1), new OffsetDataMeta(2, 1), new OffsetDataMeta(3, 1), new OffsetDataMeta(4, 1),
        //第4行
        new OffsetDataMeta(-4, 0), new OffsetDataMeta(-3, 0), new OffsetDataMeta(-2, 0), new OffsetDataMeta(-1, 0),
        new OffsetDataMeta(1, 0), new OffsetDataMeta(2, 0), new OffsetDataMeta(3, 0), new OffsetDataMeta(4, 0),
        //第5行
        new OffsetDataMeta(-4, -1), new OffsetDataMeta(-3, -1), new OffsetDataMeta(-2, -1), new OffsetDataMeta(-1, -1), new OffsetDataMeta(0, -1),
        new OffsetDataMeta(1, -1), new OffsetDataMeta(2, -1), new OffsetDataMeta(3, -1), new OffsetDataMeta(4, -1),
        //第6行
        new OffsetDataMeta(-4, -2), new OffsetDataMeta(-3, -2), new OffsetDataMeta(-2, -2), new OffsetDataMeta(-1, -2), new OffsetDataMeta(0, -2),
        new OffsetDataMeta(1, -2), new OffsetDataMeta(2, -2), new OffsetDataMeta(3, -2), new OffsetDataMeta(4, -2),
        //第7行
        new OffsetDataMeta(-3, -3), new OffsetDataMeta(-2, -3), new OffsetDataMeta(-1, -3), new OffsetDataMeta(0, -3), new OffsetDataMeta(1, -3),
        new OffsetDataMeta(2, -3), new OffsetDataMeta(3, -3),
        //第8行
        new OffsetDataMeta(-2, -4), new OffsetDataMeta(-1, -4), new OffsetDataMeta(0, -4), new OffsetDataMeta(1, -4), new OffsetDataMeta(2, -4),
    };

	/// <summary>
	/// Eight cells forming the ring that touches the origin on every side and corner: all offsets
	/// with both values in -1..1 except (0, 0). Every length-8 table in this struct holds this same
	/// ring in the same order, with rows running 1, 0, -1 by second value.
	/// </summary>
	public static OffsetDataMeta[] MiasmaTrap_ATK = new OffsetDataMeta[8]{
        //第1行
        new OffsetDataMeta(-1, 1),new OffsetDataMeta(0, 1),new OffsetDataMeta(1, 1),
        //第2行
        new OffsetDataMeta(-1, 0), new OffsetDataMeta(1, 0),
        //第4行
        new OffsetDataMeta(-1, -1), new OffsetDataMeta(0, -1),new OffsetDataMeta(1, -1),
    };

	/// <summary>
	/// Twenty-cell shape identical to Landmine, so this trap's two tables nest. All eight cells of
	/// MiasmaTrap_ATK are also listed here, and the twelve extra cells are those at distance 2 in
	/// either value with |first| + |second| ≤ 3, such as (2, 1) or (0, -2).
	/// </summary>
	public static OffsetDataMeta[] MiasmaTrap_Skill = new OffsetDataMeta[20]{
        //第1行
        new OffsetDataMeta(-1, 2),new OffsetDataMeta(0, 2),new OffsetDataMeta(1, 2),
        //第2行
        new OffsetDataMeta(-2, 1),new OffsetDataMeta(-1, 1),new OffsetDataMeta(0, 1),new OffsetDataMeta(1, 1),new OffsetDataMeta(2, 1),
        //第3行
        new OffsetDataMeta(-2, 0),new OffsetDataMeta(-1, 0),new OffsetDataMeta(1, 0),new OffsetDataMeta(2, 0),
        //第4行
        new OffsetDataMeta(-2, -1),new OffsetDataMeta(-1, -1),new OffsetDataMeta(0, -1),new OffsetDataMeta(1, -1),new OffsetDataMeta(2, -1),
        //第5行
        new OffsetDataMeta(-1, -2),new OffsetDataMeta(0, -2),new OffsetDataMeta(1, -2),
    };

	/// <summary>
	/// Nine cells: the full 3 by 3 block with both values in -1..1, listed as (0, 0) first and then
	/// the ring of eight. Only this table and PumpkinHead_Attack include the origin itself. Every
	/// other shape here leaves (0, 0) out, so a loop over a shape reaches the centre cell only when
	/// given one of these two arrays.
	/// </summary>
	public static OffsetDataMeta[] TreeMan_Attack = new OffsetDataMeta[9]{
        //第0行
        new OffsetDataMeta(0, 0),
        //第1行
        new OffsetDataMeta(-1,1), new OffsetDataMeta(0,1),new OffsetDataMeta(1,1),
        //第2行
        new OffsetDataMeta(-1,0), new OffsetDataMeta(1,0),
        //第4行
        new OffsetDataMeta(-1, -1), new OffsetDataMeta(0, -1),new OffsetDataMeta(1, -1),
    };

	/// <summary>
	/// Same nine cells in the same order as TreeMan_Attack, with the origin first. It differs from
	/// PumpkinHeadDying_Skill, which has eleven cells, excludes the origin and has first values
	/// ranging from -1 to 2.
	/// </summary>
	public static OffsetDataMeta[] PumpkinHead_Attack = new OffsetDataMeta[9]{
        //第0行
        new OffsetDataMeta(0, 0),
        //第1行
        new OffsetDataMeta(-1,1), new OffsetDataMeta(0,1),new OffsetDataMeta(1,1),
        //第2行
        new OffsetDataMeta(-1,0), new OffsetDataMeta(1,0),
        //第4行
        new OffsetDataMeta(-1, -1), new OffsetDataMeta(0, -1),new OffsetDataMeta(1, -1),
    };

	/// <summary>
	/// Ninety-six cells, the largest shape here: both values lie within -5..5, the corners are
	/// trimmed so that |first| + |second| ≤ 7, and the origin is left out. Row widths from second
	/// value 5 down to -5 are 5, 7, 9, 11, 11, 10, 11, 11, 9, 7, 5, which sum to 96. (5, 2) and (3,
	/// 4) each sum to 7 and are kept, while (5, 3) sums to 8 and is absent. Arrietty_Skill repeats
	/// these cells in the same order.
	/// </summary>
	public static OffsetDataMeta[] ElectricMagic = new OffsetDataMeta[96]{
        //第1行
        new OffsetDataMeta(-2, 5), new OffsetDataMeta(-1, 5), new OffsetDataMeta(0, 5), new OffsetDataMeta(1, 5),
        new OffsetDataMeta(2, 5),
        //第2行
        new OffsetDataMeta(-3, 4), new OffsetDataMeta(-2, 4), new OffsetDataMeta(-1, 4), new OffsetDataMeta(0, 4),
        new OffsetDataMeta(1, 4), new OffsetDataMeta(2, 4), new OffsetDataMeta(3, 4),
        //第3行
        new OffsetDataMeta(-4, 3), new OffsetDataMeta(-3, 3), new OffsetDataMeta(-2, 3), new OffsetDataMeta(-1, 3),
        new OffsetDataMeta(0, 3), new OffsetDataMeta(1, 3), new OffsetDataMeta(2, 3), new OffsetDataMeta(3, 3),
        new OffsetDataMeta(4, 3),
        //第4行
        new OffsetDataMeta(-5, 2), new OffsetDataMeta(-4, 2), new OffsetDataMeta(-3, 2), new OffsetDataMeta(-2, 2),
        new OffsetDataMeta(-1, 2), new OffsetDataMeta(0, 2), new OffsetDataMeta(1, 2), new OffsetDataMeta(2, 2),
        new OffsetDataMeta(3, 2), new OffsetDataMeta(4, 2), new OffsetDataMeta(5, 2),
        //第5行
        new OffsetDataMeta(-5, 1), new OffsetDataMeta(-4, 1), new OffsetDataMeta(-3, 1), new OffsetDataMeta(-2, 1),
        new OffsetDataMeta(-1, 1), new OffsetDataMeta(0, 1), new OffsetDataMeta(1, 1), new OffsetDataMeta(2, 1),
        new OffsetDataMeta(3, 1), new OffsetDataMeta(4, 1), new OffsetDataMeta(5, 1),
        //第6行
        new OffsetDataMeta(-5, 0), new OffsetDataMeta(-4, 0), new OffsetDataMeta(-3, 0), new OffsetDataMeta(-2, 0),
        new OffsetDataMeta(-1, 0), new OffsetDataMeta(1, 0), new OffsetDataMeta(2, 0), new OffsetDataMeta(3, 0),
        new OffsetDataMeta(4, 0), new OffsetDataMeta(5, 0),
        //第7行
        new OffsetDataMeta(-5, -1), new OffsetDataMeta(-4, -1), new OffsetDataMeta(-3, -1), new OffsetDataMeta(-2, -1),
        new OffsetDataMeta(-1, -1), new OffsetDataMeta(0, -1), new OffsetDataMeta(1, -1), new OffsetDataMeta(2, -1),
        new OffsetDataMeta(3, -1), new OffsetDataMeta(4, -1), new OffsetDataMeta(5, -1),
        //第8行
        new OffsetDataMeta(-5, -2), new OffsetDataMeta(-4, -2), new OffsetDataMeta(-3, -2), new OffsetDataMeta(-2, -2),
        new OffsetDataMeta(-1, -2), new OffsetDataMeta(0, -2), new OffsetDataMeta(1, -2), new OffsetDataMeta(2, -2),
        new OffsetDataMeta(3, -2), new OffsetDataMeta(4, -2), new OffsetDataMeta(5, -2),

        //第9行
        new OffsetDataMeta(-4, -3), new OffsetDataMeta(-3, -3), new OffsetDataMeta(-2, -3), new OffsetDataMeta(-1, -3),
        new OffsetDataMeta(0, -3), new OffsetDataMeta(1, -3), new OffsetDataMeta(2, -3), new OffsetDataMeta(3, -3),
        new OffsetDataMeta(4, -3),
        //第10行
        new OffsetDataMeta(-3, -4), new OffsetDataMeta(-2, -4), new OffsetDataMeta(-1, -4), new OffsetDataMeta(0, -4),
        new OffsetDataMeta(1, -4), new OffsetDataMeta(2, -4), new OffsetDataMeta(3, -4),
        //第11行
        new OffsetDataMeta(-2, -5), new OffsetDataMeta(-1, -5), new OffsetDataMeta(0, -5), new OffsetDataMeta(1, -5),
        new OffsetDataMeta(2, -5),
    };

	//魔剑皇金
	public static OffsetDataMeta[] Roy_Skill = new OffsetDataMeta[20]{
        new OffsetDataMeta(0,2),new OffsetDataMeta(1,2),
       new OffsetDataMeta(-1,1),new OffsetDataMeta(0,1),new OffsetDataMeta(1,1) ,new OffsetDataMeta(2,1),
        new OffsetDataMeta(-2,0),new OffsetDataMeta(-1,0), new OffsetDataMeta(2,0) ,new OffsetDataMeta(3,0),
        new OffsetDataMeta(-2,-1),new OffsetDataMeta(-1,-1), new OffsetDataMeta(2,-1) ,new OffsetDataMeta(3,-1),
        new OffsetDataMeta(-1,-2),new OffsetDataMeta(0,-2),new OffsetDataMeta(1,-2) ,new OffsetDataMeta(2,-2),
        new OffsetDataMeta(0,-3),new OffsetDataMeta(1,-3),
    };

	//亡灵五皇子
	public static OffsetDataMeta[] Myrddin_ATK = new OffsetDataMeta[8]{new OffsetDataMeta(-1, 1),new OffsetDataMeta(0, 1),new OffsetDataMeta(1, 1),
        new OffsetDataMeta(-1, 0), new OffsetDataMeta(1, 0),
        new OffsetDataMeta(-1, -1), new OffsetDataMeta(0, -1),new OffsetDataMeta(1, -1),};

	/// <summary>
	/// Thirty-six cells with both values in -3..3 and |first| + |second| ≤ 4, origin excluded; rows
	/// from second value 3 down to -3 hold 3, 5, 7, 6, 7, 5, 3 cells. (3, 1) and (2, 2) sum to 4
	/// and are in, while (3, 2) sums to 5 and is out. The ring in Myrddin_ATK lies wholly inside
	/// this shape. Flores_Skill, Jack_Skill, Margarete_Skill and Ilyina_Skill hold the same cells
	/// in the same order.
	/// </summary>
	public static OffsetDataMeta[] Myrddin_Skill = new OffsetDataMeta[36]{
        new OffsetDataMeta(-1,3),new OffsetDataMeta(0,3),new OffsetDataMeta(1,3),
       new OffsetDataMeta(-2,2),new OffsetDataMeta(-1,2),new OffsetDataMeta(0,2),new OffsetDataMeta(1,2),new OffsetDataMeta(2,2),
        new OffsetDataMeta(-3,1),new OffsetDataMeta(-2,1),new OffsetDataMeta(-1,1), new OffsetDataMeta(0,1),new OffsetDataMeta(1,1),
        new OffsetDataMeta(2,1) ,new OffsetDataMeta(3,1),
        new OffsetDataMeta(-3,0),new OffsetDataMeta(-2,0),new OffsetDataMeta(-1,0), new OffsetDataMeta(1,0), new OffsetDataMeta(2,0) ,new OffsetDataMeta(3,0),
        new OffsetDataMeta(-3,-1), new OffsetDataMeta(-2,-1),new OffsetDataMeta(-1,-1),new OffsetDataMeta(0,-1),new OffsetDataMeta(1,-1),
        new OffsetDataMeta(2,-1) ,new OffsetDataMeta(3,-1),
        new OffsetDataMeta(-2,-2),new OffsetDataMeta(-1,-2),new OffsetDataMeta(0,-2),new OffsetDataMeta(1,-2) ,new OffsetDataMeta(2,-2),
        new OffsetDataMeta(-1,-3), new OffsetDataMeta(0,-3),new OffsetDataMeta(1,-3),
    };

	//奥格雷德
	public static OffsetDataMeta[] Flores_ATK = new OffsetDataMeta[8]{new OffsetDataMeta(-1, 1),new OffsetDataMeta(0, 1),new OffsetDataMeta(1, 1),
        new OffsetDataMeta(-1, 0), new OffsetDataMeta(1, 0),
        new OffsetDataMeta(-1, -1), new OffsetDataMeta(0, -1),new OffsetDataMeta(1, -1),};

	/// <summary>
	/// Copy of the Myrddin_Skill cells. One entry is split across a line break between new and
	/// OffsetDataMeta, which C# treats as ordinary whitespace, so the count of 36 still matches.
	/// </summary>
	public static OffsetDataMeta[] Flores_Skill = new OffsetDataMeta[36]{
        new OffsetDataMeta(-1,3),new OffsetDataMeta(0,3),new OffsetDataMeta(1,3),
       new OffsetDataMeta(-2,2),new OffsetDataMeta(-1,2),new OffsetDataMeta(0,2),new OffsetDataMeta(1,2),new OffsetDataMeta(2,2),
        new OffsetDataMeta(-3,1),new OffsetDataMeta(-2,1),new OffsetDataMeta(-1,1), new OffsetDataMeta(0,1),new OffsetDataMeta(1,1),
        new OffsetDataMeta(2,1) ,new OffsetDataMeta(3,1),
        new OffsetDataMeta(-3,0),new OffsetDataMeta(-2,0),new OffsetDataMeta(-1,0), new OffsetDataMeta(1,0),new OffsetDataMeta(2,0) ,new OffsetDataMeta(3,0),
        new OffsetDataMeta(-3,-1), new OffsetDataMeta(-2,-1),new OffsetDataMeta(-1,-1),new OffsetDataMeta(0,-1),new OffsetDataMeta(1,-1),new
        OffsetDataMeta(2,-1) ,new OffsetDataMeta(3,-1),
        new OffsetDataMeta(-2,-2),new OffsetDataMeta(-1,-2),new OffsetDataMeta(0,-2),new OffsetDataMeta(1,-2) ,new OffsetDataMeta(2,-2),
        new OffsetDataMeta(-1,-3), new OffsetDataMeta(0,-3),new OffsetDataMeta(1,-3),
    };

	//鬼士零式
	public static OffsetDataMeta[] Jack_Atk = new OffsetDataMeta[8]{
        new OffsetDataMeta(-1, 1),new OffsetDataMeta(0, 1),new OffsetDataMeta(1, 1),
        new OffsetDataMeta(-1, 0), new OffsetDataMeta(1, 0),
        new OffsetDataMeta(-1, -1), new OffsetDataMeta(0, -1), new OffsetDataMeta(1, -1)
    };

	/// <summary>
	/// Another separate 36-cell array matching Myrddin_Skill. The nearby Jack_Atk is its inner
	/// ring, so for this pair the skill reaches two steps further out than the attack in each
	/// straight direction, for example (0, 3) versus (0, 1).
	/// </summary>
	public static OffsetDataMeta[] Jack_Skill = new OffsetDataMeta[36]{
        new OffsetDataMeta(-1,3),new OffsetDataMeta(0,3),new OffsetDataMeta(1,3),
        new OffsetDataMeta(-2,2),new OffsetDataMeta(-1,2),new OffsetDataMeta(0,2),new OffsetDataMeta(1,2),new OffsetDataMeta(2,2),
        new OffsetDataMeta(-3,1),new OffsetDataMeta(-2,1),new OffsetDataMeta(-1,1), new OffsetDataMeta(0,1),new OffsetDataMeta(1,1),
        new OffsetDataMeta(2,1) ,new OffsetDataMeta(3,1),
        new OffsetDataMeta(-3,0),new OffsetDataMeta(-2,0),new OffsetDataMeta(-1,0), new OffsetDataMeta(1,0),new OffsetDataMeta(2,0) ,new OffsetDataMeta(3,0),
        new OffsetDataMeta(-3,-1), new OffsetDataMeta(-2,-1),new OffsetDataMeta(-1,-1),new OffsetDataMeta(0,-1),new OffsetDataMeta(1,-1),
        new OffsetDataMeta(2,-1) ,new OffsetDataMeta(3,-1),
        new OffsetDataMeta(-2,-2),new OffsetDataMeta(-1,-2),new OffsetDataMeta(0,-2),new OffsetDataMeta(1,-2) ,new OffsetDataMeta(2,-2),
        new OffsetDataMeta(-1,-3), new OffsetDataMeta(0,-3),new OffsetDataMeta(1,-3),
    };

	//奈亚拉提提普
	public static OffsetDataMeta[] Margarete_Atk = new OffsetDataMeta[8]{
        new OffsetDataMeta(-1, 1),new OffsetDataMeta(0, 1),new OffsetDataMeta(1, 1),
        new OffsetDataMeta(-1, 0), new OffsetDataMeta(1, 0),
        new OffsetDataMeta(-1, -1), new OffsetDataMeta(0, -1),new OffsetDataMeta(1, -1)
    };

	/// <summary>
	/// Same 36 cells as Myrddin_Skill, paired with the eight-cell Margarete_Atk above. Each field
	/// is its own array, so resizing this shape means editing its length and entries here, and also
	/// in the other four copies if they are to match.
	/// </summary>
	public static OffsetDataMeta[] Margarete_Skill = new OffsetDataMeta[36]{
        new OffsetDataMeta(-1,3),new OffsetDataMeta(0,3),new OffsetDataMeta(1,3),
        new OffsetDataMeta(-2,2),new OffsetDataMeta(-1,2),new OffsetDataMeta(0,2),new OffsetDataMeta(1,2),new OffsetDataMeta(2,2),
        new OffsetDataMeta(-3,1),new OffsetDataMeta(-2,1),new OffsetDataMeta(-1,1), new OffsetDataMeta(0,1),new OffsetDataMeta(1,1),
        new OffsetDataMeta(2,1) ,new OffsetDataMeta(3,1),
        new OffsetDataMeta(-3,0),new OffsetDataMeta(-2,0),new OffsetDataMeta(-1,0), new OffsetDataMeta(1,0), new OffsetDataMeta(2,0) ,new OffsetDataMeta(3,0),
        new OffsetDataMeta(-3,-1), new OffsetDataMeta(-2,-1),new OffsetDataMeta(-1,-1),new OffsetDataMeta(0,-1),new OffsetDataMeta(1,-1),
        new OffsetDataMeta(2,-1) ,new OffsetDataMeta(3,-1),
        new OffsetDataMeta(-2,-2),new OffsetDataMeta(-1,-2),new OffsetDataMeta(0,-2),new OffsetDataMeta(1,-2) ,new OffsetDataMeta(2,-2),
        new OffsetDataMeta(-1,-3), new OffsetDataMeta(0,-3),new OffsetDataMeta(1,-3),
    };

	/// <summary>
	/// Eight-cell ring of offsets with both values in -1..1 except the origin. As in every length-8
	/// table here, the side cells (-1, 0) and (1, 0) sit between the row at second value 1 and the
	/// row at -1.
	/// </summary>
	public static OffsetDataMeta[] Angliss_ATK = new OffsetDataMeta[8]{
        new OffsetDataMeta(-1, 1),new OffsetDataMeta(0, 1),new OffsetDataMeta(1, 1),
        new OffsetDataMeta(-1, 0), new OffsetDataMeta(1, 0),
        new OffsetDataMeta(-1, -1), new OffsetDataMeta(0, -1),new OffsetDataMeta(1, -1)
    };

	//神官兰贝尔
	public static OffsetDataMeta[] Franz_ATK = new OffsetDataMeta[8]{
        new OffsetDataMeta(-1, 1),new OffsetDataMeta(0, 1),new OffsetDataMeta(1, 1),
        new OffsetDataMeta(-1, 0), new OffsetDataMeta(1, 0),
        new OffsetDataMeta(-1, -1), new OffsetDataMeta(0, -1),new OffsetDataMeta(1, -1)
    };

	/// <summary>
	/// Twenty cells surrounding a 2 by 2 hole rather than a single centre: (0, 0), (1, 0), (0, -1)
	/// and (1, -1) are all missing. The outer bound runs first value -2..3 and second value -3..2,
	/// with corners cut so that rows from 2 down to -3 hold 2, 4, 4, 4, 4, 2 cells. The shape is
	/// symmetric about the point (0.5, -0.5), not the origin: (0, 2) pairs with (1, -3). Roy_Skill
	/// lists the same cells in the same order.
	/// </summary>
	public static OffsetDataMeta[] Franz_Skill = new OffsetDataMeta[20]{
        new OffsetDataMeta(0,2),new OffsetDataMeta(1,2),
        new OffsetDataMeta(-1,1),new OffsetDataMeta(0,1),new OffsetDataMeta(1,1) ,new OffsetDataMeta(2,1),
        new OffsetDataMeta(-2,0),new OffsetDataMeta(-1,0), new OffsetDataMeta(2,0) ,new OffsetDataMeta(3,0),
        new OffsetDataMeta(-2,-1),new OffsetDataMeta(-1,-1),new OffsetDataMeta(2,-1), new OffsetDataMeta(3,-1),
        new OffsetDataMeta(-1,-2),new OffsetDataMeta(0,-2),new OffsetDataMeta(1,-2) ,new OffsetDataMeta(2,-2),
        new OffsetDataMeta(0,-3), new OffsetDataMeta(1,-3),
    };

	//魔将奇马维达
	public static OffsetDataMeta[] Vidar_ATK = new OffsetDataMeta[8]{
        new OffsetDataMeta(-1, 1),new OffsetDataMeta(0, 1),new OffsetDataMeta(1, 1),
        new OffsetDataMeta(-1, 0), new OffsetDataMeta(1, 0),
        new OffsetDataMeta(-1, -1), new OffsetDataMeta(0, -1),new OffsetDataMeta(1, -1)
    };

	/// <summary>
	/// Holds exactly the same eight ring cells as Vidar_ATK, so for this pair the skill covers no
	/// more ground than the attack. The two are still separate arrays and change independently.
	/// </summary>
	public static OffsetDataMeta[] Vidar_Skill = new OffsetDataMeta[8]{
        new OffsetDataMeta(-1, 1),new OffsetDataMeta(0, 1),new OffsetDataMeta(1, 1),
        new OffsetDataMeta(-1, 0), new OffsetDataMeta(1, 0),
        new OffsetDataMeta(-1, -1), new OffsetDataMeta(0, -1),new OffsetDataMeta(1, -1)
    };

	//天空骑士亚莉耶提
	public static OffsetDataMeta[] Arrietty_ATK = new OffsetDataMeta[8]{
        new OffsetDataMeta(-1, 1),new OffsetDataMeta(0, 1),new OffsetDataMeta(1, 1),
        new OffsetDataMeta(-1, 0), new OffsetDataMeta(1, 0),
        new OffsetDataMeta(-1, -1), new OffsetDataMeta(0, -1),new OffsetDataMeta(1, -1)
    };

	/// <summary>
	/// Same 96 cells as ElectricMagic in the same order, paired with the eight-cell Arrietty_ATK
	/// ring. The ring lies inside this shape, and the skill reaches five steps from the origin
	/// along each axis, against one step for the attack.
	/// </summary>
	public static OffsetDataMeta[] Arrietty_Skill = new OffsetDataMeta[96]{
        //第1行
        new OffsetDataMeta(-2, 5), new OffsetDataMeta(-1, 5), new OffsetDataMeta(0, 5), new OffsetDataMeta(1, 5),
        new OffsetDataMeta(2, 5),
        //第2行
        new OffsetDataMeta(-3, 4), new OffsetDataMeta(-2, 4), new OffsetDataMeta(-1, 4), new OffsetDataMeta(0, 4),
        new OffsetDataMeta(1, 4), new OffsetDataMeta(2, 4), new OffsetDataMeta(3, 4),
        //第3行
        new OffsetDataMeta(-4, 3), new OffsetDataMeta(-3, 3), new OffsetDataMeta(-2, 3), new OffsetDataMeta(-1, 3),
        new OffsetDataMeta(0, 3), new OffsetDataMeta(1, 3), new OffsetDataMeta(2, 3), new OffsetDataMeta(3, 3),
        new OffsetDataMeta(4, 3),
        //第4行
        new OffsetDataMeta(-5, 2), new OffsetDataMeta(-4, 2), new OffsetDataMeta(-3, 2), new OffsetDataMeta(-2, 2),
        new OffsetDataMeta(-1, 2), new OffsetDataMeta(0, 2), new OffsetDataMeta(1, 2), new OffsetDataMeta(2, 2),
        new OffsetDataMeta(3, 2), new OffsetDataMeta(4, 2), new OffsetDataMeta(5, 2),
        //第5行
        new OffsetDataMeta(-5, 1), new OffsetDataMeta(-4, 1), new OffsetDataMeta(-3, 1), new OffsetDataMeta(-2, 1),
        new OffsetDataMeta(-1, 1), new OffsetDataMeta(0, 1), new OffsetDataMeta(1, 1), new OffsetDataMeta(2, 1),
        new OffsetDataMeta(3, 1), new OffsetDataMeta(4, 1), new OffsetDataMeta(5, 1),
        //第6行
        new OffsetDataMeta(-5, 0), new OffsetDataMeta(-4, 0), new OffsetDataMeta(-3, 0), new OffsetDataMeta(-2, 0),
        new OffsetDataMeta(-1, 0), new OffsetDataMeta(1, 0), new OffsetDataMeta(2, 0), new OffsetDataMeta(3, 0),
        new OffsetDataMeta(4, 0), new OffsetDataMeta(5, 0),
        //第7行
        new OffsetDataMeta(-5, -1), new OffsetDataMeta(-4, -1), new OffsetDataMeta(-3, -1), new OffsetDataMeta(-2, -1),
        new OffsetDataMeta(-1, -1), new OffsetDataMeta(0, -1), new OffsetDataMeta(1, -1), new OffsetDataMeta(2, -1),
        new OffsetDataMeta(3, -1), new OffsetDataMeta(4, -1), new OffsetDataMeta(5, -1),
        //第8行
        new OffsetDataMeta(-5, -2), new OffsetDataMeta(-4, -2), new OffsetDataMeta(-3, -2), new OffsetDataMeta(-2, -2),
        new OffsetDataMeta(-1, -2), new OffsetDataMeta(0, -2), new OffsetDataMeta(1, -2), new OffsetDataMeta(2, -2),
        new OffsetDataMeta(3, -2), new OffsetDataMeta(4, -2), new OffsetDataMeta(5, -2),
        //第9行
        new OffsetDataMeta(-4, -3), new OffsetDataMeta(-3, -3), new OffsetDataMeta(-2, -3), new OffsetDataMeta(-1, -3),
        new OffsetDataMeta(0, -3), new OffsetDataMeta(1, -3), new OffsetDataMeta(2, -3), new OffsetDataMeta(3, -3),
        new OffsetDataMeta(4, -3),
        //第10行
        new OffsetDataMeta(-3, -4), new OffsetDataMeta(-2, -4), new OffsetDataMeta(-1, -4), new OffsetDataMeta(0, -4),
        new OffsetDataMeta(1, -4), new OffsetDataMeta(2, -4), new OffsetDataMeta(3, -4),
        //第11行
        new OffsetDataMeta(-2, -5), new OffsetDataMeta(-1, -5), new OffsetDataMeta(0, -5), new OffsetDataMeta(1, -5),
        new OffsetDataMeta(2, -5),
    };

	//圣剑艾莉卡
	public static OffsetDataMeta[] Ilyina_Skill = new OffsetDataMeta[36]{
        new OffsetDataMeta(-1,3),new OffsetDataMeta(0,3),new OffsetDataMeta(1,3),
        new OffsetDataMeta(-2,2),new OffsetDataMeta(-1,2),new OffsetDataMeta(0,2),new OffsetDataMeta(1,2),new OffsetDataMeta(2,2),
        new OffsetDataMeta(-3,1),new OffsetDataMeta(-2,1),new OffsetDataMeta(-1,1), new OffsetDataMeta(0,1),new OffsetDataMeta(1,1),
        new OffsetDataMeta(2,1) ,new OffsetDataMeta(3,1),
        new OffsetDataMeta(-3,0),new OffsetDataMeta(-2,0),new OffsetDataMeta(-1,0), new OffsetDataMeta(1,0), new OffsetDataMeta(2,0) ,new OffsetDataMeta(3,0),
        new OffsetDataMeta(-3,-1), new OffsetDataMeta(-2,-1),new OffsetDataMeta(-1,-1),new OffsetDataMeta(0,-1),new OffsetDataMeta(1,-1)
        ,new OffsetDataMeta(2,-1) ,new OffsetDataMeta(3,-1),
        new OffsetDataMeta(-2,-2),new OffsetDataMeta(-1,-2),new OffsetDataMeta(0,-2),new OffsetDataMeta(1,-2) ,new OffsetDataMeta(2,-2),
        new OffsetDataMeta(-1,-3), new OffsetDataMeta(0,-3),new OffsetDataMeta(1,-3),
    };
	}
