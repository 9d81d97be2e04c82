// Stand-in of the game's servers: the social answers. An account registered, the mail boxes (the
// list of boxes, each box's mails, read flags, attachments taken, mails deleted; kept in
// World.Mails for the run), the zone chat, which broadcasts what the player says back to the zone
// and relays the rival's share of his raid on the player once the player has read its defence
// report, the settings' gift code (each code redeemed once, with its diamonds), the session taken
// back after a lost connection, the compression dictionary it offers (queried, downloaded,
// selected), and the developers' GM requests.
using System.Collections.Generic;
using inch.dramevo;
using ObraDor;

namespace GameServer
{
	public static partial class Replies
	{
		/// <summary>
		/// The character the player's account created (null until then): the login server keeps it
		/// beyond a new run's homeland, and lists it on a later login.
		/// </summary>
		public static CharBriefInfo Character;

		static partial void Social(NetMsg request, ref List<ProtocolBase> replies)
		{
			if (replies != null)
			{
				return;
			}
			switch (request.ID)
			{
			case P_CM_LoadMail_Req.PROTO_ID:
				replies = Replies.One(Replies.MailBoxes());
				break;
			case P_CM_LoadMailInfo_Req.PROTO_ID:
				P_CM_LoadMailInfo_Req box = new P_CM_LoadMailInfo_Req();
				request.Read(ref box);
				replies = Replies.MailsOf(box.type.GetValue());
				break;
			case P_CM_SetMailReadFlag_Req.PROTO_ID:
				P_CM_SetMailReadFlag_Req read = new P_CM_SetMailReadFlag_Req();
				request.Read(ref read);
				foreach (DWORD id in read.vecReadMail)
				{
					MailInfo mail = Replies.FindMail(id.GetValue());
					if (mail != null)
					{
						mail.status.SetValue((byte)MailStatus.MS_OLD);
					}
				}
				replies = Replies.One(new P_MC_SetMailReadFlag_Ack());
				// The rival's raid on the player, which the defence report names, is shared in the
				// zone chat (by the rival) once the player has read that report.
				if (read.vecReadMail.Exists(id => id.GetValue() == World.DefenceReportID) && !Replies.World.ReplayShared && Replies.World.Replays.Count > 0)
				{
					Replies.World.ReplayShared = true;
					replies.Add(Replies.SharedReplay(Replies.World.Replays[0]));
				}
				break;
			case P_CM_GetAttachedItem_Req.PROTO_ID:
				P_CM_GetAttachedItem_Req take = new P_CM_GetAttachedItem_Req();
				request.Read(ref take);
				MailInfo attached = Replies.FindMail(take.id.GetValue());
				NormalMailData text = attached != null ? ParseMailInfoUtils.ParseMailInfo(attached) : null;
				P_MC_GetAttachedItem_Ack taken = new P_MC_GetAttachedItem_Ack();
				taken.id.SetValue(take.id.GetValue());
				if (text != null && text.vecRewardInfo.Count > 0)
				{
					// The attachment is the player's now: the mail keeps its text only.
					attached.data.SetValue(World.NormalMail(text.senderName.GetValue(), text.title.GetValue(), text.content.GetValue(), RewardContentType.RCT_DIAMOND, 0));
				}
				else
				{
					// No such mail, or its attachment was taken already: refused, nothing is given.
					taken.code.SetValue((ushort)(attached == null ? Proto_Error_Enum.ERROR_MAIL_NOT_EXIST : Proto_Error_Enum.ERROR_HAVETAKEREWARD));
				}
				replies = Replies.One(taken);
				break;
			case P_CM_DeleteMail_Req.PROTO_ID:
				P_CM_DeleteMail_Req delete = new P_CM_DeleteMail_Req();
				request.Read(ref delete);
				Replies.World.Mails.RemoveAll(m => m.id.GetValue() == delete.id.GetValue());
				P_MC_DeleteMail_Ack deleted = new P_MC_DeleteMail_Ack();
				deleted.id.SetValue(delete.id.GetValue());
				replies = Replies.One(deleted);
				break;
			case P_CL_RegistMember_Req.PROTO_ID:
				// A new account registered.
				replies = Replies.One(new P_LC_RegistMember_Ack());
				break;
			case P_CG_Reconnect_Req.PROTO_ID:
				// A client that lost its connection comes back into its session.
				replies = Replies.One(new P_GC_Reconnect_Ack());
				break;
			case P_GC_Ping_Ack.PROTO_ID:
				// The client's answer to the server's ping: nothing to answer.
				replies = new List<ProtocolBase>();
				break;
			case P_CG_QueryDictInfo_Req.PROTO_ID:
				// The one dictionary the server offers.
				P_GC_QueryDictInfo_Ack offered = new P_GC_QueryDictInfo_Ack();
				DictBreif brief = new DictBreif();
				brief.id = Replies.DictInfo().id;
				brief.compressRate.SetValue(Replies.DictCompressRate);
				offered.dicts.Add(brief);
				replies = Replies.One(offered);
				break;
			case P_CG_DownloadDict_Ntf.PROTO_ID:
				// The dictionary's file: its description, its bytes in parts, its description again.
				replies = new List<ProtocolBase>();
				P_GC_DownloadDictStart_Ntf start = new P_GC_DownloadDictStart_Ntf();
				start.info = Replies.DictInfo();
				replies.Add(start);
				byte[] file = Replies.DictFile();
				for (int at = 0; at < file.Length; at += Replies.DictPart)
				{
					P_GC_DownloadDictBody_Ntf part = new P_GC_DownloadDictBody_Ntf();
					part.content.SetValue(new List<byte>(new System.ArraySegment<byte>(file, at, System.Math.Min(Replies.DictPart, file.Length - at))));
					replies.Add(part);
				}
				P_GC_DownloadDictEnd_Ntf end = new P_GC_DownloadDictEnd_Ntf();
				end.info = Replies.DictInfo();
				replies.Add(end);
				break;
			case P_CG_SelectDict_Req.PROTO_ID:
				// The client's choice taken: the session uses it from now on.
				P_CG_SelectDict_Req select = new P_CG_SelectDict_Req();
				request.Read(ref select);
				P_GC_SelectDict_Ack selected = new P_GC_SelectDict_Ack();
				P_GC_DictChange_Ntf change = new P_GC_DictChange_Ntf();
				if (select.dicts.Count > 0)
				{
					selected.id = select.dicts[0].id.DeepClone();
					change.id = select.dicts[0].id.DeepClone();
				}
				replies = new List<ProtocolBase> { selected, change };
				break;
			case P_CZ_CreateHero_Req.PROTO_ID:
				// The developers' scene (GameMain): a hero, an item, troops or resources given.
				P_CZ_CreateHero_Req hero = new P_CZ_CreateHero_Req();
				request.Read(ref hero);
				P_ZC_CreateHero_Ack created = new P_ZC_CreateHero_Ack();
				created.heroInfo.heroInstanceId.SetValue(Replies.World.NewId());
				created.heroInfo.unitIndex.SetValue(hero.heroTypeIndex.GetValue());
				created.heroInfo.unitLevel.SetValue(1);
				replies = Replies.One(created);
				break;
			case P_CZ_GMCreateItem_Req.PROTO_ID:
				P_ZC_GMCreateItem_Ack item = new P_ZC_GMCreateItem_Ack();
				item.itemInstanceID.SetValue(Replies.World.NewId());
				replies = Replies.One(item);
				break;
			case P_CZ_GMUpdateArmyNum_Req.PROTO_ID:
				replies = Replies.One(new P_ZC_GMUpdateArmyNum_Ack());
				break;
			case P_CZ_GMAddRes_Req.PROTO_ID:
				// The resource's new amount, as the request names it.
				P_CZ_GMAddRes_Req add = new P_CZ_GMAddRes_Req();
				request.Read(ref add);
				P_ZC_GMAddRes_Ack res = new P_ZC_GMAddRes_Ack();
				res.resType.SetValue(add.resType.GetValue());
				res.resNum.SetValue(add.resNum.GetValue());
				replies = Replies.One(res);
				break;
			case P_CM_ExchangeRewardCoding_Req.PROTO_ID:
				// A gift code of the settings screen: redeemed once, with its reward (diamonds, which
				// the server pushes as the client reads a diamond credit); a code used already in
				// this run is refused as claimed.
				P_CM_ExchangeRewardCoding_Req code = new P_CM_ExchangeRewardCoding_Req();
				request.Read(ref code);
				P_MC_ExchangeRewardCoding_Ack redeemed = new P_MC_ExchangeRewardCoding_Ack();
				redeemed.charid.SetValue(Replies.CharID);
				replies = Replies.One(redeemed);
				if (Replies.World.GiftCodesUsed.Add(code.rewardCode.GetValue()))
				{
					P_ZC_MCashCharge_Ntf reward = new P_ZC_MCashCharge_Ntf();
					reward.count.SetValue(World.GiftCodeDiamonds);
					replies.Add(reward);
				}
				else
				{
					redeemed.code.SetValue((ushort)Proto_Error_Enum.ERROR_IDENTICAL_REWARD_CODEING);
				}
				break;
			case P_CZ_ZoneChat_Req.PROTO_ID:
				P_CZ_ZoneChat_Req chat = new P_CZ_ZoneChat_Req();
				request.Read(ref chat);
				P_ZC_ZoneChat_Brd said = new P_ZC_ZoneChat_Brd();
				said.briefData = Replies.Speaker();
				said.content = chat.content;
				replies = Replies.One(said);
				break;
			}
		}

