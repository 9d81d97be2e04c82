/*
 * Defines two wire records: a unit's skill level and an arena defender's summary. Each record
 * writes its fields to a NetMsg in one fixed order and reads them back in exactly that order, so
 * its WriteToMsg and ReadFromMsg must stay in step. If a field is added, removed or moved in one
 * of them, the other must change the same way, or every later field is read from the wrong
 * position. DeepClone makes a new instance and assigns each field the result of that field's own
 * DeepClone.
 */
namespace inch.dramevo
{
	/// <summary>
	/// On the wire the unit index comes first and the one-byte skill level second.
	/// </summary>
	public class UnitSkillData : ProtocolBase
	{
		public UnitSkillData(){}

		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<UnitIndex>(unitIndex);
			msg.Write<BYTE>(skillLevel);
		}

		/// <summary>
		/// Reads in the same order WriteToMsg writes. It returns true unconditionally, so the
		/// return value says nothing about whether the individual reads found enough data.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<UnitIndex>(ref unitIndex);
			msg.Read<BYTE>(ref skillLevel);
			return true;
		}

		public UnitSkillData DeepClone()
		{
			UnitSkillData v = new UnitSkillData();
			v.unitIndex = this.unitIndex.DeepClone();
			v.skillLevel = this.skillLevel.DeepClone();
			return v;
		}

		public UnitIndex unitIndex = new UnitIndex(); /*  兵种Id */
		public BYTE skillLevel = new BYTE(); /*  技能等级 */
	};
	/** 
	* @brief 竞技场----防守方的基本信息
	*/
	public class MatchDefendEnemy : ProtocolBase
	{
		/// <summary>
		/// Summary of the defending side of an arena match: twenty fields that go on the wire in
		/// the order they are declared.
		/// </summary>
		public MatchDefendEnemy(){}

		/// <summary>
		/// The reader depends on the position of each field, not its name. For example, heroNum is
		/// followed by a WORD unitNum, so swapping these two would change how many bytes the reader
		/// takes for each.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write<RoleID>(defenderID);
			msg.Write<NickName>(nickName);
			msg.Write<BYTE>(castleLevel);
			msg.Write<BYTE>(defendLevel);
			msg.Write<DWORD>(score);
			msg.Write<DWORD>(power);
			msg.Write<BYTE>(heroNum);
			msg.Write<WORD>(unitNum);
			msg.Write<DWORD>(snatchRes1Num);
			msg.Write<DWORD>(snatchRes2Num);
			msg.Write<BYTE>(landNum);
			msg.Write<BYTE>(isCloneChar);
			msg.Write<DWORD>(winScore);
			msg.Write<DWORD>(loseScore);
			// The two trap resources are interleaved, level then remaining count for resource 1
			// and then for resource 2. The snatch counts above are instead written as a pair.
			// ReadFromMsg repeats this interleaving exactly.
			msg.Write<BYTE>(res1Lv);
			msg.Write<DWORD>(remainRes1Num);
			msg.Write<BYTE>(res2Lv);
			msg.Write<DWORD>(remainRes2Num);
			msg.Write<TIME_SEC>(lastActionTimeRes1);
			msg.Write<TIME_SEC>(lastActionTimeRes2);
		}

		/// <summary>
		/// Mirrors WriteToMsg field for field. Like the other readers here, it always returns true.
		/// </summary>
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read<RoleID>(ref defenderID);
			msg.Read<NickName>(ref nickName);
			msg.Read<BYTE>(ref castleLevel);
			msg.Read<BYTE>(ref defendLevel);
			msg.Read<DWORD>(ref score);
			msg.Read<DWORD>(ref power);
			msg.Read<BYTE>(ref heroNum);
			msg.Read<WORD>(ref unitNum);
			msg.Read<DWORD>(ref snatchRes1Num);
			msg.Read<DWORD>(ref snatchRes2Num);
			msg.Read<BYTE>(ref landNum);
			msg.Read<BYTE>(ref isCloneChar);
			msg.Read<DWORD>(ref winScore);
			msg.Read<DWORD>(ref loseScore);
			msg.Read<BYTE>(ref res1Lv);
			msg.Read<DWORD>(ref remainRes1Num);
			msg.Read<BYTE>(ref res2Lv);
			msg.Read<DWORD>(ref remainRes2Num);
			msg.Read<TIME_SEC>(ref lastActionTimeRes1);
			msg.Read<TIME_SEC>(ref lastActionTimeRes2);
			return true;
		}

		/// <summary>
		/// Copies all twenty fields one by one. A field added to the class must also be added here,
		/// or the clone keeps that field's freshly constructed default.
		/// </summary>
		public MatchDefendEnemy DeepClone()
		{
			MatchDefendEnemy v = new MatchDefendEnemy();
			v.defenderID = this.defenderID.DeepClone();
			v.nickName = this.nickName.DeepClone();
			v.castleLevel = this.castleLevel.DeepClone();
			v.defendLevel = this.defendLevel.DeepClone();
			v.score = this.score.DeepClone();
			v.power = this.power.DeepClone();
			v.heroNum = this.heroNum.DeepClone();
			v.unitNum = this.unitNum.DeepClone();
			v.snatchRes1Num = this.snatchRes1Num.DeepClone();
			v.snatchRes2Num = this.snatchRes2Num.DeepClone();
			v.landNum = this.landNum.DeepClone();
			v.isCloneChar = this.isCloneChar.DeepClone();
			v.winScore = this.winScore.DeepClone();
			v.loseScore = this.loseScore.DeepClone();
			v.res1Lv = this.res1Lv.DeepClone();
			v.remainRes1Num = this.remainRes1Num.DeepClone();
			v.res2Lv = this.res2Lv.DeepClone();
			v.remainRes2Num = this.remainRes2Num.DeepClone();
			v.lastActionTimeRes1 = this.lastActionTimeRes1.DeepClone();
			v.lastActionTimeRes2 = this.lastActionTimeRes2.DeepClone();
			return v;
		}

		public RoleID defenderID = new RoleID(); /*  玩家ID */
		public NickName nickName = new NickName(); /*  玩家名字 */
		public BYTE castleLevel = new BYTE(); /*  主城等级 */
		public BYTE defendLevel = new BYTE(); /*  防御玩家等级， 1-5 */
		public DWORD score = new DWORD(); /*  防御玩家目前在竞技场积分 */
		public DWORD power = new DWORD(); /*  战斗力 */
		public BYTE heroNum = new BYTE(); /*  英雄个数 */
		public WORD unitNum = new WORD(); /*  部队个数 */
		public DWORD snatchRes1Num = new DWORD(); /*  当前可掠夺资源1数量--粮 */
		public DWORD snatchRes2Num = new DWORD(); /*  当前可掠夺资源2数量--铁 */
		public BYTE landNum = new BYTE(); /*  领地个数 */
		public BYTE isCloneChar = new BYTE(); /*  是否是克隆的角色 */
		public DWORD winScore = new DWORD(); /*  胜利者获得的积分 */
		public DWORD loseScore = new DWORD(); /*  失败者获得的积分 */
		public BYTE res1Lv = new BYTE(); /*  1级资源等级 */
		public DWORD remainRes1Num = new DWORD(); /*  陷阱1--粮(猎物的数量) */
		public BYTE res2Lv = new BYTE(); /*  2级资源等级 */
		public DWORD remainRes2Num = new DWORD(); /*  陷阱2--铁(猎物的数量) */
		public TIME_SEC lastActionTimeRes1 = new TIME_SEC(); /*  陷阱1--粮 猎物重新产生时间 */
		public TIME_SEC lastActionTimeRes2 = new TIME_SEC(); /*  陷阱2--铁 猎物重新产生时间 */
	};
}
