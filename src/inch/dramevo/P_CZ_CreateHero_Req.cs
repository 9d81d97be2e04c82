/*
 * Defines a one-field request carrying a hero type index. WriteToMsg serializes the index, and
 * ReadFromMsg restores it after base parsing succeeds, then passes the message to the command
 * factory. DeepClone produces a separate instance.
 */
using inch.dramevo;
using ICSharpCode.SharpZipLib.Zip.Compression;

namespace inch.dramevo
{
	/// <summary>
	/// 10.300	创建英雄
	/// </summary>
	public class P_CZ_CreateHero_Req : ProtocolBase
	{
		public const ushort	PROTO_ID = 140;

		public WORD	heroTypeIndex = new WORD();

		/// <summary>
		/// 10.300	创建英雄构造函数
		/// </summary>
		public P_CZ_CreateHero_Req()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 10.300	创建英雄 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(heroTypeIndex);
		}

		/// <summary>
		/// 10.300	创建英雄 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			// This is the only payload field, read in the same position WriteToMsg writes it.
			msg.Read(ref heroTypeIndex);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 10.300	创建英雄 深拷贝函数
		/// </summary>
		public P_CZ_CreateHero_Req DeepClone()
		{
			P_CZ_CreateHero_Req other = new P_CZ_CreateHero_Req();
			// Assigns the field's DeepClone result instead of sharing the reference.
			other.heroTypeIndex = this.heroTypeIndex.DeepClone();
			return other;
		}
	}
}
