/*
 * Handles the server's alliance messages. Each handler binds one message id through its base
 * constructor, and in OnProcessSerMsg it updates shared client state: the alliance info held by
 * GameManager.UserInfoMgr and the static AllianceWaitFinList containers (alliance list, army, join
 * applicants, members). The UI reacts through HomelandUIMnger.BroadCast event names. Paged lists
 * follow a set order: an ack carrying the total calls Init on a container, then body notifications
 * append entries to it. Several acks and broadcasts do not patch the member list themselves. They
 * call Message.Message_Confraternity.ListConfraternityMember, so a fresh list arrives through that
 * same ack-then-body path.
 */
using UnityEngine;
using inch.dramevo;
using System.Collections.Generic;

/// <summary>
/// 该联盟角色自己联盟信息
/// </summary>
public class Process_P_MC_ConfraternityInfo_Ntf : ObraDor.Process_Base
{

    /// <summary>
    /// Registers for MC_CONFRATERNITYINFO_NTF with false as the base's second argument, the same
    /// pattern each handler in this file follows.
    /// </summary>
    public Process_P_MC_ConfraternityInfo_Ntf()
        : base((ushort)eMID.MC_CONFRATERNITYINFO_NTF, false)
    {
        new P_MC_ConfraternityInfo_Ntf();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ConfraternityInfo_Ntf pack = (P_MC_ConfraternityInfo_Ntf)NetMsg;
        // Replaces the stored alliance info in one call from the packet's flag, brief info and
        // detail info; the handlers below read and patch this same object through
        // GetUserAllianceInfo.
        GameManager.UserInfoMgr.SetUserAllianceInfo(pack.hasConfraternity.GetValue(), pack.briefInfo, pack.detailInfo);
    }
}

/// <summary>
/// 创建联盟响应
/// </summary>
public class Process_P_MC_CreateConfraternity_Ack : ObraDor.Process_Base
{

    public Process_P_MC_CreateConfraternity_Ack()
        : base((ushort)eMID.MC_CREATECONFRATERNITY_ACK, false)
    {
        new P_MC_CreateConfraternity_Ack();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_CreateConfraternity_Ack pack = (P_MC_CreateConfraternity_Ack)NetMsg;

        // Code 0 is success; on any other code the stored alliance info is reset through
        // InitUserAllianceInfo instead of being patched.
        if (pack.code.GetValue() == (int)0)
        {
            uint AllyId = pack.confraternityID.GetValue();
            // The new id is written into the existing info object, so briefInfo and detailInfo
            // must already be present; only hasConfraternity and the two ids change, and every
            // other field keeps what it held.
            UserInfoManager.UserAllianceInfo userAllianceInfo = GameManager.UserInfoMgr.GetUserAllianceInfo();
            userAllianceInfo.hasConfraternity = true;
            userAllianceInfo.briefInfo.id.SetValue(AllyId);
            userAllianceInfo.detailInfo.id.SetValue(AllyId);
            // OnCreateConfraternityAck goes out only after the id is stored, so listeners can
            // already read it.
            HomelandUIMnger.BroadCast("OnCreateConfraternityAck");
        }
        else
        {
            GameManager.UserInfoMgr.InitUserAllianceInfo();
        }
    }
}

/// <summary>
/// 解散联盟响应
/// </summary>
public class Process_P_MC_DisbandConfraternity_Ack : ObraDor.Process_Base
{

    public Process_P_MC_DisbandConfraternity_Ack()
        : base((ushort)eMID.MC_DISBANDCONFRATERNITY_ACK, false)
    {
        new P_MC_DisbandConfraternity_Ack();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_DisbandConfraternity_Ack pack = (P_MC_DisbandConfraternity_Ack)NetMsg;

        // On success only the ally army info and the shown UI change here; the four
        // AllianceWaitFinList containers and the alliance info are cleared by the disband
        // broadcast handler, not by this ack.
        if (pack.code.GetValue() == (int)0)
        {
            GameManager.UserInfoMgr.SetAllyArmyInfo(null);
            HomelandUIMnger.ShowHomelandBaseUI();
        }
    }
}

/// <summary>
/// 广播联盟解散通知
/// </summary>
public class Process_P_MC_ConfraternityDisband_Brd : ObraDor.Process_Base
{

