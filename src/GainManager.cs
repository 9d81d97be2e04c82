/*
 * Reads the kind, the amount and the identifier out of a GainInfo. Its gainDetails list holds
 * GainContentInfo entries, each tagged with a GainContentType and carrying its values in a
 * matching body field. All three readers look only at the first entry, so a multi-entry gain
 * reports just its first part. The single instance comes from GetInstance.
 */
using inch.dramevo;

/// <summary>
/// 获得
/// </summary>
public class GainManager
{
	/// <summary>
	/// 构造
	/// </summary>
	private GainManager()
	{ }

	/// <summary>
	/// 实例
	/// </summary>
	private static GainManager mInstance = new GainManager();

	/// <summary>
	/// 获取管理类
	/// </summary>
	/// <returns>管理类</returns>
	public static GainManager GetInstance()
	{
		return mInstance;
	}

	/// <summary>
	/// 获取类型
	/// </summary>
	/// <param name="gain">获取</param>
	/// <returns>获取类型</returns>
	public GainContentType GetGainType(GainInfo gain)
	{
		// An empty gainDetails list makes the List indexer throw ArgumentOutOfRangeException.
		return (GainContentType)gain.gainDetails[0].gainType.GetValue();
	}

	/// <summary>
	/// 获取获取值
	/// </summary>
    /// <returns></returns>
    public uint GetGainCount( GainInfo gain )
    {
        // The break after the switch ends the loop on the first entry. A hero counts as 1; PVP
        // stamina, reward and GCT_COUNT entries count as 0, and an empty list gives 0.
        uint gainCount = 0;

        foreach ( GainContentInfo info in gain.gainDetails )
        {
			switch( (GainContentType)info.gainType.GetValue() )
			{
				case GainContentType.GCT_DIAMOND:
					gainCount = info.body.diamond.count.GetValue();
					break;
				case GainContentType.GCT_CRYSTAL:
					gainCount = info.body.crystal.count.GetValue();
					break;
				case GainContentType.GCT_GOLD:
					gainCount = info.body.gold.count.GetValue();
					break;
				case GainContentType.GCT_ITEM:
					gainCount = info.body.item.count.GetValue();
					break;
				case GainContentType.GCT_HERO:
					gainCount = 1; // 暂时
					break;
				case GainContentType.GCT_EXPERIENCE:
					gainCount = info.body.exp.count.GetValue();
					break;
				case GainContentType.GCT_SHIELD_TIME:
					gainCount = info.body.shieldTime.count.GetValue();
					break;
                case GainContentType.GCT_PVPSTAMINA:
                    gainCount = 0; // 已移除
                    break;
                case GainContentType.GCT_REWARD:
                    gainCount = 0;
                    break;
                case GainContentType.GCT_PVESTAMINA:
                    gainCount = info.body.pveStamina.count.GetValue();
                    break;
				case GainContentType.GCT_COUNT:
					gainCount = 0;
					break;
				default:
					break;	
			}
            break;
        }

        return gainCount;
    }

	public uint GetGainTypeID(GainInfo gain)
	{
		// Returns the identifier carried by the first entry: the item type for items, the hero
		// type for heroes, and the reward ID for rewards. Currency and other entries give 0, as
		// does an empty list.
		uint gainCount = 0;
		foreach (GainContentInfo info in gain.gainDetails)
		{
			switch( (GainContentType)info.gainType.GetValue() )
			{
				case GainContentType.GCT_DIAMOND:
				case GainContentType.GCT_CRYSTAL:
				case GainContentType.GCT_GOLD:
					break;
				case GainContentType.GCT_ITEM:
					gainCount = info.body.item.itemType.GetValue();
					break;
				case GainContentType.GCT_HERO:
					gainCount = info.body.hero.heroType.GetValue();
					break;
				case GainContentType.GCT_EXPERIENCE:
				case GainContentType.GCT_SHIELD_TIME:
					gainCount = 0;
					break;
                case GainContentType.GCT_PVPSTAMINA:
                    gainCount = 0; // 已移除
                    break;
                case GainContentType.GCT_REWARD:
                    gainCount = info.body.reward.rewardID.GetValue();
                    break;
                case GainContentType.GCT_PVESTAMINA:
                    gainCount = 0;
					break;
				case GainContentType.GCT_COUNT:
					gainCount = 0;
					break;
				default:
					break;	
			}
			break;
		}
		return gainCount;
	}

}
