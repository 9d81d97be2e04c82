/*
 * Handles the replies to speeding up and cancelling building construction, building upgrades, hero
 * construction and hero evolution. Six of the seven handlers log the code and its Proto_Error_Enum
 * name through FmLogW, while the evolve speedup handler only casts. None of them writes game
 * state. The construct speedup and cancel handlers add a Unity log line on both outcomes, and the
 * upgrade speedup handler adds one only on failure. The rest stop after the first log.
 */
using inch.dramevo;

namespace ObraDor
{
    public class Process_P_ZC_SpeedupConstructBuilding_Ack : Process_Base
    {
        public Process_P_ZC_SpeedupConstructBuilding_Ack()
            : base((ushort)283L, false)
        {
            new P_ZC_SpeedupConstructBuilding_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_SpeedupConstructBuilding_Ack pZCSpeedupConstructBuildingAck = (P_ZC_SpeedupConstructBuilding_Ack)NetMsg;
            MyDebug.FmLogW("Process_Building.P_ZC_SpeedupConstructBuilding_Ack====>({0}){1}", new object[]{
                pZCSpeedupConstructBuildingAck.code.GetValue(),
                (Proto_Error_Enum)pZCSpeedupConstructBuildingAck.code.GetValue()});
            // Success and failure differ only in which line goes to the Unity log; nothing else
            // changes.
            if (pZCSpeedupConstructBuildingAck.code.GetValue() == 0)
            {
                UnityEngine.Debug.Log("---------speedup construct ack----------");
            }
            else
            {
                UnityEngine.Debug.Log("speedup construct error: " + pZCSpeedupConstructBuildingAck.code.GetValue());
            }
        }
    }

    public class Process_P_ZC_CancelConstructBuilding_Ack : Process_Base
    {
        public Process_P_ZC_CancelConstructBuilding_Ack()
            : base((ushort)416L, false)
        {
            new P_ZC_CancelConstructBuilding_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_CancelConstructBuilding_Ack pZCCancelConstructBuildingAck = (P_ZC_CancelConstructBuilding_Ack)NetMsg;
            MyDebug.FmLogW("Process_Building.P_ZC_CancelConstructBuilding_Ack====>({0}){1}", new object[]{
                pZCCancelConstructBuildingAck.code.GetValue(),
                (Proto_Error_Enum)pZCCancelConstructBuildingAck.code.GetValue()});
            // Cancelling a construction is handled the same way as speeding it up: one Unity log
            // line for each outcome and no state change.
            if (pZCCancelConstructBuildingAck.code.GetValue() == 0)
            {
                UnityEngine.Debug.Log("--------cancel construct ack-----------");
            }
            else
            {
                UnityEngine.Debug.Log("cancel construct error: " + pZCCancelConstructBuildingAck.code.GetValue());
            }
        }
    }

    public class Process_P_ZC_SpeedupUpgradeBuilding_Ack : Process_Base
    {
        public Process_P_ZC_SpeedupUpgradeBuilding_Ack()
            : base((ushort)284L, false)
        {
            new P_ZC_SpeedupUpgradeBuilding_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_SpeedupUpgradeBuilding_Ack pZCSpeedUpgradeBuildingAck = (P_ZC_SpeedupUpgradeBuilding_Ack)NetMsg;
            MyDebug.FmLogW("Process_Building.P_ZC_SpeedupUpgradeBuilding_Ack====>({0}){1}", new object[]{
                pZCSpeedUpgradeBuildingAck.code.GetValue(),
                (Proto_Error_Enum)pZCSpeedUpgradeBuildingAck.code.GetValue()});
            // Unlike the construct speedup, success writes nothing beyond the FmLogW line; only a
            // nonzero code adds a Unity log entry.
            if (pZCSpeedUpgradeBuildingAck.code.GetValue() != 0)
            {
                UnityEngine.Debug.Log("Spdup upgrade error:" + pZCSpeedUpgradeBuildingAck.code.GetValue());
            }
        }
    }

    public class Process_P_ZC_CancelUpgradeBuilding_Ack : Process_Base
    {
        public Process_P_ZC_CancelUpgradeBuilding_Ack()
            : base((ushort)408L, false)
        {
            new P_ZC_CancelUpgradeBuilding_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_CancelUpgradeBuilding_Ack pZCCancelUpgradeBuildingAck = (P_ZC_CancelUpgradeBuilding_Ack)NetMsg;
            // The FmLogW line is the only output for this reply, whatever its code.
            MyDebug.FmLogW("Process_Building.P_ZC_CancelUpgradeBuilding_Ack====>({0}){1}", new object[]{
                pZCCancelUpgradeBuildingAck.code.GetValue(),
                (Proto_Error_Enum)pZCCancelUpgradeBuildingAck.code.GetValue()});
            if (pZCCancelUpgradeBuildingAck.code.GetValue() == 0)
            {
            }
        }
    }

    public class Process_P_ZC_SpeedupConstructHero_Ack : Process_Base
    {
        public Process_P_ZC_SpeedupConstructHero_Ack()
            : base((ushort)418L, false)
        {
            new P_ZC_SpeedupConstructHero_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_SpeedupConstructHero_Ack pZCSpeedupConstructHeroAck = (P_ZC_SpeedupConstructHero_Ack)NetMsg;
            // For the hero construction speedup the FmLogW line is likewise the only output on
            // every code.
            MyDebug.FmLogW("Process_Building.P_ZC_SpeedupConstructHero_Ack====>({0}){1}", new object[]{
                pZCSpeedupConstructHeroAck.code.GetValue(),
                (Proto_Error_Enum)pZCSpeedupConstructHeroAck.code.GetValue()});
            if (pZCSpeedupConstructHeroAck.code.GetValue() == 0)
            {
            }
        }
    }

    public class Process_P_ZC_CancelConstructHero_Ack : Process_Base
    {
        public Process_P_ZC_CancelConstructHero_Ack()
            : base((ushort)404L, false)
        {
            new P_ZC_CancelConstructHero_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_CancelConstructHero_Ack pZCCancelConstructHeroAck = (P_ZC_CancelConstructHero_Ack)NetMsg;
            // Cancelling hero construction follows the same pattern: the code is logged and the
            // reply goes no further.
            MyDebug.FmLogW("Process_Building.P_ZC_CancelConstructHero_Ack====>({0}){1}", new object[]{
                pZCCancelConstructHeroAck.code.GetValue(),
                (Proto_Error_Enum)pZCCancelConstructHeroAck.code.GetValue()});
            if (pZCCancelConstructHeroAck.code.GetValue() == 0)
            {
            }
        }
    }

    public class Process_P_ZC_SpeedupEvolveHero_Ack : Process_Base
    {
        public Process_P_ZC_SpeedupEvolveHero_Ack()
            : base((ushort)402L, false)
        {
            new P_ZC_SpeedupEvolveHero_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            // After the cast nothing is read from the reply, not even its code, so this handler
            // produces no log entry.
            P_ZC_SpeedupEvolveHero_Ack pZCSpeedupEvolveHeroAck = (P_ZC_SpeedupEvolveHero_Ack)NetMsg;
        }
    }
}