    public Process_P_MC_ConfraternityDisband_Brd()
        : base((ushort)eMID.MC_CONFRATERNITYDISBAND_BRD, false)
    {
        new P_MC_ConfraternityDisband_Brd();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        // Clears all four cached lists, then resets the alliance info and the ally army, so
        // listeners of OnConfraternityDisband find empty state.
        AllianceWaitFinList.AllianceListContainer.GetInfos().Clear();
        AllianceWaitFinList.ConfraternityArmyContanier.GetInfos().Clear();
        AllianceWaitFinList.JoinApplyListContanier.GetInfos().Clear();
        AllianceWaitFinList.MemberListContanier.GetInfos().Clear();

        GameManager.UserInfoMgr.InitUserAllianceInfo();
        GameManager.UserInfoMgr.SetAllyArmyInfo(null);

         // Reads hint text 9003, removes every %s placeholder and shows the rest for 2 seconds; a
         // text of the form "A %s B" is shown as "A  B".
         string message = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(9003).content.GetValue();
        string messageNo_P = message.Replace("%s", string.Empty);
        GameManager._GMgr.ShowScreenErrorMessage(messageNo_P, 2.0f);

        HomelandUIMnger.BroadCast("OnConfraternityDisband");
    }
}

/// <summary>
/// 广播联盟成员在线通知
/// </summary>
public class Process_P_MC_ConfraternityMemberLogin_Brd : ObraDor.Process_Base
{
    public Process_P_MC_ConfraternityMemberLogin_Brd() : base((ushort)eMID.MC_CONFRATERNITYMEMBERLOGIN_BRD, false)
    {
        new P_MC_ConfraternityMemberLogin_Brd();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        // 刷新成员在线列表

        P_MC_ConfraternityMemberLogin_Brd pack = (P_MC_ConfraternityMemberLogin_Brd)NetMsg;

        // Marks every member with the logged-in charID as online (isOnline 1). There is no break,
        // so duplicate entries are all updated. An unknown charID changes nothing but still
        // triggers the broadcast.
        List<ConfraternityMember> memberList = AllianceWaitFinList.MemberListContanier.GetInfos();
        for (int i = 0; i < memberList.Count; i++)
        {
            ConfraternityMember m = memberList[i];
            uint memberId = m.charID.GetValue();
            if (memberId == pack.charID.GetValue())
            {
                m.isOnline.SetValue((byte)1);
            }
        }
        HomelandUIMnger.BroadCast("OnMemeberInfoReady");      
    }

}

/// <summary>
/// 广播联盟成员离线通知
/// </summary>
public class Process_P_MC_ConfraternityMemberLogout_Brd : ObraDor.Process_Base
{
    public Process_P_MC_ConfraternityMemberLogout_Brd() : base((ushort)eMID.MC_CONFRATERNITYMEMBERLOGOUT_BRD, false)
    {
        new P_MC_ConfraternityMemberLogout_Brd();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ConfraternityMemberLogout_Brd pack = (P_MC_ConfraternityMemberLogout_Brd)NetMsg;

        List<ConfraternityMember> memberList = AllianceWaitFinList.MemberListContanier.GetInfos();
        for (int i = 0; i < memberList.Count; i++)
        {
            ConfraternityMember m = memberList[i];
            uint memberId = m.charID.GetValue();
            if (memberId == pack.charID.GetValue())
            {
                // Mirror of the login broadcast: each matching member gets isOnline 0, and
                // OnMemeberInfoReady is broadcast whether or not a match was found.
                m.isOnline.SetValue(0);
            }
        }

        HomelandUIMnger.BroadCast("OnMemeberInfoReady");
    }
}

/// <summary>
/// 查看联盟列表响应
/// </summary>
public class Process_P_MC_ListConfraternity_Ack : ObraDor.Process_Base
{

    public Process_P_MC_ListConfraternity_Ack()
        : base((ushort)eMID.MC_LISTCONFRATERNITY_ACK, false)
    {
        new P_MC_ListConfraternity_Ack();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ListConfraternity_Ack pack = (P_MC_ListConfraternity_Ack)NetMsg;

        //有几个联盟页
        int total = pack.total.GetValue();
        // A total of 0 only notifies the UI and leaves the container untouched. Otherwise Init
        // gets the page count with no callback, and the body notifications handled by
        // Process_P_MC_ListConfraternityBody_Ntf append the entries, so this ack has to be handled
        // before them.
        if (total == 0) // 没有联盟信息
        {
            HomelandUIMnger.BroadCast("NoAllianceData");
        }
        else
        {
            AllianceWaitFinList.AllianceListContainer.Init(total, null, null);
        }
    }
}

