/*
 * 本文件由协议构建工具自动生成
 * 请不要尝试修改本文件
 */
using System;
using System.Collections.Generic;
namespace inch.dramevo
{
	//协议 normalInstanceLevel
	public class normalInstanceLevel : ProtocolBase 
	{
		/// <summary>
		/// The record holds only this ID; hardInstanceLevel below has the same layout, so on the
		/// wire only the list a record sits in tells the two apart.
		/// </summary>
		public DWORD instanceID = new DWORD();  //关卡ID
		
		public normalInstanceLevel(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.instanceID);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.instanceID);
			return true;
		}
		
		public   normalInstanceLevel   DeepClone()
		{
			normalInstanceLevel clone = new normalInstanceLevel();
			clone.instanceID = this.instanceID.DeepClone();
			return clone;
		}
	}
	

	//协议 hardInstanceLevel
	public class hardInstanceLevel : ProtocolBase 
	{
		public DWORD instanceID = new DWORD();  //关卡ID
		
		public hardInstanceLevel(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.instanceID);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.instanceID);
			return true;
		}
		
		public   hardInstanceLevel   DeepClone()
		{
			hardInstanceLevel clone = new hardInstanceLevel();
			clone.instanceID = this.instanceID.DeepClone();
			return clone;
		}
	}
	

	//协议 InstanceLevelInfoS
	public class InstanceLevelInfoS : ProtocolBase 
	{
		/// <summary>
		/// id leads the record and is read before either list count.
		/// </summary>
		public DWORD id = new DWORD();  //模板 ID
		public List<normalInstanceLevel> normalInstanceList = new List<normalInstanceLevel>();  //普通关卡信息
		public List<hardInstanceLevel> hardInstanceList = new List<hardInstanceLevel>();  //精英关卡信息
		
		public InstanceLevelInfoS(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.id);
			// Each list is written as a one-byte count and then its elements, normal list first.
			// The cast keeps the low eight bits, so each list must stay at or below 255 entries
			// for the count to match the elements that follow.
			msg.Write((Byte)this.normalInstanceList.Count);
			for(int i = 0; i < this.normalInstanceList.Count; ++i)
			{
				msg.Write(this.normalInstanceList[i]);
			}
			msg.Write((Byte)this.hardInstanceList.Count);
			for(int i = 0; i < this.hardInstanceList.Count; ++i)
			{
				msg.Write(this.hardInstanceList[i]);
			}
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.id);
			// Lists are cleared before reading, so a reused instance ends up with exactly the
			// elements in this message.
			this.normalInstanceList.Clear();
			Byte normalInstanceList_count = 0;
			msg.Read(ref normalInstanceList_count);
			// Example: a normal count of 2 reads two instanceIDs into normalInstanceList, and the
			// next byte is then taken as the hard count.
			for(int i = 0; i < normalInstanceList_count; ++i)
			{
				normalInstanceLevel elem = new normalInstanceLevel();
				msg.Read(ref elem);
				this.normalInstanceList.Add(elem);
			}
			this.hardInstanceList.Clear();
			Byte hardInstanceList_count = 0;
			msg.Read(ref hardInstanceList_count);
			for(int i = 0; i < hardInstanceList_count; ++i)
			{
				hardInstanceLevel elem = new hardInstanceLevel();
				msg.Read(ref elem);
				this.hardInstanceList.Add(elem);
			}
			return true;
		}
		public   InstanceLevelInfoS   DeepClone()
		{
			InstanceLevelInfoS clone = new InstanceLevelInfoS();
			clone.id = this.id.DeepClone();
			// The clone gets new element objects from each element's DeepClone, in the same order,
			// for both lists.
			int normalInstanceList_count = this.normalInstanceList.Count;
			clone.normalInstanceList.Clear();
			for(int i = 0; i < normalInstanceList_count; ++i)
			{
				clone.normalInstanceList.Add(this.normalInstanceList[i].DeepClone());
			}
			int hardInstanceList_count = this.hardInstanceList.Count;
			clone.hardInstanceList.Clear();
			for(int i = 0; i < hardInstanceList_count; ++i)
			{
				clone.hardInstanceList.Add(this.hardInstanceList[i].DeepClone());
			}
			return clone;
		}
	}
	

}
