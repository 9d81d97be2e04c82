/*
 * Packs a character's running totals (score, diamonds, three resource counters, skill points and
 * total cash) as seven DWORD values that are written and read in one fixed order, and DeepClone
 * copies each of them into a new instance.
 */
namespace inch.dramevo
{
	public class CharBaseInfo : ProtocolBase
	{
		public DWORD score = new DWORD();
		public DWORD diamondNum = new DWORD();
		public DWORD res1Num = new DWORD();
		public DWORD res2Num = new DWORD();
		public DWORD res3Num = new DWORD();
		public DWORD skillPt = new DWORD();
		public DWORD totalCash = new DWORD();

		public CharBaseInfo()
		{
		}

		public override void WriteToMsg(NetMsg msg)	
		{
			msg.Write(score);
			msg.Write(diamondNum);
			msg.Write(res1Num);
			msg.Write(res2Num);
			msg.Write(res3Num);
			msg.Write(skillPt);
			msg.Write(totalCash);
			return ;
		}

		/// <summary>
		/// Reads must follow WriteToMsg's order exactly, and because every field has the same DWORD
		/// type, swapping two lines here would quietly swap those counters instead of failing.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref score);
			msg.Read(ref diamondNum);
			msg.Read(ref res1Num);
			msg.Read(ref res2Num);
			msg.Read(ref res3Num);
			msg.Read(ref skillPt);
			msg.Read(ref totalCash);
			return true;
		}

		public CharBaseInfo DeepClone()
		{
			CharBaseInfo other = new CharBaseInfo();
			other.score = score.DeepClone();
			other.diamondNum = diamondNum.DeepClone();
			other.res1Num = res1Num.DeepClone();
			other.res2Num = res2Num.DeepClone();
			other.res3Num = res3Num.DeepClone();
			other.skillPt = skillPt.DeepClone();
			other.totalCash = totalCash.DeepClone();
			return other;
		}

	}
}
