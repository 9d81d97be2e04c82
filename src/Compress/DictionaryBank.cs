using System.Collections.Generic;
using System.IO;
using UnityEngine;
using inch.dramevo;

namespace Compress
{
    /// <summary>
    /// The dictionaries this client keeps under persistentDataPath/Dict, the list of them saved in
    /// DictList.dat there, the one in use for the session and the one being downloaded.
    /// </summary>
    public class DictionaryBank
    {
        private const string LIST_FILE_NAME = "DictList.dat";

        public DictionaryBank()
        {
            loadDictList();
        }

        public static string GetDictFolder()
        {
            return Application.persistentDataPath + "/Dict";
        }

        public CompressDictionary findDict(DictID id)
        {
            foreach (CompressDictionary dict in m_dicts)
            {
                DictID cur = dict.getID();
                if (cur.type.GetValue() == id.type.GetValue() && cur.index.GetValue() == id.index.GetValue())
                    return dict;
            }
            return null;
        }

        /// <summary>
        /// The server switched this client to the dictionary; one that is unknown or fails to load
        /// leaves the client without a dictionary.
        /// </summary>
        public void useDictForClient(DictID id)
        {
            m_dictInUse = findDict(id);
            if (m_dictInUse != null && !m_dictInUse.prepare(false))
                m_dictInUse = null;
        }

        /// <summary>
        /// Asks the server which dictionaries it offers; the answer picks one.
        /// </summary>
        public void selectDictForClient()
        {
            GameManager.NetMgr.SendNetMessage(new P_CG_QueryDictInfo_Req(), false, false);
        }

        public void noUseDictForClient()
        {
            m_dictInUse = null;
        }

        /// <summary>
        /// A download begins: the dictionary's file starts empty, the body notices fill it.
        /// </summary>
        public void startDownloadDict(DictInfo info)
        {
            m_downloading = new CompressDictionary(info);
            Directory.CreateDirectory(GetDictFolder());
            File.WriteAllBytes(GetDictFolder() + "/" + info.file.GetValue(), new byte[0]);
        }

        /// <summary>
        /// A part of the dictionary being downloaded, added to its file.
        /// </summary>
        public void appendDownloadDict(List<byte> content)
        {
            if (m_downloading == null)
                return;

            using (FileStream fs = new FileStream(GetDictFolder() + "/" + m_downloading.getDictInfo().file.GetValue(), FileMode.Append, FileAccess.Write))
            {
                fs.Write(content.ToArray(), 0, content.Count);
            }
        }

        /// <summary>
        /// Takes the downloaded dictionary into the list (in place of one with the same id) once
        /// its file loads; otherwise it is dropped and false returned.
        /// </summary>
        public bool finishDownloadDict()
        {
            CompressDictionary dict = m_downloading;
            m_downloading = null;
            if (dict == null || !dict.prepare(true))
                return false;

            CompressDictionary old = findDict(dict.getID());
            if (old != null)
                m_dicts.Remove(old);
            m_dicts.Add(dict);
            return true;
        }

        public void deleteDict(DictID id)
        {
            CompressDictionary dict = findDict(id);
            if (dict == null)
                return;

            m_dicts.Remove(dict);
            if (m_dictInUse == dict)
                m_dictInUse = null;
            string path = GetDictFolder() + "/" + dict.getDictInfo().file.GetValue();
            if (File.Exists(path))
                File.Delete(path);
            saveDictListInFile();
        }

        /// <summary>
        /// Layout: an Int32 count, then per dictionary its type byte, index, file name and MD5.
        /// </summary>
        public void saveDictListInFile()
        {
            Directory.CreateDirectory(GetDictFolder());
            using (BinaryWriter writer = new BinaryWriter(File.Create(GetDictFolder() + "/" + LIST_FILE_NAME)))
            {
                writer.Write(m_dicts.Count);
                foreach (CompressDictionary dict in m_dicts)
                {
                    DictInfo info = dict.getDictInfo();
                    writer.Write(info.id.type.GetValue());
                    writer.Write(info.id.index.GetValue());
                    writer.Write(info.file.GetValue() ?? string.Empty);
                    writer.Write(info.md5Str.GetValue() ?? string.Empty);
                }
            }
        }

        private void loadDictList()
        {
            string path = GetDictFolder() + "/" + LIST_FILE_NAME;
            if (!File.Exists(path))
                return;

            using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
            {
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    DictInfo info = new DictInfo();
                    info.id.type.SetValue(reader.ReadByte());
                    info.id.index.SetValue(reader.ReadUInt32());
                    info.file.SetValue(reader.ReadString());
                    info.md5Str.SetValue(reader.ReadString());
                    m_dicts.Add(new CompressDictionary(info));
                }
            }
        }

        private List<CompressDictionary> m_dicts = new List<CompressDictionary>();
        private CompressDictionary m_dictInUse;
        private CompressDictionary m_downloading;
    }
}
