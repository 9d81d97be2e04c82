using System.IO;
using inch.dramevo;

namespace Compress
{
    /// <summary>
    /// A dictionary the client holds on disk, as the server described it (id, file name, MD5).
    /// prepare loads the file into the tree that encodes outgoing data and the entry table that
    /// decodes incoming data.
    /// </summary>
    public class CompressDictionary
    {
        public CompressDictionary(DictInfo info)
        {
            m_info = info;
        }

        public DictID getID()
        {
            return m_info.id;
        }

        public DictInfo getDictInfo()
        {
            return m_info;
        }

        /// <summary>
        /// Loads the file unless it is already loaded and reload is false. A file whose MD5 differs
        /// from the one the server gave, or that does not parse, leaves the dictionary unprepared.
        /// </summary>
        public bool prepare(bool reload)
        {
            if (m_entry != null && !reload)
                return true;

            m_entry = null;
            m_tree = null;
            string path = DictionaryBank.GetDictFolder() + "/" + m_info.file.GetValue();
            if (!File.Exists(path))
                return false;

            string md5 = m_info.md5Str.GetValue();
            if (!string.IsNullOrEmpty(md5) && string.Compare(md5, GetFileMd5(path), true) != 0)
                return false;

            BaseProcessor processor = new BaseProcessor(new Strategy_WordCompress());
            BaseEntryDictionary entry = new BaseEntryDictionary();
            if (processor.loadFromFile(path, ref entry) != ErrorType.E_SUCCESS)
                return false;

            BaseTreeDictionary tree = new BaseTreeDictionary();
            if (!processor.convertToTree(entry, ref tree))
                return false;

            m_entry = entry;
            m_tree = tree;
            return true;
        }

        static string GetFileMd5(string path)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] hash = md5.ComputeHash(File.ReadAllBytes(path));
                return System.BitConverter.ToString(hash).Replace("-", string.Empty);
            }
        }

        DictInfo m_info;
        BaseEntryDictionary m_entry;
        BaseTreeDictionary m_tree;
    }
}
