/*
 * Handles the reply to a cellar purchase. On a zero code it charges the wine amount held in
 * UI_Build_Cellar_Data.SpendWine, clears that pending amount and broadcasts OnBuyItemSuccess.
 */
namespace ObraDor
{
	public class Process_P_ZC_BuyWineGoods_Ack : Process_Base
	{
		public Process_P_ZC_BuyWineGoods_Ack () : base (733, false)
		{
			inch.dramevo.P_ZC_BuyWineGoods_Ack ack = new inch.dramevo.P_ZC_BuyWineGoods_Ack ();
		}

		#region implemented abstract members of Process_Base

		public override void OnProcessSerMsg (inch.dramevo.ProtocolBase NetMsg)
		{
			inch.dramevo.P_ZC_BuyWineGoods_Ack ack = (inch.dramevo.P_ZC_BuyWineGoods_Ack)NetMsg;

			if (ack.code.GetValue () == 0) {
				GameManager.UserInfoMgr.SpendWineWithCheck (UI_Build_Cellar_Data.SpendWine, true);
				// Resetting the static after charging keeps a later reply from spending the same
				// amount again. On a nonzero code the pending amount is left as it was.
				UI_Build_Cellar_Data.SpendWine = 0;

				HomelandUIMnger.BroadCast ("OnBuyItemSuccess");
			}
		}

		#endregion
	}
}
