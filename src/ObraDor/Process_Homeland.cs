/*
 * Handles the server's homeland replies: entering the homeland, defence army data, custom data,
 * nickname changes, replays and the end of an attack on the homeland. Each class casts the
 * incoming ProtocolBase to its own type and usually logs the code with its Proto_Error_Enum name.
 * Results are stored on GameManager.UserInfoMgr fields and flags that other code reads later. The
 * enter handler also sends device and activation logs before it looks at the reply. The
 * isBeingAttack flag is shared: a refusal code on entering sets it, and the campaign end notice
 * clears it.
 */
using inch.mobile.utils;
using inch.dramevo;
using System;
using UnityEngine;

namespace ObraDor
{
    public class Process_P_MC_CampaignEnd_Ntf : Process_Base
    {
        public Process_P_MC_CampaignEnd_Ntf() : base(308, false)
        {
            new P_MC_CampaignEnd_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_CampaignEnd_Ntf obj = (P_MC_CampaignEnd_Ntf)NetMsg;
            MyDebug.FmLogW("Process_Homeland.P_MC_CampaignEnd_Ntf====>");
            // The attack on the homeland is over: the player is no longer locked, and the client
            // asks what the attacks took.
            GameManager.UserInfoMgr.isBeingAttack = false;
            // BegingAtkOver is raised together with clearing isBeingAttack, so a reader of either
            // flag sees the attack as finished.
            GameManager.UserInfoMgr.BegingAtkOver = true;
            // The statistics request is sent straight from the handler, so its reply is handled by
            // whichever processor is registered for that ack.
            GameManager.NetMgr.SendNetMessage(new P_CM_BeAttackedStatisticsInfo_Req(), false);
        }
    }

    /// <summary> 进入自己领地 </summary>
    public class Process_P_GC_EnterHomeland_Ack : Process_Base
    {
        public Process_P_GC_EnterHomeland_Ack()
            : base(28, false)
        {
            new P_GC_EnterHomeland_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            // The device model is joined with '#' in a fixed order: brand, device name, CPU name,
            // core count and CPU frequency.
            FCDeviceInfo deviceInfo = FCUtils.Instance.GetDeviceInfo();
            string deviceModel = string.Format("{0}#{1}#{2}#{3}#{4}", deviceInfo.brand, deviceInfo.deviceName, deviceInfo.CPUName, deviceInfo.CPUCoreNum, deviceInfo.CPUFreq);
            // The IP and channel are read outside the try block, so an exception there leaves the
            // handler without processing the reply.
            string localIP = NetManager.getInstance().GetLocalIP();
            string appChannel = FCSDK.Instance.GetNetEaseAppChannel();
            Debug.Log("Net Ease App Channel ====>" + appChannel);
            try
            {
                // A null or empty channel is replaced with the literal "unknown" before logging.
                if (string.IsNullOrEmpty(appChannel))
                    appChannel = "unknown";
                Message.Message_Login.Send_Log_Data_Ntf(localIP, deviceModel, deviceInfo.OSName, deviceInfo.OSVersion,
                       deviceInfo.macAdress, deviceInfo.deviceID, appChannel, Patcher.LocalVer.ToString());
            }
            catch (Exception ex)
            {
                // A failure in the log send is only logged. The handler goes on to the activation
                // check and the reply.
                Debug.LogException(ex);
            }

            // The activation log is sent once per PlayerPrefs store. The flag is written after the
            // send, so if the send throws, the flag stays 0 and the next enter sends it again.
            if (PlayerPrefs.GetInt("ActivationLogged", 0) == 0)
            {
                Message.Message_Login.Send_Log_Activation_Ntf();
                PlayerPrefs.SetInt("ActivationLogged", 1);
            }

            // The reply is cast only after the logs are sent, so the logs go out whatever the code
            // is.
            P_GC_EnterHomeland_Ack obj = (P_GC_EnterHomeland_Ack)NetMsg;
            GameStateEnum gameState = GameManager.GameState;
            MyDebug.FmLogW("Process_Homeland.P_GC_EnterHomeland_Ack====>({0}){1}", obj.code.GetValue(), (Proto_Error_Enum)obj.code.GetValue());
            if (obj.code.GetValue() == 0)
            {
                // The info spots are set up before InitUserHomelandInfo receives the cloned info
                // and the land list. The guide data and marker requests are sent only after that.
                BuildingInfoSpot.InitInfoSpot();
                GameManager.UserInfoMgr.InitUserHomelandInfo(obj.info.DeepClone(), obj.vecLandInfo);
                Guide_Controller.RequestGuideData();
                Guide_Marker_Saver.ReqMark();
            }
            else if (obj.code.GetValue() == 59)
            {
                // Only this one refusal code marks the player as under attack. Any other nonzero
                // code changes nothing. The campaign end notice later resets the flag.
                GameManager.UserInfoMgr.isBeingAttack = true;
            }
        }
    }

