/*
 * Decodes raw mail payloads and starts collecting batched mail entries. ParseMailInfo reads one
 * mail in a fixed layout: a 4-byte sender id, three zero-terminated UTF-8 strings (sender name,
 * title and content), and a one-byte reward count. Those are followed by that many rewards, each a
 * type byte plus a body specific to that type. On success, the reply handler initialises the
 * shared static container with the reply's total, the user info manager's game object, the name
 * UpdateMailInfo and the entries already collected. Body notices append to that same container.
 */
using System;
using System.Collections.Generic;
using System.Text;
using inch.dramevo;

namespace ObraDor
{
    public class ParseMailInfoUtils
    {
        public ParseMailInfoUtils()
        {

        }


        /// <summary>
        /// Builds a NormalMailData by walking an index through mailInfo.data. Reads before the
        /// reward loop are unguarded, so a buffer that ends early, or a string with no zero byte,
        /// makes this method throw.
        /// </summary>
        public static NormalMailData ParseMailInfo(MailInfo mailInfo)
		{
			byte[] bytes = mailInfo.data.GetValue().ToArray();
			NormalMailData normalMergeMailData = new NormalMailData();
			int index = 0;
			// BitConverter reads the id in the platform's native byte order.
			uint senderID = BitConverter.ToUInt32(bytes, index);
			normalMergeMailData.senderID.SetValue(senderID);
			index += 4;
			int length = 0;
			// Example: with two non-zero bytes before the zero, length stops at 2 and becomes 3.
			// The string is then decoded from 2 bytes, and index advances by 3.
			while (bytes[index + length] != 0)
			{
				length++;
			}
			// The length includes the terminator, which the decoded string leaves out.
			length++;
			string senderName = System.Text.Encoding.UTF8.GetString(bytes, index, length - 1);
			normalMergeMailData.senderName.SetValue(senderName);
			index = index + length;
			length = 0;
			// The title and then the content are read the same way, each starting just past the
			// previous string's terminator.
			while (bytes[index + length] != 0)
			{
				length++;
			}
			length++;
			string title = System.Text.Encoding.UTF8.GetString(bytes, index, length - 1);
			normalMergeMailData.title.SetValue(title);
			index = index + length;
			length = 0;
			while (bytes[index + length] != 0)
			{
				length++;
			}
			length++;
			string content = System.Text.Encoding.UTF8.GetString(bytes, index, length - 1);
			normalMergeMailData.content.SetValue(content);
			index = index + length;
			// The count is a single byte, so there are at most 255 rewards. A count of zero skips
			// the loop and leaves vecRewardInfo empty but not null.
			byte rewardCount = bytes[index];
			index++;
			normalMergeMailData.vecRewardInfo = new List<RewardContent>();
			for (int i = 0; i < rewardCount; i++)
			{
                // A reward whose bytes run out throws inside this try. That reward is not added,
                // and the loop continues from wherever index stopped, still running rewardCount
                // times in total.
                try
                {
                    RewardContent content2 = new RewardContent();
                    byte type = bytes[index];
                    content2.rewardType.SetValue(type);
                    index++;
                    // Body sizes are 9 bytes for a buff, 4 for crystal, diamond, experience and
                    // gold, and 6 for an item. Hero and unknown types read no body but are still
                    // added with only their type set.
                    switch ((RewardContentType)type)
                    {
                        case RewardContentType.RCT_BUFF:
                            content2.body.buff = new RewardContent.BODY.Buff();
                            // The post-increment reads the buff type and advances index in one
                            // step.
                            byte buffType = bytes[index++];
                            uint buffValue = BitConverter.ToUInt32(bytes, index);
                            index += 4;
                            uint buffTime = BitConverter.ToUInt32(bytes, index);
                            index += 4;
                            content2.body.buff.buffType.SetValue(buffType);
                            content2.body.buff.buffValue.SetValue(buffValue);
                            content2.body.buff.buffTime.SetValue(buffTime);
                            break;
                        case RewardContentType.RCT_CRYSTAL:
                            content2.body.crystal = new RewardContent.BODY.Crystal();
                            uint count = BitConverter.ToUInt32(bytes, index);
                            index += 4;
                            content2.body.crystal.count.SetValue(count);
                            break;
                        case RewardContentType.RCT_DIAMOND:
                            content2.body.diamond = new RewardContent.BODY.Diamond();
                            uint diamondCount = BitConverter.ToUInt32(bytes, index);
                            index += 4;
                            content2.body.diamond.count.SetValue(diamondCount);
                            break;
                        case RewardContentType.RCT_EXPERIENCE:
                            content2.body.exp = new RewardContent.BODY.Exp();
                            uint expCount = BitConverter.ToUInt32(bytes, index);
                            index += 4;
                            content2.body.exp.count.SetValue(expCount);
                            break;
                        case RewardContentType.RCT_GOLD:
                            content2.body.gold = new RewardContent.BODY.Gold();
                            uint goldCount = BitConverter.ToUInt32(bytes, index);
                            index += 4;
                            content2.body.gold.count.SetValue(goldCount);
                            break;
                        case RewardContentType.RCT_HERO:
                            break;
                        case RewardContentType.RCT_ITEM:
                            content2.body.item = new RewardContent.BODY.Item();
                            uint itemType = BitConverter.ToUInt32(bytes, index);
                            index += 4;
                            // The item count is a 16-bit value, unlike the 32-bit counts of the
                            // other rewards.
                            ushort itemCount = BitConverter.ToUInt16(bytes, index);
                            index += 2;
                            content2.body.item.itemType.SetValue(itemType);
                            content2.body.item.count.SetValue(itemCount);
                            break;
                        default:
                            break;
                    }
                    normalMergeMailData.vecRewardInfo.Add(content2);
                }
                catch (Exception)
                {
                }				
			}
			return normalMergeMailData;
		}
    }

    public class Process_P_MC_LoadMailInfo_Ack : Process_Base
    {

        /// <summary>
        /// 支持邮件批量同步
        /// </summary>
        public static GenericWaitFinList<MailInfo> MailInfoTempContainer = new GenericWaitFinList<MailInfo>();

        public Process_P_MC_LoadMailInfo_Ack()
            : base(P_MC_LoadMailInfo_Ack.PROTO_ID, false)
        {
            new P_MC_LoadMailInfo_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_LoadMailInfo_Ack recMsg = NetMsg as P_MC_LoadMailInfo_Ack;
            if (recMsg.code == (ushort)Proto_Error_Enum.PEE_SUCCESS)
            {
                // Init gets the reply's total together with GetInfos(), the entries already in the
                // container. A non-success code initialises nothing.
                MailInfoTempContainer.Init((int)recMsg.total.GetValue(), GameManager.UserInfoMgr.gameObject, "UpdateMailInfo", MailInfoTempContainer.GetInfos());
            }
        }
    }
}
