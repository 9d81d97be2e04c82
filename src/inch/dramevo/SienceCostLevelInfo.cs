/*
 * Pairs a level with a nested CostInfo, writing the WORD level first and then the CostInfo, whose
 * own layout is handled by the CostInfo type. ReadFromMsg reads them in the same order.
 */
using inch;

namespace inch.dramevo
{
	public class SienceCostLevelInfo : ProtocolBase 
	{
		public WORD level = new WORD();	//研究所等级
		public CostInfo cost = new CostInfo();	//罗马币与部队数量

		public SienceCostLevelInfo() : base()
		{
		}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<WORD>( level );
			msg.Write<CostInfo>( cost );
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<WORD>(ref level);
			msg.Read<CostInfo>(ref cost);
			return true;
		}

		public SienceCostLevelInfo DeepClone()
		{
			SienceCostLevelInfo result = new SienceCostLevelInfo();

			result.level = level.DeepClone();
			result.cost = cost.DeepClone();

			return result;
		}
	}
}
