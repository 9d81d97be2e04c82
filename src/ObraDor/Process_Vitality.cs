/*
 * Handles stamina messages. Two notifications reset PvP and PvE stamina on GameManager.UserInfoMgr
 * from the server's count and the time recovery is measured from. The daily-item purchase
 * acknowledgement completes a stamina purchase on the world map and tells the UI of the success.
 * Each handler casts the incoming message to its concrete type, and those that check a result code
 * act only on Error_OK.
 */
using inch.dramevo;
using ObraDor;
using Message;

namespace ObraDor
{
    public class Process_P_ZC_VersusStamina_Ntf : Process_Base
    {
        public Process_P_ZC_VersusStamina_Ntf()
            : base((ushort)301, false)
        {
            new inch.dramevo.P_ZC_VersusStamina_Ntf();

        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_VersusStamina_Ntf ntf = (P_ZC_VersusStamina_Ntf)NetMsg;

            // The count is cast to int and passed together with the recovery start time, so the
            // stored stamina and the time its recovery is measured from are always replaced as a
            // pair.
            GameManager.UserInfoMgr.ResetPvpStamina(
                (int)ntf.pvpStamina.GetValue(),
                ntf.recoverCalcStartTime.GetValue()
                );

        }
    }
    public class Process_P_ZC_recoverpvpStamina_Ack : Process_Base
    {
        public Process_P_ZC_recoverpvpStamina_Ack()
            : base((ushort)270, false) //270
        {
            new inch.dramevo.P_ZC_recoverpvpStamina_Ack();

        }


        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {

        }
    }
    public class Process_P_ZC_reducepvpStamina_Ack : Process_Base
    {
        public Process_P_ZC_reducepvpStamina_Ack()
            : base((ushort)498, false) //498
        {
            new inch.dramevo.P_ZC_reducepvpStamina_Ack();

        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
        }

    }
    public class Process_P_ZC_SpeedRecoverPvpStamina_Ack : Process_Base
    {
        public Process_P_ZC_SpeedRecoverPvpStamina_Ack()
            : base((ushort)256, false) //256
        {
            new inch.dramevo.P_ZC_SpeedRecoverPvpStamina_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
        }
    }

    public class Process_P_ZC_charStamina_Ntf : Process_Base
    {
        public Process_P_ZC_charStamina_Ntf()
            : base((ushort)478, false)
        {
            new inch.dramevo.P_ZC_charStamina_Ntf();

        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_charStamina_Ntf ntf = (P_ZC_charStamina_Ntf)NetMsg;

            // This mirrors the PvP reset above, but for character (PvE) stamina.
            GameManager.UserInfoMgr.ResetPveStamina(
                (int)ntf.charStamina.GetValue(),
                ntf.recoverCalcStartTime.GetValue()
                );
        }
    }
    public class Process_P_ZC_recoverCharStamina_Ack : Process_Base
    {
        public Process_P_ZC_recoverCharStamina_Ack()
            : base((ushort)356, false)
        {
            new inch.dramevo.P_ZC_recoverCharStamina_Ack();

        }


        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {

            P_ZC_recoverCharStamina_Ack ack = (P_ZC_recoverCharStamina_Ack)NetMsg;
            if ((Proto_Error_Enum)ack.code.GetValue() == Proto_Error_Enum.Error_OK)
            {
            }
        }
    }
    public class Process_P_ZC_buyStamina_Ack : Process_Base
    {
        public Process_P_ZC_buyStamina_Ack()
            : base((ushort)304, false)
        {
            new inch.dramevo.P_ZC_buyStamina_Ack();

        }


        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {

            P_ZC_buyStamina_Ack ack = (P_ZC_buyStamina_Ack)NetMsg;
            if ((Proto_Error_Enum)ack.code.GetValue() == Proto_Error_Enum.Error_OK)
            {
            }
        }
    }
    public class Process_P_ZC_BuyDailyItem_Ack : Process_Base
    {
        public Process_P_ZC_BuyDailyItem_Ack() :
            base((ushort)755, false)
        {
            new inch.dramevo.P_ZC_BuyDailyItem_Ack();
        }


        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_BuyDailyItem_Ack ack = (P_ZC_BuyDailyItem_Ack)NetMsg;

            if (ack.code.GetValue() == (uint)Proto_Error_Enum.Error_OK)
            {
                GameWorldmap map = GameWorldmap.gCtl;
                // The world-map controller may be null, and the purchase flag limits this branch
                // to acks that follow a stamina purchase sent from the map.
                if (map != null&&map.GetIsSendBuyStaminaPro())
                {
                    DailyController.GetInstance().BuyStaminaSuccess();
                    // The flag is cleared before the map callback, so a repeated ack does not run
                    // this branch a second time.
                    map.SetIsSendBuyStaminaPro(false);

                    map.OnBuyStaminaSuccess();
                }
                // Both broadcasts are sent on every successful ack, whether or not the world-map
                // branch ran.
                HomelandUIMnger.BroadCast("OnBuyStaminaSuccess");
                HomelandUIMnger.BroadCast("OnPurchaseArenaTimeSuccess");
            }
        }
    }

}