		public const byte DictIndex = 1;
		public const long DictCompressRate = 30;
		private const int DictPart = 1024;

		/// <summary>
		/// The words of the dictionary the server offers, one lemma each.
		/// </summary>
		public static readonly string[] DictWords = { "homeland", "castle", "alliance", "attack", "defence", "hero", "gold", "crystal", "diamond", "mail", "arena", "quest" };

		/// <summary>
		/// The dictionary's file as the client's BaseProcessor reads it: the lemma count, then each
		/// lemma's length and bytes.
		/// </summary>
		public static byte[] DictFile()
		{
			List<byte> file = new List<byte>(System.BitConverter.GetBytes(Replies.DictWords.Length));
			foreach (string word in Replies.DictWords)
			{
				byte[] bytes = System.Text.Encoding.UTF8.GetBytes(word);
				file.Add((byte)bytes.Length);
				file.AddRange(bytes);
			}
			return file.ToArray();
		}

		/// <summary>
		/// The dictionary's description: an intrinsic one, its file's name and MD5.
		/// </summary>
		public static DictInfo DictInfo()
		{
			DictInfo info = new DictInfo();
			info.id.type.SetValue((byte)Compress.DictionaryType.INTRINSIC);
			info.id.index.SetValue(Replies.DictIndex);
			info.file.SetValue("dict_" + Replies.DictIndex + ".dat");
			using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
			{
				info.md5Str.SetValue(System.Convert.ToHexString(md5.ComputeHash(Replies.DictFile())));
			}
			return info;
		}

