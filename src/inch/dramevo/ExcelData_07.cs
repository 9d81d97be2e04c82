/*
 * Declares typed wrappers over WORD, BYTE and DWORD. Each adds only a DeepClone that copies the
 * stored value into a new instance of the same wrapper type through SetValue(GetValue()).
 */
#pragma warning disable 1591
#region 策划表的数据结构 CommonStructData
namespace inch.dramevo
{
    public class ValueOfLDSP : WORD
    {
        public ValueOfLDSP()
        {
        }
        /// <summary>
        /// Returning ValueOfLDSP instead of WORD lets a caller store the clone in a field of this
        /// type without a cast.
        /// </summary>
        public ValueOfLDSP DeepClone()
        {
            ValueOfLDSP retItem = new ValueOfLDSP();
            retItem.SetValue(GetValue());

            return retItem;
        }
    }


    /// <summary>
    /// 进阶等级
    /// </summary>
    public class EvolveLevel : BYTE
    {
        public EvolveLevel()
        {
        }
        public EvolveLevel DeepClone()
        {
            EvolveLevel retItem = new EvolveLevel();
            retItem.SetValue(GetValue());

            return retItem;
        }
    }
    /// <summary>
    /// 装备ID
    /// </summary>
    public class EquipID : WORD
    {
        public EquipID()
        {
        }
        public EquipID DeepClone()
        {
            EquipID retItem = new EquipID();
            retItem.SetValue(GetValue());

            return retItem;
        }
    }
    /// <summary>
    /// 装备实例ID
    /// </summary>
    public class EquipInstID : DWORD
    {
        public EquipInstID()
        {
        }
        public EquipInstID DeepClone()
        {
            EquipInstID retItem = new EquipInstID();
            retItem.SetValue(GetValue());

            return retItem;
        }
    }
}
#endregion 策划表的数据结构 CommonStructData