    /// <summary> 请求防守军队配置的数据结果 </summary>
    public class Process_P_ZC_LoadAllDefendArmy_Ack : Process_Base
    {
        public Process_P_ZC_LoadAllDefendArmy_Ack() : base(101, false)
        {
            new P_ZC_LoadAllDefendArmy_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {

            P_ZC_LoadAllDefendArmy_Ack obj = (P_ZC_LoadAllDefendArmy_Ack)NetMsg;
            MyDebug.FmLogW("Process_Homeland.P_ZC_LoadAllDefendArmy_Ack====>({0}){1}", obj.code.GetValue(), (Proto_Error_Enum)obj.code.GetValue());
            if (obj.code.GetValue() == 0)
            {
                // The received flag and the defence list are set only on success. A refusal keeps
                // both at their previous values.
                GameManager.UserInfoMgr.isAllSrvDefArmyInfoRecieved = true;
                GameManager.UserInfoMgr.AllServerDefenceArmyInfo = obj.vecLandDefendInfo;
            }

        }
    }

    /// <summary> 保存防守军队阵型返回处理 </summary>
    public class Process_P_ZC_SaveDefendArmy_Ack : Process_Base
    {
        public Process_P_ZC_SaveDefendArmy_Ack() : base(66, false)
        {
            new P_ZC_SaveDefendArmy_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_SaveDefendArmy_Ack obj = (P_ZC_SaveDefendArmy_Ack)NetMsg;
            MyDebug.FmLogW("Process_Homeland.P_ZC_SaveDefendArmy_Ack====>({0}){1}", obj.code.GetValue(), (Proto_Error_Enum)obj.code.GetValue());
            if (obj.code.GetValue() == 0)
            {
                // Success and failure are only logged. No state changes either way.
                UnityEngine.Debug.Log("------ SaveDefendArmy ack -----");
            }
            else
            {
                UnityEngine.Debug.Log("SaveDefendArmy error " + obj.code.GetValue());
            }
        }
    }

    //请求城堡的防守军队返回(自己或者其他玩家的城堡)
    [Obsolete("Warning:This proto is Obsolete")]
    public class Process_P_ZC_LoadArmyInfo_Ntf : Process_Base
    {
        public Process_P_ZC_LoadArmyInfo_Ntf()
            : base(16, false)
        {
            new P_ZC_LoadArmyInfo_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_LoadArmyInfo_Ntf obj = (P_ZC_LoadArmyInfo_Ntf)NetMsg;
            // Nothing from the message is read. Its arrival is only logged at error level.
            MyDebug.FmLogE("Process_Homeland.P_ZC_LoadArmyInfo_Ntf()====>");
        }
    }

    /// <summary> 开启新领地返回处理. </summary>
    public class Process_P_ZC_OpenNewLand_Ntf : Process_Base
    {
        public Process_P_ZC_OpenNewLand_Ntf()
            : base(154, false)
        {
            new P_ZC_OpenNewLand_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_OpenNewLand_Ntf obj = (P_ZC_OpenNewLand_Ntf)NetMsg;
            MyDebug.FmLogW("Process_Homeland.P_ZC_OpenNewLand_Ntf====>");
            // This notice has no code check. The flag, the new building list and the land info are
            // stored every time it arrives.
            GameManager.UserInfoMgr.flagOpenNewLand = true;
            GameManager.UserInfoMgr.newLandBuildInfo = obj.vecNewBuilding;
            // The land info is added to the stored lands through AddLandInfo and also kept
            // separately in newLandInfo, so the same object is reachable both ways.
            GameManager.UserInfoMgr.AddLandInfo(obj.landInfo);
            GameManager.UserInfoMgr.newLandInfo = obj.landInfo;
        }
    }

