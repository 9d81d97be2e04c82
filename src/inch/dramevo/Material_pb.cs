/*
 * 本文件由协议构建工具自动生成
 * 请不要尝试修改本文件
 */
namespace inch.dramevo
{
	//协议 MaterialTypeInfo
	public class MaterialTypeInfo : ProtocolBase 
	{
		public DWORD id = new DWORD();  //消耗ID
		public BYTE index = new BYTE();  //消耗类型
		
		public MaterialTypeInfo(){}
		/// <summary>
		/// The wire order is id then index, and ReadFromMsg reads them back in that same order; a
		/// field added to one method has to go at the same place in the other, or every later field
		/// is misread.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.id);
			msg.Write(this.index);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.id);
			msg.Read(ref this.index);
			return true;
		}
		
		/// <summary>
		/// Builds a fresh instance and fills each field from that field's own DeepClone, so the
		/// copy does not hold this object's field references.
		/// </summary>
		public   MaterialTypeInfo   DeepClone()
		{
			MaterialTypeInfo clone = new MaterialTypeInfo();
			clone.id = this.id.DeepClone();
			clone.index = this.index.DeepClone();
			return clone;
		}
	}
	

	//协议 ItemPacketInfo
	public class ItemPacketInfo : ProtocolBase 
	{
		public WORD id = new WORD();  //背包扩容ID
		public CostInfo cost = new CostInfo();  //消耗定义
		
		public ItemPacketInfo(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.id);
			msg.Write(this.cost);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.id);
			msg.Read(ref this.cost);
			return true;
		}
		
		/// <summary>
		/// cost is taken from CostInfo.DeepClone rather than by sharing the reference.
		/// </summary>
		public   ItemPacketInfo   DeepClone()
		{
			ItemPacketInfo clone = new ItemPacketInfo();
			clone.id = this.id.DeepClone();
			clone.cost = this.cost.DeepClone();
			return clone;
		}
	}
	

	//协议 ExpUseInfo
	public class ExpUseInfo : ProtocolBase 
	{
		public DWORD id = new DWORD();  //经验道具的ID
		public WORD effect = new WORD();  //经验道具的使用效果
		
		public ExpUseInfo(){}
		/// <summary>
		/// id is written before effect, the order ReadFromMsg below expects.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.id);
			msg.Write(this.effect);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.id);
			msg.Read(ref this.effect);
			return true;
		}
		
		public   ExpUseInfo   DeepClone()
		{
			ExpUseInfo clone = new ExpUseInfo();
			clone.id = this.id.DeepClone();
			clone.effect = this.effect.DeepClone();
			return clone;
		}
	}
	

}
