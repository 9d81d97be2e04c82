/*
 * Stores the alliance technology list sent by the server as the alliance info's TechList,
 * replacing the old list.
 */
using ObraDor;
using inch.dramevo;
using UnityEngine;

public class Process_P_MC_CharacterScience_Ntf : Process_Base
{
    public Process_P_MC_CharacterScience_Ntf()
        : base(725, false)
    {
        new P_MC_CharacterScience_Ntf();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_CharacterScience_Ntf message = (P_MC_CharacterScience_Ntf)NetMsg;
        // A null message, which the cast yields when NetMsg itself is null, clears TechList
        // instead of throwing.
        if (message == null)
        {
            GameManager.UserInfoMgr.GetUserAllianceInfo().TechList = null;
        }
        else
        {
            GameManager.UserInfoMgr.GetUserAllianceInfo().TechList = message.vecScience;
        }
    }
}
