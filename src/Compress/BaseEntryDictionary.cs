namespace Compress
{
    /// <summary>
    /// Dictionary kept as an array indexed by lemma index: slot i holds the word that index i
    /// stands for, or null. m_usedLemmaIndexBound is one past the highest index in use.
    /// </summary>
    public class BaseEntryDictionary
    {
        public BaseEntryDictionary()
            : this(Strategy_WordCompress.LEMMAINDEX_BOUND)
        {
        }

        public BaseEntryDictionary(int maxLemmaIndexBound)
        {
            m_c_maxLemmaIndexBound = maxLemmaIndexBound;
            m_lemmas = new BaseEntryLemma[maxLemmaIndexBound];
            m_usedLemmaIndexBound = 0;
        }

        public int getMaxLemmaBound()
        {
            return m_c_maxLemmaIndexBound;
        }

        public int getUsedIndexBound()
        {
            return m_usedLemmaIndexBound;
        }

        public BaseEntryLemma getLemma(int lemmaIndex)
        {
            if (lemmaIndex < 0 || lemmaIndex >= m_usedLemmaIndexBound)
                return null;
            return m_lemmas[lemmaIndex];
        }

        /// <summary>
        /// Refuses an index outside the capacity, an empty or over-long word, and an index already
        /// in use.
        /// </summary>
        public bool addLemma(int lemmaIndex, byte[] data, int dataLength)
        {
            if (lemmaIndex < 0 || lemmaIndex >= m_c_maxLemmaIndexBound)
                return false;
            if (dataLength <= 0 || dataLength > BaseType.LIMIT_MAX_WORD_LENGTH)
                return false;
            if (m_lemmas[lemmaIndex] != null)
                return false;

            m_lemmas[lemmaIndex] = new BaseEntryLemma(data, dataLength);
            if (lemmaIndex >= m_usedLemmaIndexBound)
                m_usedLemmaIndexBound = lemmaIndex + 1;
            return true;
        }

        public void clear()
        {
            System.Array.Clear(m_lemmas, 0, m_lemmas.Length);
            m_usedLemmaIndexBound = 0;
        }

        /// <summary>
        /// Writes the words of the indexes one after another. It stops at the first index with no
        /// word or whose word does not fit in what is left of output; used counts the indexes
        /// written, output the bytes.
        /// </summary>
        public ConvertResult decodeFromLemma(int[] lemmas, int lemmaCount, byte[] output, int outputLimit)
        {
            ConvertResult result = new ConvertResult();
            result.used = 0;
            result.output = 0;

            while (result.used < lemmaCount)
            {
                BaseEntryLemma lemma = getLemma(lemmas[result.used]);
                if (lemma == null)
                    return result;

                int length = lemma.getWordLength();
                if (result.output + length > outputLimit)
                    return result;

                System.Array.Copy(lemma.getWord(), 0, output, result.output, length);
                result.output += length;
                result.used++;
            }

            return result;
        }

        public readonly int m_c_maxLemmaIndexBound;
        public BaseEntryLemma[] m_lemmas;
        public int m_usedLemmaIndexBound;
    }
}
