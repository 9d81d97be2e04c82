/*
 * Defines the message pair for redeeming a reward code. The request carries a single code string,
 * and the acknowledgement carries a character ID and a result code. Each class writes its fields
 * with WriteToMsg and parses them back in the same order with ReadFromMsg. DeepClone builds a new
 * instance whose fields come from each field's own DeepClone.
 */
using inch.dramevo;
using ICSharpCode.SharpZipLib.Zip.Compression;

namespace inch.dramevo
{
	/// <summary>
	/// 10.590	客户端兑换礼品码(CMD-> Map)
	/// </summary>
	public class P_CM_ExchangeRewardCoding_Req : ProtocolBase
	{
		/// <summary>
		/// Passed to the base constructor. The request and acknowledgement use the adjacent IDs 768
		/// and 769.
		/// </summary>
		public const ushort	PROTO_ID = 768;

		public ProtoString	rewardCode = new ProtoString();

		/// <summary>
		/// 10.590	客户端兑换礼品码(CMD-> Map)构造函数
		/// </summary>
		public P_CM_ExchangeRewardCoding_Req()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 10.590	客户端兑换礼品码(CMD-> Map) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(rewardCode);
		}

		/// <summary>
		/// 10.590	客户端兑换礼品码(CMD-> Map) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			// Base parsing runs first. If it fails, the method returns false before reading
			// rewardCode, so the field keeps its previous value.
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref rewardCode);
			// This runs only after every field has been read, so the factory receives a fully
			// parsed message.
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 10.590	客户端兑换礼品码(CMD-> Map) 深拷贝函数
		/// </summary>
		public P_CM_ExchangeRewardCoding_Req DeepClone()
		{
			// Built through the parameterless constructor, so the copy carries the same PROTO_ID
			// as the source.
			P_CM_ExchangeRewardCoding_Req other = new P_CM_ExchangeRewardCoding_Req();
			other.rewardCode = this.rewardCode.DeepClone();
			return other;
		}
	}
	/// <summary>
	/// 10.590	兑换礼品码返回(Map->CMD)
	/// </summary>
	public class P_MC_ExchangeRewardCoding_Ack : ProtocolBase
	{
		public const ushort	PROTO_ID = 769;

		public CharacterID	charid = new CharacterID();
		public WORD	code = new WORD();

		/// <summary>
		/// 10.590	兑换礼品码返回(Map->CMD)构造函数
		/// </summary>
		public P_MC_ExchangeRewardCoding_Ack()
			: base(PROTO_ID, false)
		{
            
		}

		/// <summary>
		/// 10.590	兑换礼品码返回(Map->CMD) 写消息函数
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(charid);
			msg.Write(code);
		}

		/// <summary>
		/// 10.590	兑换礼品码返回(Map->CMD) 解析消息函数
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			if (!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Reads charid and then code, mirroring WriteToMsg. Reordering either side would
			// misparse the acknowledgement.
			msg.Read(ref charid);
			msg.Read(ref code);
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}

		/// <summary>
		/// 10.590	兑换礼品码返回(Map->CMD) 深拷贝函数
		/// </summary>
		public P_MC_ExchangeRewardCoding_Ack DeepClone()
		{
			P_MC_ExchangeRewardCoding_Ack other = new P_MC_ExchangeRewardCoding_Ack();
			other.charid = this.charid.DeepClone();
			other.code = this.code.DeepClone();
			return other;
		}
	}
}
