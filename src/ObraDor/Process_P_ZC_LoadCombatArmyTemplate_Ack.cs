/*
 * Handles the server's saved combat army templates. On success, the first template's army info
 * becomes the last used template, or that list is cleared when no template came back. Any other
 * code only logs.
 */
namespace ObraDor
{
	public class Process_P_ZC_LoadCombatArmyTemplate_Ack : Process_Base
	{
		public Process_P_ZC_LoadCombatArmyTemplate_Ack () : base (92, false)
		{
			inch.dramevo.P_ZC_LoadCombatArmyTemplate_Ack value = new inch.dramevo.P_ZC_LoadCombatArmyTemplate_Ack ();
		}

		#region implemented abstract members of Process_Base

		public override void OnProcessSerMsg (inch.dramevo.ProtocolBase NetMsg)
		{
			inch.dramevo.P_ZC_LoadCombatArmyTemplate_Ack m = (inch.dramevo.P_ZC_LoadCombatArmyTemplate_Ack)NetMsg;
			GameHelper.FormattedLog ("Process_Combat.P_ZC_LoadCombatArmyTemplate_Ack:{0}====>", m.code.GetValue ());
			if (m.code == (ushort)inch.dramevo.Proto_Error_Enum.Proto_Error_Enum_SUCCESS) {
				UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
				if (m.vecArmyTemplateInfo.Count > 0) {
					// Only element 0 is read, so any further templates in the reply are ignored.
					userInfoMgr.LastUseCombatArmyTemplate = m.vecArmyTemplateInfo [0].vecArmyInfo;
				} else {
					// The existing list is cleared rather than replaced, so
					// LastUseCombatArmyTemplate must already be non-null here.
					userInfoMgr.LastUseCombatArmyTemplate.Clear ();
				}
			}
		}

		#endregion
	}
}
