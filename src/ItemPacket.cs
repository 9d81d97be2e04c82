/*
 * Keeps one container's items keyed by slot position, with static events announcing creation,
 * readiness, and each insert, update and removal. A packet starts uninitialised with an expected
 * item count. fillItemList applies a batch through setItemList and marks the packet ready, firing
 * OnPktReady, when the number of stored slots equals that count. setItemList routes each incoming
 * item: a zero count removes its slot, an empty slot receives an insert, and an occupied slot is
 * replaced with an update event. totalCount moves only with inserts and removals, while maxCount
 * is only stored.
 */
using UnityEngine;
using System.Collections.Generic;

using inch.dramevo;


public class ItemPacket
{
    public delegate void PktHandle(byte type, uint id);
    public delegate void PktItemChange(byte type, uint id, Item item);
    public delegate void PktUpdateItem(byte type, uint id, Item oldItem, Item newItem);

    public static event PktHandle OnPktInitHandle;
    public static event PktHandle OnPktReady;
    public static event PktItemChange OnPktRemoveItem;
    public static event PktItemChange OnPktInsertItem;
    public static event PktUpdateItem OnPktUpdateItem;

    /// <summary>
    /// Builds a one-line debug description from the item's category, type ID, position and count.
    /// </summary>
    public static string getItemString(Item item)
    {
        string ret = string.Format("Item type {0} id {1} pos {2} count {3}",
            (ItemCategory)item.data.category.GetValue(), item.typeID.GetValue(), item.pos.GetValue(), item.count.GetValue());
        return ret;
    }

    private uint m_id;
    public uint getID() {return m_id;}
    private byte m_type;
    public byte getType() {return m_type;}
    private int m_version;
    public int getVersion() {return m_version;}
    public void setVersion(int version) {m_version = version;}

    private int m_totalCount;   //仓库物品总数量
    public int totalCount() { return m_totalCount; }
    private int m_waitCount;    //初始物品总数量
    public int waitCount() { return m_waitCount; }
    private int m_maxCount;     //最大物品格子数量
    public int maxCount() { return m_maxCount; }

    /// <summary>
    /// Maps slot position to item; hasItemAt treats a stored null as an empty slot.
    /// </summary>
    private Dictionary<int, Item> m_content;
    private bool m_hasInited;
    public bool hasInited() {return m_hasInited;}

    /// <summary>
    /// Marks the packet ready and raises OnPktReady; fillItemList calls it once the slot count
    /// matches.
    /// </summary>
    public void setInited()
    {
        m_hasInited = true;
        if (OnPktReady != null)
        {
            OnPktReady(m_type, m_id);
        }
    }
    
    /// <summary>
    /// DeepClone uses this constructor, so a clone copies fields without raising OnPktInitHandle.
    /// </summary>
    private ItemPacket() { }
    /// <summary>
    /// The totalCount argument is stored as the wait count; the live total starts at 0 and grows
    /// only through insertItem. OnPktInitHandle fires after every field is set.
    /// </summary>
    public ItemPacket(byte type, uint id, int totalCount, int maxCount)
    {
        m_type = type;
        m_hasInited = false;
        m_id = id;
        m_totalCount = 0;
        m_waitCount = totalCount;
        m_maxCount = maxCount;
        m_content = new Dictionary<int,Item>();

        if (OnPktInitHandle != null)
        {
            OnPktInitHandle(m_type, m_id);
        }
    }

    /// <summary>
    /// Copies the current values into a new array. An empty packet returns null rather than an
    /// empty array.
    /// </summary>
    public Item[] getAllItem() {

        List<Item> itemList = new List<Item>();

        foreach (var item in m_content.Values)
        {
            itemList.Add(item);
        }

        if (itemList.Count == 0)
        {
            return null;
        }

        return itemList.ToArray();
    }

    public Item getItemAt(int pos)
    {
        if (!m_content.ContainsKey(pos))
        {
            return null;
        }
        return m_content[pos];
    }
    /// <summary>
    /// Linear scan that returns the first match in dictionary order, or null when nothing matches
    /// or the packet is empty.
    /// </summary>
    public Item getItemByTypeId(uint typeId)
    {
        Item[] all = getAllItem();
        if (all == null)
        {
            return null;
        }

        foreach (var item in all)
        {
            if (item.typeID.GetValue() == typeId)
            {
                return item;
            }
        }

        return null;
    }