    public class Process_P_ZC_OpenNewLand_Ack : Process_Base
    {
        public Process_P_ZC_OpenNewLand_Ack()
            : base(172, false)
        {
            new P_ZC_OpenNewLand_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_OpenNewLand_Ack obj = (P_ZC_OpenNewLand_Ack)NetMsg;
            MyDebug.FmLogW("Process_Homeland.P_ZC_OpenNewLand_Ack====>({0}){1}", obj.code.GetValue(), (Proto_Error_Enum)obj.code.GetValue());
            if (obj.code.GetValue() == 0)
            {
            }
        }
    }

    /// <summary> 开启建筑槽返回处理 </summary>
    public class Process_P_ZC_OpenBuildingSlot_Ack : Process_Base
    {
        public Process_P_ZC_OpenBuildingSlot_Ack()
            : base(182, false)
        {
            new P_ZC_OpenBuildingSlot_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_OpenBuildingSlot_Ack obj = (P_ZC_OpenBuildingSlot_Ack)NetMsg;
            MyDebug.FmLogW("Process_Homeland.P_ZC_OpenBuildingSlot_Ack====>({0}){1}", obj.code.GetValue(), (Proto_Error_Enum)obj.code.GetValue());
            if (obj.code.GetValue() == 0)
            {
            }
        }
    }

    /// <summary> 载入自定义数据返回处理 </summary>
    public class Process_P_ZC_LoadCustomData_Ack : Process_Base
    {
        public Process_P_ZC_LoadCustomData_Ack() : base(57, false)
        {
            new P_ZC_LoadCustomData_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_LoadCustomData_Ack obj = (P_ZC_LoadCustomData_Ack)NetMsg;
            MyDebug.FmLogW("Process_Homeland.P_ZC_LoadCustomData_Ack====>({0}){1}", obj.code.GetValue(), (Proto_Error_Enum)obj.code.GetValue());
            if (obj.code.GetValue() == 0)
            {
                // Custom data is routed by key: one fixed key goes to Guide_Marker_Saver as a
                // plain value, and every other key goes to NewStatusMgr.
                int key = obj.key.GetValue();

                if (key == 16)
                {
                    Guide_Marker_Saver.OnLoadAck(obj.data.GetValue());
                }
                else
                {
                    NewStatusMgr state = NewStatusMgr.GetInstance();
                    // NewStatusMgr gets the raw data field rather than its GetValue result.
                    // Guide_Marker_Saver gets the value itself.
                    state.OnLoadNewStatusAck(obj.key.GetValue(), obj.data);
                }
            }

        }

    }

    /// <summary>  保存自定义数据返回处理 </summary>
    public class Process_P_ZC_SaveCustomData_Ack : Process_Base
    {

        public Process_P_ZC_SaveCustomData_Ack()
            : base(51, false)
        {
            new P_ZC_SaveCustomData_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_SaveCustomData_Ack obj = (P_ZC_SaveCustomData_Ack)NetMsg;
            MyDebug.FmLogW("Process_Homeland.P_ZC_SaveCustomData_Ack====>({0}){1}", obj.code.GetValue(), (Proto_Error_Enum)obj.code.GetValue());
            if (obj.code.GetValue() == 0)
            {
                // OnSaveMarkOK runs after any successful save, because this handler reads no key
                // from the ack.
                Guide_Marker_Saver.OnSaveMarkOK();
            }
        }
    }


    /// <summary>  查看玩家简略信息消息处理 </summary>
    public class Process_P_MC_QueryCharBriefInfo_Ack : Process_Base
    {

