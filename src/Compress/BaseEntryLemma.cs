namespace Compress
{
    /// <summary>
    /// One word of an entry dictionary: its bytes, at most 32 of them.
    /// </summary>
    public class BaseEntryLemma
    {
        public BaseEntryLemma(byte[] data, int dataLength)
        {
            m_word = new byte[dataLength];
            System.Array.Copy(data, m_word, dataLength);
        }

        public byte[] getWord()
        {
            return m_word;
        }

        public int getWordLength()
        {
            return m_word.Length;
        }

        private byte[] m_word;
    }
}
