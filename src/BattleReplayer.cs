using System.Collections.Generic;
using System.Linq;
using inch.dramevo;
using UnityEngine;

/// <summary>
/// Plays a recorded battle back on the GameAttack it is added to. Each record carries the battle
/// step it was made on; at the start of each step (OnGameAtkTick) the records due are handed back
/// to GameAttack as ReplayPutArmy or ReplayUseSkill, records of one step in their recorded order.
/// </summary>
public class BattleReplayer : MonoBehaviour
{
	private List<BattleRecord> mRecords = new List<BattleRecord>();
	private int mNext;
	private bool mPlaying;

	public void LoadReplayData(List<BattleRecord> records)
	{
		mRecords = new List<BattleRecord>();
		if (records != null)
		{
			mRecords.AddRange(records.OrderBy(r => r.time.GetValue()));
		}
		mNext = 0;
		mPlaying = false;
	}

	public void Play()
	{
		mPlaying = true;
	}

	private void OnGameAtkTick(long tick)
	{
		if (!mPlaying)
		{
			return;
		}
		while (mNext < mRecords.Count && mRecords[mNext].time.GetValue() <= tick)
		{
			BattleRecord record = mRecords[mNext++];
			switch ((BattleRecordType)record.type.GetValue())
			{
				case BattleRecordType.putArmy:
					SendMessage("ReplayPutArmy", record.body.putArmy);
					break;
				case BattleRecordType.useSkill:
					SendMessage("ReplayUseSkill", record.body.useSkill);
					break;
			}
		}
	}
}
