/*
 * Handles the server's compression dictionary messages by delegating to the
 * Singleton<DictionaryBank> instance. A download runs as start, body and end notifications: start
 * hands over the info, each body appends content, and end finishes parsing, saves the dictionary
 * list to file and asks the server to select the new dictionary. The query ack picks the offered
 * dictionary with the highest compress rate. It requests a download if that dictionary is missing,
 * or sends a select request if it is held locally and prepares. The select ack prepares the chosen
 * dictionary, and the open-state, change and delete notifications switch the client between
 * selecting, using or not using a dictionary.
 */
using UnityEngine;
using inch.dramevo;
using Compress;

namespace ObraDor
{
    /// <summary>
    /// 选择字典回复(选择结果)
    /// </summary>
    public class Process_P_GC_SelectDict_Ack : Process_Base
    {
        public Process_P_GC_SelectDict_Ack() : base(P_GC_SelectDict_Ack.PROTO_ID, false)
        {
            new P_GC_SelectDict_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase msgSend)
        {
            P_GC_SelectDict_Ack pack = (P_GC_SelectDict_Ack)msgSend;
            // Any code other than ERROR_OK ends handling silently; a missing dictionary or a
            // failed prepare(false) is logged with its type and index and otherwise ignored.
            if (pack.code != (ushort)Proto_Error_Enum.ERROR_OK)
                return;
            CompressDictionary dict = Singleton<DictionaryBank>.Instance.findDict(pack.id);
            if (dict == null) {
                MyDebug.FmLog("GC_SELECTDICT_ACK: no dict(type:{0}, index:{1}) !", pack.id.type, pack.id.index);
                return;
            }
            if (!dict.prepare( false)) {
                MyDebug.FmLog("GC_SELECTDICT_ACK: dict(type:{0}, index:{1})prepare fail  !", pack.id.type, pack.id.index);
                return;
            }
            return;
        }
    }
    /// <summary>
    /// 字典选择切换提示
    /// </summary>
    public class Process_P_GC_DictChange_Ntf : Process_Base
    {
        public Process_P_GC_DictChange_Ntf() : base(P_GC_DictChange_Ntf.PROTO_ID, false)
        {
            new P_GC_DictChange_Ntf();
        }
        public override void OnProcessSerMsg(ProtocolBase msgSend)
        {
            P_GC_DictChange_Ntf pack = (P_GC_DictChange_Ntf)msgSend;
            // The client switches to the dictionary with the notified id; no lookup or prepare is
            // done here.
            Singleton<DictionaryBank>.Instance.useDictForClient(pack.id);
            return;
        }
    }

    /// <summary>
    /// 字典强制不使用提示(原因:地下城外)
    /// </summary>
    public class Process_P_GC_DictNoUse_Ntf : Process_Base
    {
        public Process_P_GC_DictNoUse_Ntf() : base(P_GC_DictNoUse_Ntf.PROTO_ID, false)
        {
            new P_GC_DictNoUse_Ntf();
        }
        public override void OnProcessSerMsg(ProtocolBase msgSend)
        {
            return;
        }
    }
    public class Process_P_GC_DictOpenState_Ntf : Process_Base
    {
        public Process_P_GC_DictOpenState_Ntf() : base(P_GC_DictOpenState_Ntf.PROTO_ID, false)
        {
            new P_GC_DictOpenState_Ntf();
        }
        public override void OnProcessSerMsg(ProtocolBase msgSend)
        {
            P_GC_DictOpenState_Ntf pack = (P_GC_DictOpenState_Ntf)msgSend;
            // Any non-zero isOpen byte counts as open and lets the bank select a dictionary; zero
            // turns dictionary use off.
            if (pack.isOpen.GetValue() != (byte)0)
            {
                Singleton<DictionaryBank>.Instance.selectDictForClient();
            }
            else
            {
                Singleton<DictionaryBank>.Instance.noUseDictForClient();
            }

            return;
        }
    }

    /// <summary>
    /// 开始下载字典
    /// </summary>
    public class Process_P_GC_DownloadDictStart_Ntf : Process_Base
    {
        public Process_P_GC_DownloadDictStart_Ntf() : base(P_GC_DownloadDictStart_Ntf.PROTO_ID, false)
        {
            new P_GC_DownloadDictStart_Ntf();
        }
        public override void OnProcessSerMsg(ProtocolBase msgSend)
        {
            P_GC_DownloadDictStart_Ntf pack = (P_GC_DownloadDictStart_Ntf)msgSend;
            // Begins the chunked download; the body and end handlers continue the same download,
            // so they depend on this notification arriving first.
            Singleton<DictionaryBank>.Instance.startDownloadDict(pack.info);
            return;
        }
    }

