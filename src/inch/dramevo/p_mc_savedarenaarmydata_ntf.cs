/*
 * Carries one ArenaArmyData value, whose own layout is left to the generic Write and Read.
 * ReadFromMsg fills it after a successful base read and passes the object to CommandFactory, and
 * DeepClone copies it through ArenaArmyData.DeepClone.
 */
namespace inch.dramevo
{
    public class P_MC_SavedArenaArmyData_Ntf : ProtocolBase
    {
        public const ushort PROTO_ID = 803;

        public ArenaArmyData arenaArmy = new ArenaArmyData();

        public P_MC_SavedArenaArmyData_Ntf() : base(803, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<ArenaArmyData>(arenaArmy);
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (false == base.ReadFromMsg(msg))
            {
                return false;
            }
            // The value is passed by ref, so Read may fill the existing arenaArmy or assign a new
            // object to the field.
            msg.Read<ArenaArmyData>(ref arenaArmy);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_MC_SavedArenaArmyData_Ntf DeepClone()
        {
            P_MC_SavedArenaArmyData_Ntf clone = new P_MC_SavedArenaArmyData_Ntf();
            clone.arenaArmy = arenaArmy.DeepClone();
            return clone;
        }
    }
}
