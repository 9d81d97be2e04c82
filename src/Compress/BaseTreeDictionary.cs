/*
 * A byte trie maps words to lemma indices: each node is reached by a byte from its parent, and any
 * node may carry an index that marks the path from the root as a word. encodeToLemma splits input
 * greedily into the longest words that carry an index, using getMaxMatchLengthForOperate to walk
 * as deep as the data allows and findMaxMatchLemmaLength to back up to the nearest indexed node.
 * addLemma, removeLemma and changeNodeLemmaIndex edit the trie along exact paths. The installment
 * helpers delete nodes depth-first within a node budget, so a large tree can be torn down over
 * several calls.
 */
namespace Compress
{
    public class BaseTreeDictionary
    {
        public BaseTreeDictionary()
        {
            m_root = new BaseTreeLemmaNode();
        }

        /// <summary>
        /// Clears the children before disposing the root.
        /// </summary>
        public virtual void Dispose()
        {
            clear();
            if (m_root != null)
                m_root.Dispose();
        }

        /// <summary>
        /// Each step stores the index of the longest indexed prefix and advances by its length. It
        /// stops early, returning partial counts, once outputCountLimit indices have been written.
        /// </summary>
        public ConvertResult encodeToLemma(byte[] source, int sourceLength, int[] output, int outputCountLimit)
        {
            ConvertResult result = new ConvertResult();
            result.used = 0;
            result.output = 0;

            while (result.used < sourceLength)
            {
                if (result.output >= outputCountLimit)
                    return result;

                int lemmaIndex = -1;
                int length = findMaxMatchLemmaLength(source, result.used, sourceLength - result.used, ref lemmaIndex);

                //output index
                output[result.output] = (ushort)lemmaIndex;
                result.output++;

                //move position
                result.used += length;
            }

            return result;
        }

        public virtual void clear()
        {
            getRoot().clearAllChild(this);
        }

        /// <summary>
        /// Missing nodes along the path are created. The method returns null for a negative index
        /// or when the word already has an index, and nodes created on the way are kept. Empty data
        /// places the index on the root.
        /// </summary>
        public BaseTreeLemmaNode addLemma(byte[] data, int dataLength, int lemmaIndex)
        {
            if (lemmaIndex < 0)
                return null;

            BaseTreeLemmaNode currentNodeOnDictionary = m_root;
            for (int i = 0; i < dataLength; i++)
            {
                byte ch = data[i];
                BaseTreeLemmaNode child = currentNodeOnDictionary.getChild(ch);
                if (child == null)
                {
                    child = createNode();
                    currentNodeOnDictionary.changeChild(this, ch, child);
                }

                currentNodeOnDictionary = child;
            }

            if (!currentNodeOnDictionary.hasLemmaIndex())
                currentNodeOnDictionary.setLemmaIndex(lemmaIndex);
            else
                return null;

            return currentNodeOnDictionary;
        }

        /// <summary>
        /// Only an exact, indexed path is removed. The index is then cleared, and nodes left with
        /// no children and no index are unlinked upward, stopping at the node that has no parent.
        /// </summary>
        protected bool removeLemma(byte[] data, int dataLength)
        {
            BaseTreeLemmaNode node = null;
            int length = getMaxMatchLengthForOperate(data, 0, dataLength, ref node);
            if (length < dataLength)
                return false;

            if (!node.hasLemmaIndex())
                return false;

            node.setLemmaIndex(-1);

            //delete unused nodes upwards
            while (!node.hasChild() && !node.hasLemmaIndex())
            {
                BaseTreeLemmaNode parent = node.m_parent;

                //destroy!
                if (parent != null)
                    parent.changeChild(this, node.getParentLetter(), null);
                else
                    node.deleteSelf(this);

                //move upper level
                if (parent == null)
                    break;
                node = parent;
            }

            return true;
        }

        /// <summary>
        /// Backs up from the deepest matched node until it reaches one with an index, or zero
        /// length. For example, with "a" indexed and "ab" not, data "abx" matches 2 bytes and backs
        /// up to "a", returning 1. The index is written back only when the incoming lemmaIndexOut
        /// is nonzero.
        /// </summary>
        public int findMaxMatchLemmaLength(byte[] data, int index, int dataLength, ref int lemmaIndexOut)
        {
            int countMatchLength;
            BaseTreeLemmaNode node = null;
            countMatchLength = getMaxMatchLengthForOperate(data, index, dataLength, ref node);
            int lemmaIndex = -1;
            while (!node.hasLemmaIndex() && countMatchLength > 0)
            {
                node = node.m_parent;
                countMatchLength--;
            }
            lemmaIndex = node.getLemmaIndex();

            if (lemmaIndexOut != 0)
                lemmaIndexOut = lemmaIndex;
            return countMatchLength;
        }

        /// <summary>
        /// Only the roots are exchanged, which moves whole trees between the two dictionaries.
        /// </summary>
        protected static void swap(ref BaseTreeDictionary a, ref BaseTreeDictionary b)
        {
            BaseTreeLemmaNode temp = a.m_root;
            a.m_root = b.m_root;
            b.m_root = temp;
        }