    /// <summary>
    /// 字典主体
    /// </summary>
    public class Process_P_GC_DownloadDictBody_Ntf : Process_Base
    {
        public Process_P_GC_DownloadDictBody_Ntf() : base(P_GC_DownloadDictBody_Ntf.PROTO_ID, false)
        {
            new P_GC_DownloadDictBody_Ntf();
        }
        public override void OnProcessSerMsg(ProtocolBase msgSend)
        {
            P_GC_DownloadDictBody_Ntf pack = (P_GC_DownloadDictBody_Ntf)msgSend;
            // Each body chunk's content is appended in arrival order.
            Singleton<DictionaryBank>.Instance.appendDownloadDict(pack.content.GetValue());
            return;
        }
    }

    /// <summary>
    /// 字典(下载完成)
    /// </summary>
    public class Process_P_GC_DownloadDictEnd_Ntf : Process_Base
    {
        public Process_P_GC_DownloadDictEnd_Ntf() : base(P_GC_DownloadDictEnd_Ntf.PROTO_ID, false)
        {
            new P_GC_DownloadDictEnd_Ntf();
        }
        public override void OnProcessSerMsg(ProtocolBase msgSend)
        {
            P_GC_DownloadDictEnd_Ntf pack = (P_GC_DownloadDictEnd_Ntf)msgSend;
            // 探测解析
            if (!Singleton<DictionaryBank>.Instance.finishDownloadDict()) {
                return;
            }
            // Saving and the select request run only when finishDownloadDict succeeds; on failure
            // the list is not saved and no request is sent.
            Singleton<DictionaryBank>.Instance.saveDictListInFile();

            // 进行选择切换
            P_CG_SelectDict_Req pack_reply = new P_CG_SelectDict_Req();
            // The select request carries the info from this end notification, naming the
            // dictionary just downloaded.
            pack_reply.dicts.Add(pack.info);
            GameManager.NetMgr.SendNetMessage(pack_reply, false,false);
            return;
        }
    }

    /// <summary>
    /// 删除特定字典
    /// </summary>
    public class Process_P_GC_DeleteDict_Ntf : Process_Base
    {
        public Process_P_GC_DeleteDict_Ntf() : base(P_GC_DeleteDict_Ntf.PROTO_ID, false)
        {
            new P_GC_DeleteDict_Ntf();
        }
        public override void OnProcessSerMsg(ProtocolBase msgSend)
        {
            P_GC_DeleteDict_Ntf pack = (P_GC_DeleteDict_Ntf)msgSend;
            Singleton<DictionaryBank>.Instance.deleteDict(pack.id);
            // After the deletion the bank makes a new selection for the client.
            Singleton<DictionaryBank>.Instance.selectDictForClient();
            return;
        }
    }

    /// <summary>
    /// 询问字典信息回复
    /// </summary>
    public class Process_P_GC_QueryDictInfo_Ack : Process_Base
    {
        public Process_P_GC_QueryDictInfo_Ack() : base(P_GC_QueryDictInfo_Ack.PROTO_ID, false)
        {
            new P_GC_QueryDictInfo_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase msgSend)
        {
            P_GC_QueryDictInfo_Ack pack = (P_GC_QueryDictInfo_Ack)msgSend;
            // An empty list ends handling with no request sent.
            if (pack.dicts.Count == 0) {
                return;
            }
            // 查找压缩提升最强的字典
            DictBreif dict_mast = new DictBreif();
            dict_mast.compressRate.SetValue((byte)0);
            for (int i = 0; i < pack.dicts.Count; ++i) {
                // Starting from rate 0 with >= ensures the first entry is taken and that later
                // ties win; for rates 5, 9, 9 the third entry is chosen.
                if (pack.dicts[i].compressRate.GetValue() >= dict_mast.compressRate.GetValue()) {
                    dict_mast = pack.dicts[i];
                }
            }
            CompressDictionary dict = Singleton<DictionaryBank>.Instance.findDict(dict_mast.id);
            if (dict == null) {
                // 下载服务器字典
                if (dict_mast.id.type.GetValue() == (byte)DictionaryType.INTRINSIC) {
                    P_CG_DownloadDict_Ntf pack_reply = new P_CG_DownloadDict_Ntf();
                    pack_reply.id = dict_mast.id;
                    GameManager.NetMgr.SendNetMessage(pack_reply, false,false);
                }
                return;
            }
            if (!dict.prepare( false)) {
                MyDebug.FmLog("GC_QUERYDICTINFO_ACK: dict(type:{0}, index:{1}) prepare fail !", dict.getID().type, dict.getID().index);
                return;
            }
            // 进行选择切换
            P_CG_SelectDict_Req pack_select = new P_CG_SelectDict_Req();
            // The select request uses the info from the local dictionary, not from the query
            // reply.
            pack_select.dicts.Add(dict.getDictInfo());
            GameManager.NetMgr.SendNetMessage(pack_select, false,false);
        }
    }
}