/// <summary>
/// 广播联盟列表
/// </summary>
public class Process_P_MC_ListConfraternityBody_Ntf : ObraDor.Process_Base
{

    public Process_P_MC_ListConfraternityBody_Ntf()
        : base((ushort)eMID.MC_LISTCONFRATERNITYBODY_NTF, false)
    {
        new P_MC_ListConfraternityBody_Ntf();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        // 追加信息
        P_MC_ListConfraternityBody_Ntf pack = (P_MC_ListConfraternityBody_Ntf)NetMsg;
        // Each body notification appends its batch and broadcasts, so the UI is told once per
        // batch rather than once after the last page.
        AllianceWaitFinList.AllianceListContainer.AppendInfo(pack.infos);
        HomelandUIMnger.BroadCast("OnAllianceListDataReady");
    }
}

/// <summary>
/// 查看联盟成员列表响应
/// </summary>
public class Process_P_MC_ListConfraternityMember_Ack : ObraDor.Process_Base
{

    public Process_P_MC_ListConfraternityMember_Ack()
        : base((ushort)eMID.MC_LISTCONFRATERNITYMEMBER_ACK, false)
    {
        new P_MC_ListConfraternityMember_Ack();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ListConfraternityMember_Ack pack = (P_MC_ListConfraternityMember_Ack)NetMsg;

        //有几个页面
        int total = pack.total.GetValue();
        // Unlike the alliance list ack, a total of 0 is passed to Init as well; the entries come
        // from the member body notifications that follow.
        AllianceWaitFinList.MemberListContanier.Init(total, null, null);        

    }
}

/// <summary>
/// 广播联盟成员列表
/// </summary>
public class Process_P_MC_ListConfraternityMemberBody_Ntf : ObraDor.Process_Base
{

    public Process_P_MC_ListConfraternityMemberBody_Ntf()
        : base((ushort)eMID.MC_LISTCONFRATERNITYMEMBERBODY_NTF, false)
    {
        new P_MC_ListConfraternityMemberBody_Ntf();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ListConfraternityMemberBody_Ntf pack = (P_MC_ListConfraternityMemberBody_Ntf)NetMsg;
        AllianceWaitFinList.MemberListContanier.AppendInfo(pack.infos);
        // The brief info's member count is recomputed from the whole container after each append;
        // for batches of 20 and then 5 it becomes 20, then 25.
        int memberCount = AllianceWaitFinList.MemberListContanier.GetInfos().Count;
        GameManager.UserInfoMgr.GetUserAllianceInfo().briefInfo.currentMemeber.SetValue((ushort)memberCount);

        // Both events are sent for every member batch, including OnCreateAllianceSuccess.
        HomelandUIMnger.BroadCast("OnMemeberInfoReady");
        HomelandUIMnger.BroadCast("OnCreateAllianceSuccess");
    }
}

/// <summary>
/// 申请加入成员响应
/// </summary>
public class Process_P_MC_JoinConfraternity_Ack : ObraDor.Process_Base
{

    public Process_P_MC_JoinConfraternity_Ack()
        : base((ushort)eMID.MC_JOINCONFRATERNITY_ACK, false)
    {
        new P_MC_JoinConfraternity_Ack();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_JoinConfraternity_Ack pack = (P_MC_JoinConfraternity_Ack)NetMsg;

        //code 为0 成功

        ushort joinState = pack.code.GetValue();
        // Code 0 broadcasts success, code 106 shows hint text 587 for 2 seconds with no broadcast,
        // and any other code broadcasts OnJoinFaild.
        if (joinState == 0)
        {
            HomelandUIMnger.BroadCast("OnJoinSuccess");
        }
        else if (joinState == 106)
        {
            // 联盟不存在
            TextInfo info = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo((int)587);
            GameManager._GMgr.ShowScreenErrorMessage(info.content.GetValue(), 2.0f);
        }
        else
        {
            HomelandUIMnger.BroadCast("OnJoinFaild");
        }
    }
}

/// <summary>
/// 广播某一角色退出联盟
/// </summary>
public class Process_P_MC_SomeoneLeavedConfraternity_Brd : ObraDor.Process_Base
{

