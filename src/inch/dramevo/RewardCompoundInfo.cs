/*
 * Carries an id and a list of DWORD reward values, writes and reads them in the same order, and
 * copies them element by element in DeepClone.
 */
namespace inch.dramevo
{
using System;
using System.Collections.Generic;

public class RewardCompoundInfo: ProtocolBase
{
	public DWORD id = new DWORD();
	public List<DWORD> rewards = new List<DWORD>();
	public RewardCompoundInfo(){}
	
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write(this.id);
		// The reward count goes out as a single Byte, so the list round-trips only with at most
		// 255 entries. For example, two rewards are sent as count 2 followed by two DWORD values.
		msg.Write((Byte)this.rewards.Count);
		for(int a = 0;a<this.rewards.Count;a++)
		{
			msg.Write(this.rewards[a]);
		}
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read(ref this.id);
		this.rewards.Clear();
		Byte rewards_Count = 0;
		msg.Read(ref rewards_Count);
		for(int a=0;a<rewards_Count;a++)
		{
			DWORD element_rewards = new DWORD();
			msg.Read(ref element_rewards);
			this.rewards.Add(element_rewards);
		}
		return true;
	}
	
	public RewardCompoundInfo DeepClone()
	{
		RewardCompoundInfo cloneObject = new RewardCompoundInfo();
		cloneObject.id = this.id.DeepClone();
		int rewards_Count = this.rewards.Count;
		cloneObject.rewards.Clear();
		for(int a=0;a<rewards_Count;a++)
		{
			cloneObject.rewards.Add(this.rewards[a].DeepClone());
		}
		return cloneObject;
	}
}
}
