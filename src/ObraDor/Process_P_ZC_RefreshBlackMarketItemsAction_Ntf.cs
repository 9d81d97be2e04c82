/*
 * Handles a black market refresh notice. The user-info manager's stored item list is replaced with
 * the message's entries, then the UI is told to redraw the list and the black market building
 * shows its bubble.
 */
using System.Collections.Generic;

namespace ObraDor
{
	public class Process_P_ZC_RefreshBlackMarketItemsAction_Ntf:Process_Base
	{
		public Process_P_ZC_RefreshBlackMarketItemsAction_Ntf():base(226,false)
		{
			inch.dramevo.P_ZC_RefreshBlackMarketItemsAction_Ntf value = new inch.dramevo.P_ZC_RefreshBlackMarketItemsAction_Ntf();
		}
		#region implemented abstract members of Process_Base
		public override void OnProcessSerMsg (inch.dramevo.ProtocolBase NetMsg)
		{
			inch.dramevo.P_ZC_RefreshBlackMarketItemsAction_Ntf m = (inch.dramevo.P_ZC_RefreshBlackMarketItemsAction_Ntf)NetMsg;
			MyDebug.FmLogW("Process_Building.P_ZC_RefreshBlackMarketItemsAction_Ntf====>");
			UserInfoManager userInfoMgr=GameManager.UserInfoMgr;
			// The list is created on the first notice only. After that, the same list object is
			// cleared and refilled, so anything holding a reference to it sees the new items.
			if(userInfoMgr.BlackMarketItemFromSrv==null)
			{
				userInfoMgr.BlackMarketItemFromSrv=new List<inch.dramevo.BlackMarketItem>();
			}
			userInfoMgr.BlackMarketItemFromSrv.Clear();		
			userInfoMgr.BlackMarketItemFromSrv.AddRange(m.vecBlackMarketInfos);
			HomelandUIMnger.BroadCast("RefreshItemList");
			BlackMarketBuilding.ShowBubble();
		}
		#endregion
	}
}