    /// <summary>
    /// Replaces an occupied slot. The indexer read throws if the slot is missing, which is why
    /// setItemList checks hasItemAt first. Listeners receive deep clones of the old and new items,
    /// taken before the slot is overwritten.
    /// </summary>
    private void setItem(Item item)
    {
        int pos = item.pos.GetValue();
        Item oldItem = m_content[pos];
        if (OnPktUpdateItem != null)
        {
            OnPktUpdateItem(m_type, m_id, oldItem.DeepClone(), item.DeepClone());
        }
        m_content[pos] = item;
    }

    /// <summary>
    /// Writes the slot directly, with no event and no change to totalCount.
    /// </summary>
    public void setItemAt(int pos, Item item)
    {
        m_content[pos] = item;
    }

    public bool hasItemAt(int pos)
    {
        if (!m_content.ContainsKey(pos))
        {
            return false;
        }
        if (m_content[pos] == null)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Removes the slot at the item's own position and decrements totalCount whether or not that
    /// slot existed, then raises OnPktRemoveItem with the passed item.
    /// </summary>
    public void removeItem(Item item)
    {
        int pos = item.pos.GetValue();
        m_content.Remove(pos);
        m_totalCount--;
        if (OnPktRemoveItem != null)
        {
            OnPktRemoveItem(m_type, m_id, item);
        }
    }

    /// <summary>
    /// Overwrites an existing slot or adds a new one, increments totalCount in both cases, then
    /// raises OnPktInsertItem.
    /// </summary>
    public void insertItem(Item item)
    {
        int pos = item.pos.GetValue();
        bool ret = m_content.ContainsKey(pos);

        if (ret)
        {
            m_content[pos] = item;
        }
        else
        {
            m_content.Add(pos, item);
        }

        m_totalCount++;

        if (OnPktInsertItem != null)
        {
            OnPktInsertItem(m_type, m_id, item);
        }
    }

    public void setItemList(List<Item> newItemList)
    {
        foreach (var item in newItemList)
        {
            int pos = item.pos.GetValue();
            int count = item.count.GetValue();
            // A zero count empties the slot; this check runs before the occupancy check.
            if (count == 0)
            {
                removeItem(item);
                continue;
            }

            if (!hasItemAt(pos))
            {
                insertItem(item);
                continue;
            }

            setItem(item);
        }
    }

    public void fillItemList(List<Item> newItemList)
    {
        setItemList(newItemList);
        // Readiness is judged by stored slot count. For example, waitCount 20 with batches
        // bringing 12 and then 8 new slots fires on the second batch. Later batches that leave the
        // size at 20 fire it again.
        if (m_content.Count == m_waitCount)
        {
            setInited();
        }
    }

    /// <summary>
    /// Copies the dictionary but not the items, so both packets share the same Item objects; no
    /// init event fires.
    /// </summary>
    public ItemPacket DeepClone()
    {
        ItemPacket o = new ItemPacket();
        o.m_type = m_type;
        o.m_hasInited = m_hasInited;
        o.m_id = m_id;
        o.m_totalCount = m_totalCount;
        o.m_waitCount = m_waitCount;
        o.m_maxCount = m_maxCount;
        o.m_version = m_version;
        o.m_content = new Dictionary<int, Item>();
        foreach (var kvp in m_content)
        {
            o.m_content.Add(kvp.Key, kvp.Value);
        }
        return o;
    }

    /// <summary>
    /// Filters getAllItem by category; returns null both when the packet is empty and when nothing
    /// matches.
    /// </summary>
    public Item[] getItems(ItemCategory category)
    {
        List<Item> retItemList = new List<Item>();
        Item[] all = getAllItem();
        
        if (all == null)
        {
            return null;
        }

        foreach(var item in all){
            if(item.data.category == (byte)category){
                retItemList.Add(item);
            }
        }

        if(retItemList.Count == 0)
        {
            return null;
        }

        return retItemList.ToArray();
    }
}
