/*
 * Records sent and received network messages to a binary file. Init must open the file before
 * Write is called, Write appends and flushes one record per message, and Close ends the log.
 */
using System.IO;
using UnityEngine;
using System;
using ICSharpCode.SharpZipLib.Zip;
using System.Collections.Generic;
using inch.dramevo;
/// <summary>
/// 网络日志类，记录传输的网络包
/// </summary>
public static class NetLog
{
    static FileStream fs;

    public static void Init()
    {
        //日志文件名称
        string fileName = DateTime.Now.ToString().Replace('/', '_').Replace(' ', '_').Replace(':', '_');
        //日志文件路径
        string dirPath = Application.dataPath + "/../NetLog";
        // Has no effect when the folder already exists.
        Directory.CreateDirectory(dirPath);
        string filePath = dirPath + "/" + fileName + ".bin";
        // The name is built from the current time, so a second Init within the same second finds
        // the file already there and leaves fs unchanged.
        if (!File.Exists(filePath))
        {
            fs = File.Create(filePath);
        }
        else
        {
            Debug.Log("Net Log has already been created!");
        }
            
    }

    /// <summary>
    /// 记录网络数据
    /// </summary>
    /// <param name="netMsg"></param>
    /// <param name="send">是发送</param>
    public static void Write(NetMsg netMsg, bool send)
    {
        //时间戳
        long timetick = (DateTime.UtcNow.Ticks - 621355968000000000) / 10000;//毫秒
        byte[] timebyte = BitConverter.GetBytes(timetick);

        //是否是发送协议 0：发送       1：接收 
        byte sendByte = (byte)(send == true ? 0 : 1);

        //包长度
        byte[] msgSize = BitConverter.GetBytes((int)netMsg.getSize());

        //包数据
        byte[] cnt = netMsg.getData();
        // Record layout: an 8-byte millisecond timestamp, 1 byte for direction (0 sent, 1
        // received), a 4-byte size, then the message bytes. The numbers are written in the
        // machine's byte order by BitConverter.
        List<byte> writeData = new List<byte>();
        writeData.AddRange(timebyte);
        writeData.Add(sendByte);
        writeData.AddRange(msgSize);
        writeData.AddRange(cnt);
        fs.Write(writeData.ToArray(), 0, writeData.Count);


        //将缓存中的数据写入磁盘
        fs.Flush();
    }

    /// <summary>
    /// 关闭网络日志
    /// </summary>
    public static void Close()
    {
        // After this, Write needs a fresh Init.
        fs.Close();
        fs = null;
    }
}
