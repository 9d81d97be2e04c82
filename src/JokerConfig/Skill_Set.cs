using inch.dramevo;

namespace JokerConfig
{
    /// <summary>
    /// The skill tables the hero skills look up by id: gifts (talents) and buffs.
    /// </summary>
    public class Skill_Set
    {
        private static Skill_Set instance;

        public static Skill_Set getInstance()
        {
            if (instance == null)
            {
                instance = new Skill_Set();
            }
            return instance;
        }

        public GiftInfo GetGiftInfoByID(int id)
        {
            return DataReaderClassEx<GiftInfo, GiftInfo_Reader>.getInstance().getInfo(id);
        }

        public BuffInfoC GetBuffInfoByID(int id)
        {
            return DataReaderClassEx<BuffInfoC, BuffInfoC_Reader>.getInstance().getInfo(id);
        }
    }
}
