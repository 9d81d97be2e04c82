/*
 * BaseProcessor moves data between raw bytes, arrays of lemma indices and two dictionary forms: an
 * entry table where a word sits at its lemma index, and a byte trie whose nodes carry lemma
 * indices. encode uses the trie to turn bytes into indices and then lets the strategy pack those
 * indices into bytes; decode runs the same two stages in reverse through the entry table. The
 * strategy's lemma index count limit caps every conversion, import and export. Files hold an Int32
 * count and then, for each index in turn, a length byte followed by that many word bytes, where a
 * length of 0 marks an empty slot.
 */
using System;
using System.IO;

namespace Compress
{
    public class BaseProcessor
    {
        public BaseProcessor(BaseProcessStrategy strategy)
        {
            m_strategy = strategy;
        }

        /// <summary>
        /// Each stage must consume all of its input, or -1 is returned; the intermediate index
        /// buffer has room for 16384 indices. For example, a 100-byte source that yields 40 indices
        /// must have all 40 indices consumed by the strategy, and the strategy's output byte count
        /// is then returned.
        /// </summary>
        public int encode(BaseTreeDictionary dict, byte[] source, int sourceLength, byte[] output, int outputLimit)
        {
            DefaultLemmaBuffer buff = new DefaultLemmaBuffer();

            ConvertResult result1 = dict.encodeToLemma(source, sourceLength, buff.buffer, 16384);
            if (result1.used != sourceLength)
                return -1;

            //can convert lemma index to buffer directly
            ConvertResult result2 = m_strategy.convertLemmaIndexToBuffer(buff.buffer, result1.output, output, outputLimit);
            if (result2.used != result1.output)
                return -1;

            return result2.output;
        }

        /// <summary>
        /// Mirrors encode: the strategy unpacks bytes into at most 16384 indices, and then the
        /// entry dictionary expands them into bytes, with -1 returned if either stage stops early.
        /// </summary>
        public int decode(BaseEntryDictionary dict, byte[] source, int sourceLength, byte[] output, int outputLimit)
        {
            DefaultLemmaBuffer buff = new DefaultLemmaBuffer();

            ConvertResult result1 = m_strategy.convertBufferToLemmaIndex(source, sourceLength, buff.buffer, 16384);
            if (result1.used != sourceLength)
                return -1;

            ConvertResult result2 = dict.decodeFromLemma(buff.buffer, result1.output, output, outputLimit);
            if (result2.used != result1.output)
                return -1;

            return result2.output;
        }

        /// <summary>
        /// Returns 2 when the file is missing; otherwise returns the importFromStream status, where
        /// 0 means success.
        /// </summary>
        public ushort loadFromFile(string fileName, ref BaseEntryDictionary output)
        {
            if (!File.Exists(fileName))
                return 2;

            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            ushort status = importFromStream(fs, ref output);
            if (status != 0)
                return status;

            return 0;
        }

        public ushort saveToFile(string fileName, BaseEntryDictionary input)
        {
            FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read);
            ushort status = exportToStream(fs, input);
            if (status != 0)
                return status;

            return 0;
        }