        public Process_P_MC_QueryCharBriefInfo_Ack() : base(390, false)
        {
            new P_MC_QueryCharBriefInfo_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_QueryCharBriefInfo_Ack obj = (P_MC_QueryCharBriefInfo_Ack)NetMsg;
            MyDebug.FmLogW("Process_Homeland.P_MC_QueryCharBriefInfo_Ack====>({0}){1}", obj.code.GetValue(), (Proto_Error_Enum)obj.code.GetValue());
            if (obj.code.GetValue() == 0)
            {

            }
        }
    }

    /// <summary>  玩家更改玩家名ACK. </summary>
    public class Process_P_ZC_ModifyCharNickName_Ack : Process_Base
    {

        public Process_P_ZC_ModifyCharNickName_Ack() : base(429, false)
        {
            new P_ZC_ModifyCharNickName_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_ModifyCharNickName_Ack obj = (P_ZC_ModifyCharNickName_Ack)NetMsg;
            MyDebug.FmLogW("Process_Homeland.P_ZC_ModifyCharNickName_Ack====>({0}){1}", obj.code.GetValue(), (Proto_Error_Enum)obj.code.GetValue());
            // The connect dialog is hidden before the code is checked, so it closes on every
            // outcome.
            GameManager.NetMgr.HideConnectDlg();
            if (obj.code.GetValue() == 0)
            {
                // On success the pending name change is applied first, then the input is hidden,
                // listeners are told, and JokerEventSender sends its save.
                GameManager.UserInfoMgr.ApplyNickNameChange();
                HomelandUIMnger.HideInputPlayerName();
                HomelandUIMnger.BroadCast("OnChangeInputNameSuccess");
                JokerEventSender.SendSaveNickName();
            }
            else if (obj.code.GetValue() == 99)
            {
                // This one code shows a different text entry than all other failures. Both
                // messages come from the hint table and stay up for 1 second.
                GameManager._GMgr.ShowScreenErrorMessage(DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(245).content.GetValue(), 1f);
            }

            else
            {
                // Every nonzero code other than the one above shows this same hint text.
                GameManager._GMgr.ShowScreenErrorMessage(DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(233).content.GetValue(), 1f);
            }
        }
    }

    /// <summary> 查看玩家战况信息返回 </summary>
    public class Process_P_ZC_QueryCharCampaignInfo_Ack : Process_Base
    {
        public Process_P_ZC_QueryCharCampaignInfo_Ack() : base(452, false)
        {
            new P_ZC_QueryCharCampaignInfo_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_QueryCharCampaignInfo_Ack obj = (P_ZC_QueryCharCampaignInfo_Ack)NetMsg;
            if (obj.code.GetValue() == 0)
            {
                // The win count is narrowed with an int cast and written only on success.
                GameManager.UserInfoMgr.MyWinTime = (int)obj.attackWinTimes.GetValue();
            }
        }
    }

    /// <summary> 请求技能使用顺位ACK </summary>
    public class Process_P_ZC_LoadUnitSkillData_Ack : Process_Base
    {
        public Process_P_ZC_LoadUnitSkillData_Ack() : base(540, false)
        {
            new P_ZC_LoadUnitSkillData_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_LoadUnitSkillData_Ack obj = (P_ZC_LoadUnitSkillData_Ack)NetMsg;
            if (obj.code.GetValue() == 0)
            {
                // The skill data list replaces the stored one on success.
                GameManager.UserInfoMgr.UnitSkillData = obj.vecUnitSkillData;
            }
        }
    }

    public class Process_P_ZC_QueryNewestReplays_Ack : Process_Base
    {
        public Process_P_ZC_QueryNewestReplays_Ack() : base(262, false)
        {
            new P_ZC_QueryNewestReplays_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_QueryNewestReplays_Ack obj = (P_ZC_QueryNewestReplays_Ack)NetMsg;
            if (obj.code.GetValue() == 0)
            {
                // The newest replays are passed to SetNewestReplayList only when the code is 0.
                GameManager.UserInfoMgr.SetNewestReplayList(obj.replays);
            }
        }
    }
}