		/// <summary>
		/// The boxes that hold mails: each box's type, its mails and its unread ones.
		/// </summary>
		private static P_MC_LoadMail_Ack MailBoxes()
		{
			P_MC_LoadMail_Ack boxes = new P_MC_LoadMail_Ack();
			foreach (MailTypeEnum type in new[] { MailTypeEnum.MTE_NORMAL, MailTypeEnum.MTE_ATTACK_CAMPAIGN, MailTypeEnum.MTE_DEFEND_CAMPAIGN, MailTypeEnum.MTE_SYSTEM })
			{
				List<MailInfo> mails = Replies.World.Mails.FindAll(m => m.type.GetValue() == (byte)type);
				if (mails.Count == 0)
				{
					continue;
				}
				MailBoxBriefItem brief = new MailBoxBriefItem();
				brief.type.SetValue((byte)type);
				brief.mailNum.SetValue((ushort)mails.Count);
				brief.newMailNum.SetValue((ushort)mails.FindAll(m => m.status.GetValue() == (byte)MailStatus.MS_NEW).Count);
				boxes.briefInfos.Add(brief);
			}
			return boxes;
		}

		/// <summary>
		/// A box's mails: their count, then the mails themselves.
		/// </summary>
		private static List<ProtocolBase> MailsOf(byte type)
		{
			P_MC_LoadMailInfo_Ack count = new P_MC_LoadMailInfo_Ack();
			P_MC_LoadMailInfoBody_Ntf body = new P_MC_LoadMailInfoBody_Ntf();
			foreach (MailInfo mail in Replies.World.Mails)
			{
				if (mail.type.GetValue() == type)
				{
					body.infos.Add(mail.DeepClone());
				}
			}
			count.total.SetValue((ushort)body.infos.Count);
			List<ProtocolBase> replies = Replies.One(count);
			if (body.infos.Count > 0)
			{
				replies.Add(body);
			}
			return replies;
		}

		private static MailInfo FindMail(ulong id)
		{
			return Replies.World.Mails.Find(m => m.id.GetValue() == id);
		}

		/// <summary>
		/// The player as the zone sees it: the account's character, by the name it was last given.
		/// </summary>
		private static CharBriefInfo Speaker()
		{
			return Replies.Character != null ? Replies.Character.DeepClone() : new CharBriefInfo();
		}

		/// <summary>
		/// The rival's message in the zone chat that shares a replay.
		/// </summary>
		private static P_ZC_ZoneChat_Brd SharedReplay(ReplayData replay)
		{
			P_ZC_ZoneChat_Brd shared = new P_ZC_ZoneChat_Brd();
			shared.briefData.charID.SetValue(World.RivalID);
			shared.briefData.nickname.SetValue(World.RivalName);
			shared.content.text.SetValue("Look at my raid!");
			ChatDataItem item = new ChatDataItem();
			item.type.SetValue((byte)ChatDataItemType.CDIT_REPLAY);
			item.body.replay = new ChatDataItem.BODY._Replay();
			item.body.replay.replayData = replay.DeepClone();
			shared.content.dataItems.Add(item);
			return shared;
		}
	}
}