        /// <summary>
        /// The limit check runs before clear, so a dictionary that is too large leaves the output
        /// untouched. A failure partway through, such as a word that is already present, leaves the
        /// output partly filled. Null slots are skipped, and each word keeps its entry index as its
        /// trie index.
        /// </summary>
        public bool convertToTree(BaseEntryDictionary input, ref BaseTreeDictionary ouput)
        {
            if (input.getUsedIndexBound() > m_strategy.getLemmaIndexCountLimit())
                return false;

            ouput.clear();

            for (int i = 0; i < input.m_usedLemmaIndexBound; i++)
            {
                BaseEntryLemma lemma = input.getLemma(i);
                if (lemma == null)
                    continue;

                BaseTreeLemmaNode node = ouput.addLemma(lemma.getWord(), lemma.getWordLength(), i);
                if (node == null)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the lemmas into another entry dictionary at the same indices, after checking both
        /// the strategy limit and the destination's capacity.
        /// </summary>
        public bool dump(BaseEntryDictionary input, ref BaseEntryDictionary ouput)
        {
            if (input.getUsedIndexBound() > m_strategy.getLemmaIndexCountLimit())
                return false;

            if (input.getUsedIndexBound() > ouput.getMaxLemmaBound())
                return false;

            ouput.clear();

            for (int i = 0; i < input.m_usedLemmaIndexBound; i++)
            {
                BaseEntryLemma lemma = input.getLemma(i);
                if (lemma == null)
                    continue;

                if (!ouput.addLemma(i, lemma.getWord(), lemma.getWordLength()))
                    return false;
            }

            return true;
        }

        public bool convertToEntry(BaseTreeDictionary input, ref BaseEntryDictionary ouput)
        {
            ouput.clear();
            // currentBuff holds the bytes on the path from the root to the node being visited,
            // which is the word of any lemma found there.
            const int validWordStringMaxLength = 32;
            byte[] currentBuff = new byte[validWordStringMaxLength];
            return __convertToEntry(input.getRoot(), currentBuff, 0, ref ouput);
        }

        /// <summary>
        /// Because a lemma's index is its slot position, shuffling reassigns indices. Each slot is
        /// swapped with a target taken from the average of two random numbers modulo the count; for
        /// example, 7 and 14 average to 10, and with a count of 10 this gives target 0.
        /// </summary>
        public void shuffleEntry(ref BaseEntryDictionary dict)
        {
            int countLimit = dict.m_usedLemmaIndexBound;

            for (int i = 0; i < countLimit; i++)
            {
                BaseEntryLemma box = dict.m_lemmas[i];

                int rdm = RandomNumbers.NextNumber();
                rdm += RandomNumbers.NextNumber();
                rdm /= 2;
                int target = rdm % countLimit;

                //swap
                dict.m_lemmas[i] = dict.m_lemmas[target];
                dict.m_lemmas[target] = box;
            }

        }

        public ushort importFromStream(FileStream inputStream, ref BaseEntryDictionary output)
        {
            if (inputStream == null)
                throw new ArgumentNullException("inputStream");

            using (BinaryReader reader = new BinaryReader(inputStream))
            {
                // Rejected when negative or larger than the destination's maximum bound (status
                // 4), or larger than the strategy's limit (status 9).
                int lemmaCountLimit = reader.ReadInt32();
                if (lemmaCountLimit < 0 || lemmaCountLimit > output.m_c_maxLemmaIndexBound)
                    return 4;

                if (lemmaCountLimit > m_strategy.getLemmaIndexCountLimit())
                    return 9;

                for (int i = 0; i < lemmaCountLimit; i++)
                {
                    //read length
                    byte length = reader.ReadByte();
                    // Words are at most 32 bytes (status 5), and a zero length leaves that index
                    // empty.
                    if (length > 32)
                        return 5;

                    if (length == 0)
                        continue;

                    //read buffer
                    byte[] buffer = reader.ReadBytes(length);
                    // Status 1 is returned when the dictionary refuses the lemma.
                    if (!output.addLemma(i, buffer, length))
                        return 1;
                }

                return 0;
            }
        }

        public ushort exportToStream(FileStream outputStream, BaseEntryDictionary input)
        {

            using (BinaryWriter writer = new BinaryWriter(outputStream))
            {
                if (input.getUsedIndexBound() > m_strategy.getLemmaIndexCountLimit())
                    return 9;

                //write used lemma index bound
                int lemmaCountLimit = input.m_usedLemmaIndexBound;
                writer.Write(lemmaCountLimit);

                //write every lemma
                for (int i = 0; i < lemmaCountLimit; i++)
                {
                    BaseEntryLemma lemma = input.getLemma(i);

                    //length
                    byte length = lemma == null ? (byte)0 : (byte)lemma.getWordLength();
                    writer.Write(length);
                    if (length == 0)
                        continue;

                    //buff
                    writer.Write(lemma.getWord(), 0, (int)length);
                }

                return 0;

            }

        }

        public bool addLemma(ref BaseEntryDictionary output, int lemmaIndex, byte[] data, int dataLength)
        {
            return output.addLemma(lemmaIndex, data, dataLength);
        }

        public void clear(ref BaseEntryDictionary output)
        {
            output.clear();
        }

        protected BaseProcessStrategy getStrategy()
        {
            return m_strategy;
        }

        /// <summary>
        /// Depth-first walk of the trie. When a node carries an index, the current path is added as
        /// the word at that index. For example, root to 'a' to 'b' with index 5 adds "ab" at 5.
        /// Each child's byte is written at position currentBuffSize before recursing one level
        /// deeper. An index at or above the strategy limit, or a rejected add, stops the whole walk
        /// with false.
        /// </summary>
        private bool __convertToEntry(BaseTreeLemmaNode node, byte[] currentBuff, int currentBuffSize, ref BaseEntryDictionary ouput)
        {
            if (node.hasLemmaIndex())
            {
                if (node.getLemmaIndex() >= m_strategy.getLemmaIndexCountLimit())
                    return false;

                if (!ouput.addLemma(node.getLemmaIndex(), currentBuff, currentBuffSize))
                    return false;
            }

            // There are 256 slots, one per possible child byte.
            BaseTreeLemmaNode[] childList = new BaseTreeLemmaNode[256];
            int size = BaseTreeDictionary.collectAllChild(node, childList);

            for (int i = 0; i < size; i++)
            {
                BaseTreeLemmaNode nextNode = childList[i];
                currentBuff[currentBuffSize] = nextNode.getParentLetter();

                if (!__convertToEntry(nextNode, currentBuff, currentBuffSize + 1, ref ouput))
                    return false;
            }

            return true;
        }


        BaseProcessStrategy m_strategy;
    }
}