    public Process_P_MC_SomeoneLeavedConfraternity_Brd()
        : base((ushort)eMID.MC_SOMEONELEAVEDCONFRATERNITY_BRD, false)
    {
        new P_MC_SomeoneLeavedConfraternity_Brd();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_SomeoneLeavedConfraternity_Brd pack = (P_MC_SomeoneLeavedConfraternity_Brd)NetMsg;

        //广播的是退出联盟的玩家角色Id
        List<ConfraternityMember> memberList = AllianceWaitFinList.MemberListContanier.GetInfos();
        uint characterId = pack.charID.GetValue();
        // The count is read once before the loop. This stays valid because the loop breaks right
        // after its single Remove, so only the first member with the charID is taken out. The
        // broadcast is sent only when such a member was found.
        for (int i = 0, count = memberList.Count; i < count; i++)
        {
            uint memberId = memberList[i].charID.GetValue();
            if (memberId == characterId)
            {
                memberList.Remove(memberList[i]);
                HomelandUIMnger.BroadCast("OnMemeberInfoReady");
                break;
            }
        }
    }
}

/// <summary>
/// 广播某一角色被移出联盟
/// </summary>
public class Process_P_MC_SomeoneEjectedConfraternity_Brd : ObraDor.Process_Base
{

    public Process_P_MC_SomeoneEjectedConfraternity_Brd()
        : base((ushort)eMID.MC_SOMEONEEJECTEDCONFRATERNITY_BRD, false)
    {
        new P_MC_SomeoneEjectedConfraternity_Brd();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_SomeoneEjectedConfraternity_Brd pack = (P_MC_SomeoneEjectedConfraternity_Brd)NetMsg;

        List<ConfraternityMember> memberList = AllianceWaitFinList.MemberListContanier.GetInfos();
        uint characterId = pack.charID.GetValue();
        // Same removal as the leave broadcast but with a live Count and a return; an unknown
        // charID leaves the list unchanged and broadcasts nothing.
        for (int i = 0; i < memberList.Count; i++)
        {
            uint memberId = memberList[i].charID.GetValue();
            if (memberId == characterId)
            {
                memberList.Remove(memberList[i]);
                HomelandUIMnger.BroadCast("OnMemeberInfoReady");
                return;
            }
        }
    }
}

/// <summary>
/// 申请加入联盟广播
/// </summary>
public class Process_P_MC_JoinConfraternity_Ntf : ObraDor.Process_Base
{

    public Process_P_MC_JoinConfraternity_Ntf()
        : base((ushort)eMID.MC_JOINCONFRATERNITY_NTF, false)
    {
        new P_MC_JoinConfraternity_Ntf();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_JoinConfraternity_Ntf pack = (P_MC_JoinConfraternity_Ntf)NetMsg;

        //广播角色Id
        List<JoinConfraternityChar> waitFinList = AllianceWaitFinList.JoinApplyListContanier.GetInfos();
        // The list receives the result of DeepClone on the packet's charInfo rather than the
        // packet field itself, and no check is made for an existing entry with the same charID.
        waitFinList.Add(pack.charInfo.DeepClone());

        HomelandUIMnger.BroadCast("OnMemeberInfoReady");
    }
}

/// <summary>
/// 查看待批准列表响应
/// </summary>
public class Process_P_MC_ListJoinConfraternity_Ack : ObraDor.Process_Base
{

    public Process_P_MC_ListJoinConfraternity_Ack()
        : base((ushort)eMID.MC_LISTJOINCONFRATERNITY_ACK, false)
    {
        new P_MC_ListJoinConfraternity_Ack();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ListJoinConfraternity_Ack pack = (P_MC_ListJoinConfraternity_Ack)NetMsg;

        if (pack.code.GetValue() == 0)
        {
            int total = pack.total.GetValue();
            // Unlike the other list acks, Init is handed HomelandUIMnger.BroadCast and the event
            // name. The matching body handler broadcasts nothing, so any UI refresh for the
            // applicant list goes through what Init does with that pair. A non-zero code leaves
            // the container as it is.
            AllianceWaitFinList.JoinApplyListContanier.Init(total,HomelandUIMnger.BroadCast, ("ShowAlliancePlayerListUI"));
        }
    }
}

/// <summary>
/// 广播待批准列表
/// </summary>
public class Process_P_MC_ListJoinConfraternityBody_Ntf : ObraDor.Process_Base
{

