/*
 * Handles a gambling items refresh notice. GamblingItemFromSv on the user-info manager is replaced
 * with the message's items, and the static CacinoBuilding.UpdateGamblingItem flag is then set.
 */
namespace ObraDor
{
	public class Process_P_ZC_RefreshGamblingItemsAction_Ntf:Process_Base
	{
		public Process_P_ZC_RefreshGamblingItemsAction_Ntf():base(285,false)
		{
			inch.dramevo.P_ZC_RefreshGamblingItemsAction_Ntf value = new inch.dramevo.P_ZC_RefreshGamblingItemsAction_Ntf();
		}
		#region implemented abstract members of Process_Base
		public override void OnProcessSerMsg (inch.dramevo.ProtocolBase NetMsg)
		{
			inch.dramevo.P_ZC_RefreshGamblingItemsAction_Ntf m = (inch.dramevo.P_ZC_RefreshGamblingItemsAction_Ntf)NetMsg;
			MyDebug.FmLogW("Process_Building.P_ZC_RefreshGamblingItemsAction_Ntf====>");
					// A null list is created here. Otherwise the existing list is cleared and
					// reused, so references already held to it stay valid.
					if (GameManager.UserInfoMgr.GamblingItemFromSv == null) {
				GameManager.UserInfoMgr.GamblingItemFromSv = new System.Collections.Generic.List<inch.dramevo.GamblingItem>();
			} else {
				GameManager.UserInfoMgr.GamblingItemFromSv.Clear();
			}
			foreach (inch.dramevo.GamblingItem infoItem in m.vecGamblingInfos) {
				GameManager.UserInfoMgr.GamblingItemFromSv.Add (infoItem);
			}
			// The flag is raised only after the list is refilled, so whatever reads it finds the
			// new items already in place.
			CacinoBuilding.UpdateGamblingItem = true;
		}
		#endregion
	}
}