        /// <summary>
        /// Deletes the root's descendants but not the root itself, within the budget, and returns
        /// how many nodes were deleted.
        /// </summary>
        protected static uint destoryDictionaryOfInstallment(ref BaseTreeDictionary target, uint nodeCountLimit)
        {
            return deleteAllChildOfNodeOfInstallment(ref target, ref target.m_root, nodeCountLimit);
        }

        protected virtual BaseTreeLemmaNode createNode()
        {
            return new BaseTreeLemmaNode();
        }

        public virtual void releaseNode(BaseTreeLemmaNode node)
        {
            if (node != null)
                node.Dispose();
        }

        /// <summary>
        /// Gives each of the 256 single-byte values its own node, with an index equal to the byte
        /// value. Afterwards, matching from the root finds at least one indexed byte for any
        /// non-empty input.
        /// </summary>
        protected void reconstructBase()
        {
            clear();

            for (int i = 0; i < 256; i++)
            {
                byte currentByte = (byte)(i);
                BaseTreeLemmaNode node = createNode();

                //change tree node
                getRoot().changeChild(this, currentByte, node);
                node.setLemmaIndex(i);
            }
        }

        /// <summary>
        /// Needs an exact, already-indexed path. The previous index is reported only when
        /// oldLemmaOut comes in nonzero.
        /// </summary>
        public bool changeNodeLemmaIndex(byte[] data, int dataLength, int lemmaIndex, ref int oldLemmaOut)
        {
            if (lemmaIndex < 0)
                return false;

            BaseTreeLemmaNode outputMaxLengthNode = null;

            if (dataLength <= 0)
                return false;

            if (getMaxMatchLengthForOperate(data, 0, dataLength, ref outputMaxLengthNode) < dataLength)
                return false;

            if (!outputMaxLengthNode.hasLemmaIndex())
                return false;

            //record old
            if (oldLemmaOut != 0)
                oldLemmaOut = outputMaxLengthNode.getLemmaIndex();

            //change
            outputMaxLengthNode.setLemmaIndex(lemmaIndex);
            return true;
        }

        /// <summary>
        /// The count starts at -1 and rises once per loop, stopping when it reaches dataLength or
        /// no child exists for the next byte. For example, with "ab" in the trie and data "abc", it
        /// returns 2 and the node for 'b'. Zero-length data returns 0 and the root.
        /// </summary>
        public int getMaxMatchLengthForOperate(byte[] data, int index, int dataLength, ref BaseTreeLemmaNode outputMaxLengthNode)
        {
            int countMatchLength = -1;

            BaseTreeLemmaNode node = null;
            BaseTreeLemmaNode nodeOnDictionary = m_root;

            //try to support as much word as possible
            do
            {
                node = nodeOnDictionary;

                //move to match position
                countMatchLength++;
                if (countMatchLength >= dataLength)
                    break;

                byte countCh = data[index + countMatchLength];
                nodeOnDictionary = node.getChild(countCh);
            }
            while (nodeOnDictionary != null);

            outputMaxLengthNode = node;
            return countMatchLength;
        }

        public static int collectAllChild(BaseTreeLemmaNode node, BaseTreeLemmaNode[] childList)
        {
            return node.collectAllChild(childList);
        }

        /// <summary>
        /// Children are deleted first, and the node itself is deleted only if budget remains after
        /// them. For example, with a limit of 3, a node with two leaf children deletes both leaves
        /// and then itself, returning 3.
        /// </summary>
        private static uint deleteNodeOfInstallment(ref BaseTreeDictionary target, ref BaseTreeLemmaNode node, uint nodeCountLimit)
        {
            uint countOfDelete = deleteAllChildOfNodeOfInstallment(ref target, ref node, nodeCountLimit);
            if (countOfDelete >= nodeCountLimit)
                return countOfDelete;

            node.deleteSelf(target);
            return countOfDelete + 1;
        }

        private static uint deleteAllChildOfNodeOfInstallment(ref BaseTreeDictionary target, ref BaseTreeLemmaNode node, uint nodeCountLimit)
        {
            uint countOfDelete = 0;
            if (!node.hasChild())
                return countOfDelete;

            BaseTreeLemmaNode[] childList = new BaseTreeLemmaNode[256];
            int size = node.collectAllChild(childList);
            for (int i = 0; i < size; i++)
            {
                //arrive limit
                if (countOfDelete >= nodeCountLimit)
                    break;

                // Each child gets only the budget that is left, so the total never exceeds
                // nodeCountLimit.
                countOfDelete += deleteNodeOfInstallment(ref target, ref childList[i], nodeCountLimit - countOfDelete);
            }

            return countOfDelete;
        }

        public BaseTreeLemmaNode getRoot()
        {
            return m_root;
        }

        public BaseTreeLemmaNode m_root;
    }


}