    public Process_P_MC_ListJoinConfraternityBody_Ntf()
        : base((ushort)eMID.MC_LISTJOINCONFRATERNITYBODY_NTF, false)
    {
        new P_MC_ListJoinConfraternityBody_Ntf();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ListJoinConfraternityBody_Ntf pack = (P_MC_ListJoinConfraternityBody_Ntf)NetMsg;
        AllianceWaitFinList.JoinApplyListContanier.AppendInfo(pack.infos);
    }
}

/// <summary>
/// 回应申请加入联盟响应
/// </summary>
public class Process_P_MC_ReplyJoinConfraternity_Ack : ObraDor.Process_Base
{

    public Process_P_MC_ReplyJoinConfraternity_Ack()
        : base((ushort)eMID.MC_REPLYJOINCONFRATERNITY_ACK, false)
    {
        new P_MC_ReplyJoinConfraternity_Ack();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ReplyJoinConfraternity_Ack pack = (P_MC_ReplyJoinConfraternity_Ack)NetMsg;
        uint dealCharId = pack.charID.GetValue();
        List<JoinConfraternityChar> waitFinList = AllianceWaitFinList.JoinApplyListContanier.GetInfos();
        // The handled applicant is removed from the pending list before the code is checked, so it
        // leaves the list on success and failure alike; if no applicant has that charID, nothing
        // is removed and ShowAlliancePlayerListUI is not sent.
        JoinConfraternityChar dealWithChar = waitFinList.Find((JoinConfraternityChar s) => { return s.charID.GetValue() == dealCharId; });
        if (dealWithChar != null)
        {
            waitFinList.Remove(dealWithChar);
            HomelandUIMnger.BroadCast("ShowAlliancePlayerListUI");
        }
        // On success the member list is requested again rather than patched, so the new member
        // arrives through the member ack and body handlers.
        if (pack.code.GetValue() == 0)
        {
            // 更新联盟成员列表数据
            Message.Message_Confraternity.ListConfraternityMember();
        }
        else
        {
            HomelandUIMnger.BroadCast("OnReplyJoinConfraternityError");
        }
    }
}

/// <summary>
///  广播联盟成员加入
/// </summary>
public class Process_P_MC_SomeoneJoinedConfraternity_Brd : ObraDor.Process_Base
{

    public Process_P_MC_SomeoneJoinedConfraternity_Brd()
        : base((ushort)eMID.MC_SOMEONEJOINEDCONFRATERNITY_BRD, false)
    {
        new P_MC_SomeoneJoinedConfraternity_Brd();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_SomeoneJoinedConfraternity_Brd pack = (P_MC_SomeoneJoinedConfraternity_Brd)NetMsg;
        // 角色信息
        ConfraternityMember cf = new ConfraternityMember();
        // The member list receives the result of DeepClone on the packet's member, not the
        // packet's object.
        cf = pack.member; 

        // 填入联盟成员列表
        AllianceWaitFinList.MemberListContanier.GetInfos().Add(cf.DeepClone());
        // 刷新联盟列表->刷新成员数量
        ushort memberCount = (ushort)AllianceWaitFinList.MemberListContanier.GetInfos().Count;
        GameManager.UserInfoMgr.GetUserAllianceInfo().briefInfo.currentMemeber.SetValue(memberCount);

        HomelandUIMnger.BroadCast("OnMemeberInfoReady");

    }
}

/// <summary>
/// 已经加入联盟响应
/// </summary>
public class Process_P_MC_JoinedConfraternity_Ntf : ObraDor.Process_Base
{

    public Process_P_MC_JoinedConfraternity_Ntf()
        : base((ushort)eMID.MC_JOINEDCONFRATERNITY_NTF, false)
    {
        new P_MC_JoinedConfraternity_Ntf();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_JoinedConfraternity_Ntf pack = (P_MC_JoinedConfraternity_Ntf)NetMsg;
        
        // 请求刷新联盟成员列表
        Message.Message_Confraternity.ListConfraternityMember();
    }
}

/// <summary>
/// 某个角色被委任
/// </summary>
public class Process_P_MC_ConfraternityGradationChanged_Brd : ObraDor.Process_Base
{

