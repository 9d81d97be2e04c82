/*
 * A singleton that tracks "new" ids per custom data type in an array of linked lists indexed by
 * the CustomDataTypeEnum value. PushNewStatus, PopNewStatus and CheckIsInNewStatusList edit the
 * local lists, which are created lazily. SaveNewDataToSrv serializes a list as consecutive 4-byte
 * BitConverter values and sends it under the type key. LoadNewStatusFromSrv requests that data,
 * and its ack, OnLoadNewStatusAck, decodes the same layout and replaces the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using inch.dramevo;
using UnityEngine;

public class NewStatusMgr
{
    /// <summary>
    /// Enum values must be below 18, or indexing throws.
    /// </summary>
    private LinkedList<UInt32>[] NewStatusList = new LinkedList<uint>[18];

    private NewStatusMgr()
    {


    }
    private static NewStatusMgr mInstance = new NewStatusMgr();
    public static NewStatusMgr GetInstance()
    {
        return mInstance;
    }

    /// <summary>
    /// 缓存新解锁的元素
    /// </summary>
    public void PushNewStatus(CustomDataTypeEnum type, UInt32 id)
    {
        int index = (int)type;
        if (NewStatusList[index] == null)
        {
            NewStatusList[index] = new LinkedList<uint>();
        }

        // Duplicates are not rejected, so the same id can be stored twice.
        NewStatusList[index].AddLast(id);
    }

 
    public void PopNewStatus(CustomDataTypeEnum type, UInt32 id)
    {
        int index = (int)type;
        LinkedList<uint> list = NewStatusList[index];
        if (list == null)
        {
            return;
        }

        for (LinkedListNode<uint> node = list.First; node != null; node = node.Next)
        {
            if (node.Value == id)
            {
                // Only the first matching node is removed.
                list.Remove(node);
                break;
            }
        }
    }

    public bool CheckIsInNewStatusList(CustomDataTypeEnum type, UInt32 id)
    {
        LinkedList<uint> list = NewStatusList[(int)type];
        if (list == null)
        {
            return false;
        }

        for (LinkedListNode<uint> node = list.First; node != null; node = node.Next)
        {
            if (node.Value == id)
            {
                return true;
            }
        }

        return false;
    }

    public LinkedList<UInt32> GetNewStatus(CustomDataTypeEnum type)
    {
        int index = (int)type;

        // Returns null for a type that was never pushed or loaded.
        return NewStatusList[index];
    }

    /// <summary>
    /// 清空新解锁
    /// </summary>
    public void ClearNewStatusList(CustomDataTypeEnum type)
    {
        LinkedList<UInt32> list = GetNewStatus(type);
        if (list != null)
        {
            list.Clear();
        }
    }


    public void OnLoadNewStatusAck(byte type, ProtoTinyBinary data)
    {
        LinkedList<UInt32> list = NewStatusList[type];
        // The looked-up list is discarded, so decoding always builds a fresh list.
        list = new LinkedList<uint>();
        byte[] bytes = data.GetValue().ToArray();

        int index = 0;
        try
        {
            // For example, 8 bytes decode to two ids. A trailing 1 to 3 bytes make ToUInt32 throw,
            // which the general catch swallows.
            for (index = 0; index < bytes.Length; index += 4)
            {
                UInt32 val = BitConverter.ToUInt32(bytes, index);
                list.AddLast(val);
            }

            // The list is stored only after every value decodes, so a failed decode keeps the
            // previous list.
            NewStatusList[type] = list;
        }
        catch (System.IndexOutOfRangeException)
        {
            Debug.Log("IndexOutOfRange");
        }
        catch (System.Exception)
        {
        }

    }

    public void LoadNewStatusFromSrv(CustomDataTypeEnum type)
    {
        P_CZ_LoadCustomData_Req req = new P_CZ_LoadCustomData_Req();
        req.key.SetValue((byte)type);
        GameManager.NetMgr.SendNetMessage(req, false, false);
    }


    public void SaveNewDataToSrv(CustomDataTypeEnum type)
    {
        P_CZ_SaveCustomData_Req req = new P_CZ_SaveCustomData_Req();
        byte index = (byte)type;
        req.key.SetValue(index);
        LinkedList<UInt32> list = NewStatusList[index];
        List<byte> saveData = new List<byte>();

        // A type with no list is sent as empty data, which loads back as an empty list.
        if (list == null)
        {
            list = new LinkedList<uint>();
        }

        for (LinkedListNode<UInt32> node = list.First; node != null; node = node.Next)
        {
            UInt32 data = node.Value;
            // GetBytes uses the machine's byte order, the same order ToUInt32 reads on load.
            byte[] bytes = System.BitConverter.GetBytes(data);
            saveData.AddRange(bytes);
        }

        req.data.SetValue(saveData);
        GameManager.NetMgr.SendNetMessage(req, false, false);
    }


}
