/*
 * Builds a byte-keyed trie node. Each node holds up to 256 children indexed by a letter byte, a
 * back link to its parent with the letter it sits under, and an optional lemma index, where -1
 * means none. Children are linked only through changeChild, which attaches them through
 * attachParent and keeps the child count in step. Removal runs depth-first: deleteSelf clears the
 * descendants first, then unlinks the node from its parent and hands it to the owning
 * BaseTreeDictionary through releaseNode.
 */
namespace Compress
{
    public class BaseTreeLemmaNode
    {
        public const int INVALID_LEMMA_INDEX = -1;

        public BaseTreeLemmaNode m_parent;
        /// <summary>
        /// Counts children added or removed through changeChild. clearAllChild resets it to zero,
        /// and collectAllChild returns it when given a null array.
        /// </summary>
        private int m_childCount;
        private byte m_parentLetter;
        private int m_lemmaIndex;
        private BaseTreeLemmaNode[] m_directChildList = new BaseTreeLemmaNode[256];

        public BaseTreeLemmaNode()
        {
            m_parent = null;
            m_parentLetter = 0;
            m_lemmaIndex = INVALID_LEMMA_INDEX;
            System.Array.Clear(m_directChildList, 0, m_directChildList.Length);
        }

        public int getLemmaIndex()
        {
            return m_lemmaIndex;
        }

        public bool hasLemmaIndex()
        {
            // An index of zero or more counts as set; only -1 or below reads as empty.
            return m_lemmaIndex > INVALID_LEMMA_INDEX;
        }

        public byte getParentLetter()
        {
            return m_parentLetter;
        }

        public BaseTreeLemmaNode getChild(byte letterIndex)
        {
            return m_directChildList[letterIndex];
        }

        public void setLemmaIndex(int lemmaIndex)
        {
            m_lemmaIndex = lemmaIndex;
        }

        public virtual void Dispose() { }

        /// <summary>
        /// Refuses when this node already has a parent or the parent's slot for the letter is
        /// taken, and then leaves both nodes untouched. Otherwise it links the nodes in both
        /// directions.
        /// </summary>
        private bool attachParent(BaseTreeLemmaNode parent, byte letterIndex)
        {
            if (m_parent != null)
            {
                return false;
            }

            if (parent.getChild(letterIndex) != null)
            {
                return false;
            }

            m_parent = parent;
            m_parentLetter = letterIndex;
            m_parent.m_directChildList[m_parentLetter] = this;
            return true;
        }

        private void detachParent()
        {
            if (m_parent == null)
            {
                return;
            }

            m_parent.m_directChildList[m_parentLetter] = null;
            m_parent = null;
            m_parentLetter = 0;
        }

        public void deleteSelf(BaseTreeDictionary owner)
        {
            clearAllChild(owner); // 先删除自己的子孙
            detachParent();       // 脱离与父亲的关系
            m_lemmaIndex = INVALID_LEMMA_INDEX;

            owner.releaseNode(this);// 把自己放进失效对象池
        }

        public void clearAllChild(BaseTreeDictionary owner)
        {
            // 256 slots match the child table, so one pass collects every child. Each recursive
            // deleteSelf then clears that child's own slot in this node.
            BaseTreeLemmaNode[] removingNodes = new BaseTreeLemmaNode[256];
            int index, removingEnd = collectAllChild(removingNodes);
            for (index = 0; index < removingEnd; ++index)
            {
                removingNodes[index].deleteSelf(owner);
            }
            m_childCount = 0;
        }

        public bool changeChild(BaseTreeDictionary owner, byte letterIndex, BaseTreeLemmaNode childData)
        {
            BaseTreeLemmaNode uproot = getChild(letterIndex);
            if (uproot == childData) // 释放child为nullptr或者被替换child是自己
            {
                return true;
            }

            // A node already linked elsewhere is rejected before the old child is deleted, so a
            // failed call leaves this slot unchanged.
            if (childData != null && childData.m_parent != null)
            {
                return false;
            }

            // Example: slot 97 holds X and Y has no parent. X's whole subtree is released and the
            // count drops, then Y is attached under 97 and the count goes back up.
            if (uproot != null)
            {
                uproot.deleteSelf(owner);
                --m_childCount;
                uproot = null;
            }

            if (childData != null)
            {
                childData.attachParent(this, letterIndex);
                ++m_childCount;
            }

            return true;
        }

        public bool hasChild()
        {
            return m_childCount != 0;
        }

        public int collectAllChild(BaseTreeLemmaNode[] childList)
        {
            // A null array asks only for the count.
            if (childList == null)
            {
                return m_childCount;
            }

            int collected = 0;
            // Fills the array in ascending letter order and stops at its length, so a short array
            // gets only the lowest-lettered children.
            for (int letter = 0; letter < m_directChildList.Length && collected < childList.Length; ++letter)
            {
                if (m_directChildList[letter] != null)
                {
                    childList[collected++] = m_directChildList[letter];
                }
            }
            return collected;
        }
    }
}