    public Process_P_MC_ConfraternityGradationChanged_Brd()
        : base((ushort)eMID.MC_CONFRATERNITYGRADATIONCHANGED_BRD, false)
    {
        new P_MC_ConfraternityGradationChanged_Brd();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        // 更新联盟成员等级
        P_MC_ConfraternityGradationChanged_Brd pack = (P_MC_ConfraternityGradationChanged_Brd)NetMsg;
        List<ConfraternityMember> memberList = AllianceWaitFinList.MemberListContanier.GetInfos();
        uint characterId = pack.charID.GetValue();
        // Only the first member with the charID gets the new gradation, and no event is broadcast
        // here.
        for (int i = 0; i < memberList.Count; i++)
        {
            uint memberId = memberList[i].charID.GetValue();
            if (memberId == characterId)
            {
                memberList[i].gradation.SetValue(pack.gradation.GetValue());
                return;
            }
        }
    }
}

/// <summary>
/// 某个角色被移除联盟响应
/// </summary>
public class Process_P_MC_EjectConfraternity_Ack : ObraDor.Process_Base
{

    public Process_P_MC_EjectConfraternity_Ack()
        : base((ushort)eMID.MC_EJECTCONFRATERNITY_ACK, false)
    {
        new P_MC_EjectConfraternity_Ack();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_EjectConfraternity_Ack pack = (P_MC_EjectConfraternity_Ack)NetMsg;

        // On success the member list is fetched anew instead of the member being removed locally;
        // a non-zero code does nothing.
        if (pack.code.GetValue() == 0)
        {
            // 更新联盟成员列表数据
            Message.Message_Confraternity.ListConfraternityMember();
        }
    }
}

/// <summary>
/// 某个角色被移除联盟广播(自己退出,或者群退只会收到广播)
/// </summary>
public class Process_P_MC_EjectConfraternity_Ntf : ObraDor.Process_Base
{

    public Process_P_MC_EjectConfraternity_Ntf()
        : base((ushort)eMID.MC_EJECTCONFRATERNITY_NTF, false)
    {
        new P_MC_EjectConfraternity_Ntf();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        // 清除联盟列表,联盟成员列表,申请人列表数据

        AllianceWaitFinList.AllianceListContainer.GetInfos().Clear();
        // Same clearing as the disband broadcast, but the ally army info is not reset here, and
        // hint text 9004 is shown instead of 9003, with %s placeholders stripped the same way.
        AllianceWaitFinList.ConfraternityArmyContanier.GetInfos().Clear();
        AllianceWaitFinList.JoinApplyListContanier.GetInfos().Clear();
        AllianceWaitFinList.MemberListContanier.GetInfos().Clear();
        GameManager.UserInfoMgr.InitUserAllianceInfo();

        string message = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(9004).content.GetValue();
        string messageNo_P = message.Replace("%s", string.Empty);
        GameManager._GMgr.ShowScreenErrorMessage(messageNo_P, 2.0f);


        HomelandUIMnger.BroadCast("OnEjectConfraternity");
    }
}

/// <summary>
/// 玩家自己退出联盟响应
/// </summary>
public class Process_P_MC_LeaveConfraternity_Ack : ObraDor.Process_Base
{

    public Process_P_MC_LeaveConfraternity_Ack()
        : base((ushort)eMID.MC_LEAVECONFRATERNITY_ACK, false)
    {
        new P_MC_LeaveConfraternity_Ack();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_LeaveConfraternity_Ack pack = (P_MC_LeaveConfraternity_Ack)NetMsg;

        // Local state is cleared only on code 0, in the same order as the disband broadcast: four
        // containers, alliance info, ally army, then the event.
        if (pack.code.GetValue() == 0)
        {
            AllianceWaitFinList.AllianceListContainer.GetInfos().Clear();
            AllianceWaitFinList.ConfraternityArmyContanier.GetInfos().Clear();
            AllianceWaitFinList.JoinApplyListContanier.GetInfos().Clear();
            AllianceWaitFinList.MemberListContanier.GetInfos().Clear();

            GameManager.UserInfoMgr.InitUserAllianceInfo();
            GameManager.UserInfoMgr.SetAllyArmyInfo(null);

            HomelandUIMnger.BroadCast("OnLeaveConfraternity");
        }
    }
}

/// <summary>
///  改变成员的等级响应
/// </summary>
public class Process_P_MC_ModifyConfraternityGradation_Ack : ObraDor.Process_Base
{

