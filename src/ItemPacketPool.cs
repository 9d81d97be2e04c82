/*
 * A singleton pool that keeps item packets by type and id, plus a first-in, first-out queue of
 * packet ids awaiting server data. Callers queue an id with addUpdatingPackID, then register the
 * packet with addPackage. Server results in updateItemPacketFromSrv always go to the packet named
 * at the head of the queue. The head is removed once that packet reports it is initialised, so
 * responses must arrive in the same order as the ids were queued.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using inch.dramevo;
using UnityEngine;

/// <summary>
/// 物品背包模块
/// </summary>
public class ItemPacketPool
{
    /// <summary>
    /// Created eagerly when the class is first used, so getInstance never returns null.
    /// </summary>
    private static ItemPacketPool instance = new ItemPacketPool();
    public static ItemPacketPool getInstance()
    {
        return instance;
    }
    /// <summary>
    /// 背包的种类,最大值
    /// </summary>
    private const int ItemPacketTypeCount = 2;
    /// <summary>
    /// 背包集合，通过类型可以快速地找到所有的背包
    /// </summary>
    private Dictionary<uint, ItemPacket>[] m_packageList = new Dictionary<uint, ItemPacket>[ItemPacketTypeCount];

    Queue<ItemPacketID> reqPackQueue = new Queue<ItemPacketID>();

    /// <summary>
    /// Appends an id to the request queue; it stays at the back until every earlier request has
    /// been popped.
    /// </summary>
    public void addUpdatingPackID(Byte type, uint id)
    {
        ItemPacketID packID = new ItemPacketID();
        packID.type.SetValue(type);
        packID.id.SetValue(id);

        pushReqQueue(packID);
    }

    void pushReqQueue(ItemPacketID pid)
    {
        reqPackQueue.Enqueue(pid);
    }

    void popReqQueue()
    {
        ItemPacketID pid = reqPackQueue.Dequeue();
    }

    /// <summary>
    /// Queue.Peek throws on an empty queue, so callers need at least one pending request.
    /// </summary>
    public ItemPacketID getUpdatingPackID()
    {
        return reqPackQueue.Peek();
    }

    public void addPackage(ItemPacket package)
    {
        //判断集合中是否存在该类型背包的容器，不存在，就创建之
        byte type = package.getType();
        uint id = package.getID();
        // A type of 2 or more falls outside the array and throws.
        if (m_packageList[type] == null)
        {
            m_packageList[type] = new Dictionary<uint, ItemPacket>();
        }
        //将背包添加到集合中去
        m_packageList[type][id] = package;
        //如果已经都初始化完成了，就将标识设置为成功
        if (package.waitCount() == 0)
        {
            package.setInited();
            // Removes the head of the queue, whichever packet it names, once this packet needs
            // nothing more.
            popReqQueue();
        }
    }

    public ItemPacket findPackage(Byte typeid, uint id)
    {
        // Returns null both when no packet of this type was ever added and when the id is absent.
        if (m_packageList[typeid] == null)
        {
            return null;
        }
        if (!m_packageList[typeid].ContainsKey(id))
        {
            return null;
        }
        ItemPacket package = m_packageList[typeid][id];
        return package;
    }

    /// <summary>
    /// 处理服务器返回的结果
    /// </summary>
    /// <param name="infos"></param>
    public void updateItemPacketFromSrv(List<Item> infos)
    {
        ItemPacketID reqPid = reqPackQueue.Peek();
        byte typeid = reqPid.type.GetValue();
        uint pid = reqPid.id.GetValue();
        // The head stays in the queue until the packet reports it is initialised, so a packet
        // filled over several responses keeps receiving them.
        ItemPacket package = findPackage(typeid, pid);
        package.fillItemList(infos);
        if (package.hasInited())
        {
            popReqQueue();
        }
    }

    /// <summary>
    /// Scans the whole queue and is true if any entry matches both type and id.
    /// </summary>
    bool hasReqPackID(byte type, uint id)
    {
        bool flg = false;
        foreach (ItemPacketID instance in reqPackQueue)
        {
            byte itm_type = instance.type.GetValue();
            uint itm_id = instance.id.GetValue();
            if (itm_type == type && itm_id == id)
            {
                flg = true;
            }
        }
        return flg;
    }
}