    public Process_P_MC_ModifyConfraternityGradation_Ack()
        : base((ushort)eMID.MC_MODIFYCONFRATERNITYGRADATION_ACK, false)
    {
        new P_MC_ModifyConfraternityGradation_Ack();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ModifyConfraternityGradation_Ack pack = (P_MC_ModifyConfraternityGradation_Ack)NetMsg;

        // The gradation itself is not written here; cached members get it through the gradation
        // broadcast handler.
        if (pack.code.GetValue() == 0)
        {
            HomelandUIMnger.BroadCast("OnMemeberInfoReady");
        }
    }
}

/// <summary>
/// 联盟转让
/// </summary>
public class Process_P_MC_ChangeConfraternityLeader_Ack : ObraDor.Process_Base
{

    public Process_P_MC_ChangeConfraternityLeader_Ack()
        : base((ushort)eMID.MC_CHANGECONFRATERNITYLEADER_ACK, false)
    {
        new P_MC_ChangeConfraternityLeader_Ack();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ChangeConfraternityLeader_Ack pack = (P_MC_ChangeConfraternityLeader_Ack)NetMsg;

        // Success and failure each have their own event; the member list is refreshed by the
        // leader broadcast handler, not here.
        if (pack.code.GetValue() == 0)
        {
            HomelandUIMnger.BroadCast("OnChangeLeaderSuccess");
        }
        else
        {
            HomelandUIMnger.BroadCast("OnChangeLeaderFaild");
        }
    }
}

/// <summary>
/// 广播 联盟转让 联盟变动
/// </summary>
public class Process_P_MC_ConfraternityLeader_Brd : ObraDor.Process_Base
{

    public Process_P_MC_ConfraternityLeader_Brd()
        : base((ushort)eMID.MC_CONFRATERNITYLEADER_BRD, false)
    {
        new P_MC_ConfraternityLeader_Brd();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ConfraternityLeader_Brd pack = (P_MC_ConfraternityLeader_Brd)NetMsg;
        // Any leader change refetches the whole member list rather than editing gradations
        // locally.
        Message.Message_Confraternity.ListConfraternityMember();
    }
}

/// <summary>
/// 修改联盟标志响应
/// </summary>
public class Process_P_MC_ModifyConfraternityIcon_Ack : ObraDor.Process_Base
{

    public Process_P_MC_ModifyConfraternityIcon_Ack()
        : base((ushort)eMID.MC_MODIFYCONFRATERNITYICON_ACK, false)
    {
        new P_MC_ModifyConfraternityIcon_Ack();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ModifyConfraternityIcon_Ack pack = (P_MC_ModifyConfraternityIcon_Ack)NetMsg;

        // 广播联盟图标
        if (pack.code.GetValue() == 0)
        {
            // This ack only informs the UI; the new icon is stored by the icon broadcast handler.
            HomelandUIMnger.BroadCast("OnChangeIconSuccess");
        }
    }
}

/// <summary>
/// 广播联盟图标变化
/// </summary>
public class Process_P_MC_ConfraternityIcon_Brd : ObraDor.Process_Base
{
    public Process_P_MC_ConfraternityIcon_Brd() : base((ushort)eMID.MC_CONFRATERNITYICON_BRD, false)
    {
        new P_MC_ConfraternityIcon_Brd();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ConfraternityIcon_Brd pack = (P_MC_ConfraternityIcon_Brd)NetMsg;
        uint iconId = pack.icon.GetValue();
        // Writes the icon id into the stored brief info without broadcasting any event.
        GameManager.UserInfoMgr.GetUserAllianceInfo().briefInfo.icon.SetValue(iconId);
    }
}


/// <summary>
/// 修改联盟自动加入响应
/// </summary>
public class Process_P_MC_ModifyConfraternityAutoJoin_Ack : ObraDor.Process_Base
{

    public Process_P_MC_ModifyConfraternityAutoJoin_Ack()
        : base((ushort)eMID.MC_MODIFYCONFRATERNITYAUTOJOIN_ACK, false)
    {
        new P_MC_ModifyConfraternityAutoJoin_Ack();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ModifyConfraternityAutoJoin_Ack pack = (P_MC_ModifyConfraternityAutoJoin_Ack)NetMsg;

        // 修改自动加入成功之后 自动刷新联盟成员列表
        if (pack.code.GetValue() == 0)
        {
            // On success only the event is sent; no member list request is made here.
            HomelandUIMnger.BroadCast("OnMemeberInfoReady");
        }
    }
}
