// Stand-in of the game's servers: the alliance's answers. The loading screen's alliance lists (the
// alliances, the player's alliance's members, its applicants and its members' requests for troops),
// the player's alliance with the homeland, search, join, founding (for its item), the members and
// applicants (approve, refuse, kick, promote, transfer), the settings (notice, description, icon,
// join type, disband, leave), the troops asked for, donated and taken, the alliance's chat, which
// it broadcasts back to the member who spoke, the land's stations raised from the alliance's funds,
// the treasure maps used and the shop's goods bought; the colonies (the colony data with the
// homeland, a colony made, a governor recalled, the governor of the player's homeland watched).
// What changes is kept in the World.
using System;
using System.Collections.Generic;
using inch.dramevo;

namespace GameServer
{
	public static partial class Replies
	{
		static partial void Alliance(NetMsg request, ref List<ProtocolBase> replies)
		{
			World world = Replies.World;
			if (replies != null)
			{
				// The player's alliance comes with the homeland, as the server tells it at login.
				if (request.ID == P_CG_EnterHomeland_Req.PROTO_ID)
				{
					replies.AddRange(Replies.AllianceInfo());
					replies.Add(Replies.ColonyData());
				}
				return;
			}
			World.Alliance mine = world.MyAlliance;
			switch (request.ID)
			{
			case P_CM_ListConfraternity_Req.PROTO_ID:
			{
				P_MC_ListConfraternity_Ack ack = new P_MC_ListConfraternity_Ack();
				ack.total.SetValue((ushort)world.Alliances.Count);
				P_MC_ListConfraternityBody_Ntf body = new P_MC_ListConfraternityBody_Ntf();
				world.Alliances.ForEach(a => body.infos.Add(a.Brief.DeepClone()));
				replies = body.infos.Count > 0 ? new List<ProtocolBase> { ack, body } : Replies.One(ack);
				break;
			}
			case P_CM_ListConfraternityMember_Req.PROTO_ID:
			{
				P_MC_ListConfraternityMember_Ack ack = new P_MC_ListConfraternityMember_Ack();
				P_MC_ListConfraternityMemberBody_Ntf body = new P_MC_ListConfraternityMemberBody_Ntf();
				if (mine != null)
				{
					mine.Members.ForEach(m => body.infos.Add(m.DeepClone()));
				}
				ack.total.SetValue((ushort)body.infos.Count);
				replies = body.infos.Count > 0 ? new List<ProtocolBase> { ack, body } : Replies.One(ack);
				break;
			}
			case P_CM_ListJoinConfraternity_Req.PROTO_ID:
			{
				P_MC_ListJoinConfraternity_Ack ack = new P_MC_ListJoinConfraternity_Ack();
				P_MC_ListJoinConfraternityBody_Ntf body = new P_MC_ListJoinConfraternityBody_Ntf();
				if (mine != null)
				{
					mine.Applicants.ForEach(a => body.infos.Add(a.DeepClone()));
				}
				ack.total.SetValue((ushort)body.infos.Count);
				replies = body.infos.Count > 0 ? new List<ProtocolBase> { ack, body } : Replies.One(ack);
				break;
			}
			case P_CM_ListConfraternityContributeArmyInfo_Req.PROTO_ID:
			{
				// The allied troops the player holds, then the members' open requests.
				replies = new List<ProtocolBase>();
				if (world.AllyArmy != null)
				{
					P_MC_ConfraternityArmyInfo_Ntf army = new P_MC_ConfraternityArmyInfo_Ntf();
					army.info = world.AllyArmy.DeepClone();
					replies.Add(army);
				}
				P_MC_ListConfraternityContributeArmyInfo_Ack ack = new P_MC_ListConfraternityContributeArmyInfo_Ack();
				P_MC_ListConfraternityContributeArmyInfo_Ntf body = new P_MC_ListConfraternityContributeArmyInfo_Ntf();
				if (mine != null)
				{
					mine.Requests.ForEach(r => body.infos.Add(r.DeepClone()));
				}
				ack.total.SetValue((ushort)body.infos.Count);
				replies.Add(ack);
				if (body.infos.Count > 0)
				{
					replies.Add(body);
				}
				break;
			}
			case P_CM_QueryConfraternity_Req.PROTO_ID:
			{
				// By id, or by name when the id is 0.
				P_CM_QueryConfraternity_Req req = new P_CM_QueryConfraternity_Req();
				request.Read(ref req);
				uint id = req.id.GetValue();
				string name = req.name.GetValue();
				World.Alliance found = world.Alliances.Find(a => id != 0 ? a.Brief.id.GetValue() == id : a.Brief.name.GetValue() == name);
				P_MC_QueryConfraternity_Ack ack = new P_MC_QueryConfraternity_Ack();
				if (found == null)
				{
					ack.code.SetValue(1);
				}
				else
				{
					ack.briefInfo = found.Brief.DeepClone();
				}
				replies = Replies.One(ack);
				break;
			}
			case P_CM_JoinConfraternity_Req.PROTO_ID:
			{
				// An alliance open to all takes the player in at once; one that approves keeps the
				// application for its leader.
				P_CM_JoinConfraternity_Req req = new P_CM_JoinConfraternity_Req();
				request.Read(ref req);
				World.Alliance target = world.FindAlliance(req.id.GetValue());
				P_MC_JoinConfraternity_Ack ack = new P_MC_JoinConfraternity_Ack();
				if (target == null)
				{
					ack.code.SetValue(106);
					replies = Replies.One(ack);
					break;
				}
				replies = Replies.One(ack);
				if (target.Brief.autoJoin.GetValue() == (byte)UI_Type_AllianceType.Free)
				{
					world.Enter(target, 0);
					P_MC_JoinedConfraternity_Ntf joined = new P_MC_JoinedConfraternity_Ntf();
					joined.id.SetValue(target.Brief.id.GetValue());
					replies.AddRange(Replies.AllianceInfo());
					replies.Add(joined);
				}
				else
				{
					JoinConfraternityChar me = new JoinConfraternityChar();
					me.charID.SetValue(Replies.CharID);
					me.name.SetValue(world.PlayerName);
					me.castleLevel.SetValue(Replies.CastleLevel);
					target.Applicants.RemoveAll(a => a.charID.GetValue() == Replies.CharID);
					target.Applicants.Add(me);
				}
				break;
			}
			case P_CM_CreateConfraternity_Req.PROTO_ID:
			{
				P_CM_CreateConfraternity_Req req = new P_CM_CreateConfraternity_Req();
				request.Read(ref req);
				string name = req.name.GetValue();
				P_MC_CreateConfraternity_Ack ack = new P_MC_CreateConfraternity_Ack();
				replies = Replies.One(ack);
				if (world.Alliances.Exists(a => a.Brief.name.GetValue() == name))
				{
					ack.code.SetValue(1);
					break;
				}
				// The founding cost's items (ConfraternityCreateCostInfo 1) leave the bag.
				Replies.Pay(replies, DataReaderClassEx<ConfraternityCreateCostInfo, ConfraternityCreateCostInfo_Reader>.getInstance().getInfo(1).cost);
				World.Alliance founded = world.Found(name, req.icon.GetValue(), req.autoJoin.GetValue());
				ack.confraternityID.SetValue(founded.Brief.id.GetValue());
				replies.AddRange(Replies.AllianceState(founded));
				// The wanderer's application reaches the new leader.
				foreach (JoinConfraternityChar applicant in founded.Applicants)
				{
					P_MC_JoinConfraternity_Ntf applied = new P_MC_JoinConfraternity_Ntf();
					applied.charInfo = applicant.DeepClone();
					replies.Add(applied);
				}
				break;
			}
			case P_CM_ModifyConfraternityDesc_Req.PROTO_ID:
			{
				P_CM_ModifyConfraternityDesc_Req req = new P_CM_ModifyConfraternityDesc_Req();
				request.Read(ref req);
				mine?.Brief.desc.SetValue(req.desc.GetValue());
				P_MC_ConfraternityDesc_Brd brd = new P_MC_ConfraternityDesc_Brd();
				brd.desc.SetValue(req.desc.GetValue());
				replies = new List<ProtocolBase> { new P_MC_ModifyConfraternityDesc_Ack(), brd };
				break;
			}
			case P_CM_ModifyConfraternityNotice_Req.PROTO_ID:
			{
				P_CM_ModifyConfraternityNotice_Req req = new P_CM_ModifyConfraternityNotice_Req();
				request.Read(ref req);
				if (mine != null)
				{
					mine.Notice = req.notice.GetValue();
				}
				P_MC_ConfraternityNotice_Brd brd = new P_MC_ConfraternityNotice_Brd();
				brd.notice.SetValue(req.notice.GetValue());
				replies = new List<ProtocolBase> { new P_MC_ModifyConfraternityNotice_Ack(), brd };
				break;
			}
			case P_CM_ModifyConfraternityIcon_Req.PROTO_ID:
			{
				P_CM_ModifyConfraternityIcon_Req req = new P_CM_ModifyConfraternityIcon_Req();
				request.Read(ref req);
				mine?.Brief.icon.SetValue(req.icon.GetValue());
				P_MC_ConfraternityIcon_Brd brd = new P_MC_ConfraternityIcon_Brd();
				brd.icon.SetValue(req.icon.GetValue());
				replies = new List<ProtocolBase> { brd, new P_MC_ModifyConfraternityIcon_Ack() };
				break;
			}
			case P_CM_ModifyConfraternityAutoJoin_Req.PROTO_ID:
			{
				P_CM_ModifyConfraternityAutoJoin_Req req = new P_CM_ModifyConfraternityAutoJoin_Req();
				request.Read(ref req);
				mine?.Brief.autoJoin.SetValue(req.autoJoin.GetValue());
				P_MC_ConfraternityAutoJoin_Brd brd = new P_MC_ConfraternityAutoJoin_Brd();
				brd.autoJoin.SetValue(req.autoJoin.GetValue());
				replies = new List<ProtocolBase> { new P_MC_ModifyConfraternityAutoJoin_Ack(), brd };
				break;
			}
			case P_CM_ReplyJoinConfraternity_Req.PROTO_ID:
			{
				P_CM_ReplyJoinConfraternity_Req req = new P_CM_ReplyJoinConfraternity_Req();
				request.Read(ref req);
				uint charID = req.charID.GetValue();
				P_MC_ReplyJoinConfraternity_Ack ack = new P_MC_ReplyJoinConfraternity_Ack();
				ack.charID.SetValue(charID);
				replies = Replies.One(ack);
				JoinConfraternityChar applicant = mine?.Applicants.Find(a => a.charID.GetValue() == charID);
				if (applicant != null)
				{
					mine.Applicants.Remove(applicant);
					if (req.accept.GetValue() != 0)
					{
						ConfraternityMember member = World.Member(charID, applicant.name.GetValue(), 0);
						mine.Members.Add(member);
						World.Count(mine);
					}
				}
				break;
			}
			case P_CM_EjectConfraternity_Req.PROTO_ID:
			{
				P_CM_EjectConfraternity_Req req = new P_CM_EjectConfraternity_Req();
				request.Read(ref req);
				uint charID = req.charID.GetValue();
				if (mine != null)
				{
					mine.Members.RemoveAll(m => m.charID.GetValue() == charID);
					mine.Requests.RemoveAll(r => r.charID.GetValue() == charID);
					World.Count(mine);
				}
				P_MC_SomeoneEjectedConfraternity_Brd brd = new P_MC_SomeoneEjectedConfraternity_Brd();
				brd.charID.SetValue(charID);
				replies = new List<ProtocolBase> { brd, new P_MC_EjectConfraternity_Ack() };
				break;
			}
			case P_CM_ModifyConfraternityGradation_Req.PROTO_ID:
			{
				P_CM_ModifyConfraternityGradation_Req req = new P_CM_ModifyConfraternityGradation_Req();
				request.Read(ref req);
				mine?.Members.FindAll(m => m.charID.GetValue() == req.charID.GetValue()).ForEach(m => m.gradation.SetValue(req.gradation.GetValue()));
				P_MC_ConfraternityGradationChanged_Brd brd = new P_MC_ConfraternityGradationChanged_Brd();
				brd.charID.SetValue(req.charID.GetValue());
				brd.gradation.SetValue(req.gradation.GetValue());
				replies = new List<ProtocolBase> { brd, new P_MC_ModifyConfraternityGradation_Ack() };
				break;
			}
			case P_CM_ChangeConfraternityLeader_Req.PROTO_ID:
			{
				// The new leader takes the leader's rank; the old leader becomes a plain member.
				P_CM_ChangeConfraternityLeader_Req req = new P_CM_ChangeConfraternityLeader_Req();
				request.Read(ref req);
				if (mine != null)
				{
					foreach (ConfraternityMember m in mine.Members)
					{
						if (m.charID.GetValue() == req.charID.GetValue())
						{
							m.gradation.SetValue(Replies.LeaderGradation);
						}
						else if (m.charID.GetValue() == Replies.CharID)
						{
							m.gradation.SetValue(0);
						}
					}
				}
				P_MC_ConfraternityLeader_Brd brd = new P_MC_ConfraternityLeader_Brd();
				brd.charID.SetValue(req.charID.GetValue());
				replies = new List<ProtocolBase> { new P_MC_ChangeConfraternityLeader_Ack(), brd };
				break;
			}
			case P_CM_DisbandConfraternity_Req.PROTO_ID:
			{
				// Every member, the leader too, is told the alliance is gone.
				if (mine != null)
				{
					world.Alliances.Remove(mine);
				}
				world.AllianceID = 0;
				world.AllyArmy = null;
				replies = new List<ProtocolBase> { new P_MC_DisbandConfraternity_Ack(), new P_MC_ConfraternityDisband_Brd() };
				break;
			}
			case P_CM_LeaveConfraternity_Req.PROTO_ID:
				world.Leave();
				replies = Replies.One(new P_MC_LeaveConfraternity_Ack());
				break;
			case P_CM_StartConfraternityContributeArmy_Req.PROTO_ID:
			{
				// The player's request, open for eight hours; the other members send what it asks
				// for at once (the troops at level 1).
				P_CM_StartConfraternityContributeArmy_Req req = new P_CM_StartConfraternityContributeArmy_Req();
				request.Read(ref req);
				replies = Replies.One(new P_MC_StartConfraternityContributeArmy_Ack());
				if (mine == null)
				{
					break;
				}
				ConfraternityContributeArmyInfo ask = new ConfraternityContributeArmyInfo();
				ask.charID.SetValue(Replies.CharID);
				ask.deadline.SetValue(DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 8 * 3600);
				bool allies = mine.Members.Exists(m => m.charID.GetValue() != Replies.CharID);
				for (int i = 0; i < req.items.Count; i++)
				{
					ConfraternityContributeArmyItem item = req.items[i].DeepClone();
					item.index.SetValue((byte)i);
					item.level.SetValue((byte)(allies ? 1 : 0));
					ask.items.Add(item);
				}
				mine.Requests.RemoveAll(r => r.charID.GetValue() == Replies.CharID);
				mine.Requests.Add(ask);
				P_MC_ConfraternityContributeInfo_Brd brd = new P_MC_ConfraternityContributeInfo_Brd();
				brd.info = ask.DeepClone();
				replies.Add(brd);
				break;
			}
			case P_CM_TakeConfraternityContributeArmy_Req.PROTO_ID:
			{
				// The troops sent so far join the player's allied troops; the request is closed.
				ConfraternityContributeArmyInfo ask = mine?.Requests.Find(r => r.charID.GetValue() == Replies.CharID);
				replies = Replies.One(new P_MC_TakeConfraternityContributeArmy_Ack());
				if (ask == null)
				{
					break;
				}
				mine.Requests.Remove(ask);
				if (world.AllyArmy == null)
				{
					world.AllyArmy = new ConfraternityContributeArmyInfo();
					world.AllyArmy.charID.SetValue(Replies.CharID);
				}
				foreach (ConfraternityContributeArmyItem item in ask.items.FindAll(i => i.level.GetValue() != 0))
				{
					ConfraternityContributeArmyItem held = item.DeepClone();
					held.index.SetValue((byte)world.AllyArmy.items.Count);
					world.AllyArmy.items.Add(held);
				}
				P_MC_ConfraternityArmyInfo_Ntf army = new P_MC_ConfraternityArmyInfo_Ntf();
				army.info = world.AllyArmy.DeepClone();
				// The held troops and the request's removal come before the answer, whose handler
				// redraws the player's own panel from both.
				P_MC_RemoveConfraternityContribute_Brd removed = new P_MC_RemoveConfraternityContribute_Brd();
				removed.charID.SetValue(Replies.CharID);
				replies.Insert(0, army);
				replies.Insert(1, removed);
				break;
			}
			case P_CZ_ConfraternityContributeArmy_Req.PROTO_ID:
			{
				// The player's troops fill the ally's request at the slots named.
				P_CZ_ConfraternityContributeArmy_Req req = new P_CZ_ConfraternityContributeArmy_Req();
				request.Read(ref req);
				ConfraternityContributeArmyInfo ask = mine?.Requests.Find(r => r.charID.GetValue() == req.charID.GetValue());
				P_ZC_ConfraternityContributeArmy_Ack ack = new P_ZC_ConfraternityContributeArmy_Ack();
				if (ask == null)
				{
					ack.code.SetValue(22);
					replies = Replies.One(ack);
					break;
				}
				foreach (ConfraternityContributeArmyItem sent in req.items)
				{
					ConfraternityContributeArmyItem slot = sent.index.GetValue() < ask.items.Count ? ask.items[sent.index.GetValue()] : null;
					if (slot != null)
					{
						slot.level.SetValue(Math.Max((byte)1, sent.level.GetValue()));
					}
				}
				P_MC_ConfraternityContributeInfo_Brd brd = new P_MC_ConfraternityContributeInfo_Brd();
				brd.info = ask.DeepClone();
				replies = new List<ProtocolBase> { ack, brd };
				break;
			}
			case P_CM_RemoveConfraternityContributeArmy_Req.PROTO_ID:
			{
				// The allied troops that fell in battle are gone; the client waits on nothing.
				P_CM_RemoveConfraternityContributeArmy_Req req = new P_CM_RemoveConfraternityContributeArmy_Req();
				request.Read(ref req);
				world.AllyArmy?.items.RemoveAll(i => req.armyIndexs.Exists(b => b.GetValue() == i.index.GetValue()));
				replies = new List<ProtocolBase>();
				break;
			}
			case P_CM_ConfraternityChat_Req.PROTO_ID:
			{
				// What a member says goes to every member, the speaker too.
				P_CM_ConfraternityChat_Req req = new P_CM_ConfraternityChat_Req();
				request.Read(ref req);
				if (mine == null)
				{
					replies = new List<ProtocolBase>();
					break;
				}
				P_MC_ConfraternityChat_Ntf said = new P_MC_ConfraternityChat_Ntf();
				said.briefData.charID.SetValue(Replies.CharID);
				said.briefData.nickname.SetValue(world.PlayerName);
				said.briefData.level.SetValue(1);
				said.content = req.content;
				replies = Replies.One(said);
				break;
			}
			case P_CM_upgradeConfraternityBuilding_Req.PROTO_ID:
			{
				// The station is built or raised to the level asked for, from the alliance's funds at
				// that level's cost (AlBuildingInfoC); every member is told of both.
				P_CM_upgradeConfraternityBuilding_Req req = new P_CM_upgradeConfraternityBuilding_Req();
				request.Read(ref req);
				replies = Replies.One(new P_MC_upgradeConfraternityBuilding_Ack());
				if (mine == null)
				{
					break;
				}
				AlBuildingInfoC info = DataReaderClassEx<AlBuildingInfoC, AlBuildingInfoC_Reader>.getInstance().getInfo(req.buildingType.GetValue());
				if (info != null && req.level.GetValue() >= 1 && req.level.GetValue() <= info.BuildingLvInfo.Count)
				{
					uint cost = info.BuildingLvInfo[req.level.GetValue() - 1].CostResNum.GetValue();
					mine.Brief.bankroll.SetValue(mine.Brief.bankroll.GetValue() - Math.Min(cost, mine.Brief.bankroll.GetValue()));
					P_MC_ConfraternityBankroll_Brd funds = new P_MC_ConfraternityBankroll_Brd();
					funds.bankroll.SetValue(mine.Brief.bankroll.GetValue());
					replies.Add(funds);
				}
				ConfraternityStation station = mine.Stations.Find(b => b.type.GetValue() == req.buildingType.GetValue());
				if (station == null)
				{
					station = World.Station(req.buildingType.GetValue(), 0);
					mine.Stations.Add(station);
				}
				station.level.SetValue(req.level.GetValue());
				P_MC_UpgradeConfraternityBuild_Brd brd = new P_MC_UpgradeConfraternityBuild_Brd();
				brd.confraternityStation = station.DeepClone();
				replies.Add(brd);
				break;
			}
			case P_CZ_CharacterDonation_Req.PROTO_ID:
			{
				// The donation the client's table names: the player's contribution and the
				// alliance's funds grow by its amounts.
				P_CZ_CharacterDonation_Req req = new P_CZ_CharacterDonation_Req();
				request.Read(ref req);
				DonationItemInfo donation = DataReaderClassEx<DonationItemInfo, DonationItemInfo_Reader>.getInstance().getInfo((int)req.id.GetValue());
				P_ZC_CharacterDonation_Ack ack = new P_ZC_CharacterDonation_Ack();
				replies = Replies.One(ack);
				if (donation == null || mine == null)
				{
					ack.code.SetValue(1);
					break;
				}
				ConfraternityCharacterContribute given = world.Contribution;
				given.count.SetValue(given.count.GetValue() + 1);
				given.contribute.SetValue(given.contribute.GetValue() + donation.contribution.GetValue());
				given.last_time.SetValue(DateTimeOffset.UtcNow.ToUnixTimeSeconds());
				mine.Brief.bankroll.SetValue(mine.Brief.bankroll.GetValue() + donation.confraternityBankroll.GetValue());
				P_MC_ConfraternityBankroll_Brd funds = new P_MC_ConfraternityBankroll_Brd();
				funds.bankroll.SetValue(mine.Brief.bankroll.GetValue());
				replies.Add(funds);
				break;
			}
			case P_CZ_UpgradeScience_Req.PROTO_ID:
			{
				// The tech goes to the level asked for; the player's contribution pays what the
				// client's table says that level costs.
				P_CZ_UpgradeScience_Req req = new P_CZ_UpgradeScience_Req();
				request.Read(ref req);
				AllianceScienceBuildInfoC tech = DataReaderClassEx<AllianceScienceBuildInfoC, AllianceScienceBuildInfoC_Reader>.getInstance().getInfo(req.scienceType.GetValue());
				int level = req.level.GetValue();
				P_ZC_UpgradeScience_Ack ack = new P_ZC_UpgradeScience_Ack();
				if (tech == null || level < 1 || level > tech.lvInfo.Count)
				{
					ack.code.SetValue(1);
					replies = Replies.One(ack);
					break;
				}
				CharacterScience learned = world.Sciences.Find(t => t.type.GetValue() == req.scienceType.GetValue());
				if (learned == null)
				{
					learned = new CharacterScience();
					learned.type.SetValue(req.scienceType.GetValue());
					world.Sciences.Add(learned);
				}
				learned.level.SetValue((byte)level);
				uint cost = tech.lvInfo[level - 1].costResNum.GetValue();
				world.Contribution.contribute.SetValue(world.Contribution.contribute.GetValue() - Math.Min(cost, world.Contribution.contribute.GetValue()));
				P_MC_CharacterContribute_Ntf paid = new P_MC_CharacterContribute_Ntf();
				paid.confraternityCharacterContribute = world.Contribution.DeepClone();
				replies = new List<ProtocolBase> { paid, ack };
				break;
			}
			case P_CZ_BuyGoods_Req.PROTO_ID:
			{
				// A good of the client's shop table (ShopBuildInfo) into the bag; the client pays and shows it.
				P_CZ_BuyGoods_Req req = new P_CZ_BuyGoods_Req();
				request.Read(ref req);
				P_ZC_BuyGoods_Ack ack = new P_ZC_BuyGoods_Ack();
				ShopBuildInfo good = DataReaderClassEx<ShopBuildInfo, ShopBuildInfo_Reader>.getInstance().getInfo((int)req.id.GetValue());
				replies = new List<ProtocolBase>();
				if (mine == null || good == null)
				{
					ack.code.SetValue(1);
				}
				else
				{
					Replies.Give(replies, good.sellID.GetValue(), req.count.GetValue());
				}
				replies.Add(ack);
				break;
			}
			case P_CZ_Colonize_Req.PROTO_ID:
			{
				// The hero stays as governor of the homeland just plundered, from now.
				P_CZ_Colonize_Req req = new P_CZ_Colonize_Req();
				request.Read(ref req);
				ColonizeInfo colony = new ColonizeInfo();
				colony.heroID.SetValue(req.heroID.GetValue());
				colony.startTime.SetValue((int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
				world.Colonies.RemoveAll(c => c.heroID.GetValue() == req.heroID.GetValue());
				world.Colonies.Add(colony);
				P_ZC_Colonize_Ack ack = new P_ZC_Colonize_Ack();
				ack.heroID.SetValue(req.heroID.GetValue());
				ack.startTime.SetValue(colony.startTime.GetValue());
				replies = Replies.One(ack);
				break;
			}
			case P_CM_RevokeColonize_Req.PROTO_ID:
			{
				// The governor comes home.
				P_CM_RevokeColonize_Req req = new P_CM_RevokeColonize_Req();
				request.Read(ref req);
				world.Colonies.RemoveAll(c => c.heroID.GetValue() == req.ColonizeHeroID.GetValue());
				P_MC_RevokeColonize_Ack ack = new P_MC_RevokeColonize_Ack();
				ack.heroID.SetValue(req.ColonizeHeroID.GetValue());
				replies = Replies.One(ack);
				break;
			}
			case P_CZ_WatchColonizedHero_Req.PROTO_ID:
			{
				// The governor left in the player's homeland: Boss's Roy at level 5.
				P_ZC_WatchColonizedHero_Ack ack = new P_ZC_WatchColonizedHero_Ack();
				if (world.ColonizedBy != null)
				{
					ack.enemyHeroInfo.heroInstanceId.SetValue(world.ColonizedBy.heroID.GetValue());
					ack.enemyHeroInfo.unitIndex.SetValue(world.ColonizedBy.heroType.GetValue());
					ack.enemyHeroInfo.unitLevel.SetValue(5);
					// His figures in a duel (placeholders).
					ack.enemyHeroInfo.starLevel.SetValue(1);
					ack.enemyHeroInfo.hasBattleAttribute.SetValue(1);
					ack.enemyHeroInfo.battleAttribute.attack.SetValue(40);
					ack.enemyHeroInfo.battleAttribute.defence.SetValue(10);
					ack.enemyHeroInfo.battleAttribute.maxHP.SetValue(300);
					ack.HeroPower.SetValue(1500);
					ack.Score.SetValue(300);
				}
				replies = Replies.One(ack);
				break;
			}
			case P_CZ_TreasureMapLoad_Req.PROTO_ID:
			{
				P_ZC_TreasureMapLoad_Ack ack = new P_ZC_TreasureMapLoad_Ack();
				ack.treasureMap = world.TreasureMap.DeepClone();
				replies = Replies.One(ack);
				break;
			}
			case P_CZ_UseConfraternityTreasureMap_Req.PROTO_ID:
			{
				// A map (items 9001-9003) finds a ruin of its kind (1-3) for the alliance; every
				// member is told of it.
				P_CZ_UseConfraternityTreasureMap_Req req = new P_CZ_UseConfraternityTreasureMap_Req();
				request.Read(ref req);
				P_ZC_UseConfraternityTreasureMap_Ack ack = new P_ZC_UseConfraternityTreasureMap_Ack();
				uint map = req.itemType.GetValue();
				if (mine == null || map < 9001 || map > 9003)
				{
					ack.code.SetValue(1);
					replies = Replies.One(ack);
					break;
				}
				// The map used leaves the bag.
				replies = new List<ProtocolBase>();
				Replies.TakeType(replies, map, 1);
				world.TreasureMap.count.SetValue((byte)(world.TreasureMap.count.GetValue() + 1));
				world.TreasureMap.useTime.SetValue(DateTimeOffset.UtcNow.ToUnixTimeSeconds());
				ConfraternitySecretRuins ruin = world.NewRuin(mine, (byte)(map - 9000), world.PlayerName);
				RewardContentInfo found = new RewardContentInfo();
				found.rewardType.SetValue((byte)RewardContentType.RCT_CONFRATERNITY_SECRETRUINS);
				found.rewardItemID.SetValue((uint)ruin.id.GetValue());
				found.body.confraternitySecretRuins = new RewardContentInfo.BODY.ConfraternitySecretRuins();
				found.body.confraternitySecretRuins.type.SetValue(ruin.type.GetValue());
				ack.reward.Add(found);
				P_ZC_UpdateTreasureMap_Ntf used = new P_ZC_UpdateTreasureMap_Ntf();
				used.treasureMap = world.TreasureMap.DeepClone();
				P_MC_ConfraternitySecretRuins_Brd brd = new P_MC_ConfraternitySecretRuins_Brd();
				brd.info = ruin.DeepClone();
				replies.AddRange(new List<ProtocolBase> { used, ack, brd });
				break;
			}
			case P_CM_ListConfraternitySecretRuins_Req.PROTO_ID:
			{
				P_MC_ListConfraternitySecretRuins_Ack ack = new P_MC_ListConfraternitySecretRuins_Ack();
				P_MC_ListConfraternitySecretRuins_Ntf body = new P_MC_ListConfraternitySecretRuins_Ntf();
				mine?.Ruins.ForEach(r => body.infos.Add(r.DeepClone()));
				ack.total.SetValue((ushort)body.infos.Count);
				replies = body.infos.Count > 0 ? new List<ProtocolBase> { ack, body } : Replies.One(ack);
				break;
			}
			case P_CZ_EnterConfraternitySecretRuins_Req.PROTO_ID:
			{
				// The ruin's battle: the answer, then the battle's entry.
				P_CZ_EnterConfraternitySecretRuins_Req req = new P_CZ_EnterConfraternitySecretRuins_Req();
				request.Read(ref req);
				P_ZC_EnterConfraternitySecretRuins_Ack ack = new P_ZC_EnterConfraternitySecretRuins_Ack();
				ConfraternitySecretRuins ruin = mine?.Ruins.Find(r => r.id.GetValue() == req.id.GetValue());
				if (ruin == null)
				{
					ack.code.SetValue(1);
					replies = Replies.One(ack);
					break;
				}
				// The ruin's instance for the castle's level, with its defenders as the battles keep them.
				byte castle = 1;
				world.Buildings.FindAll(b => b.type.GetValue() == (ushort)BuildingDetailType_Enum.BuildingDType_Castle).ForEach(b => castle = b.level.GetValue());
				ConfraternitySecretRuinsInfo info = DataReaderClassEx<ConfraternitySecretRuinsInfo, ConfraternitySecretRuinsInfo_Reader>.getInstance().getInfo(ruin.type.GetValue());
				ConfraternitySecretRuinsInstance fought = info?.instances.Find(i => i.level.GetValue() == castle);
				P_ZC_EnterInstance_Ack entered = new P_ZC_EnterInstance_Ack();
				List<UnitDefendInfo> defenders;
				if (fought != null)
				{
					world.InstanceFought = fought.instanceID.GetValue();
					world.RuinFought = ruin;
					world.ArenaOpponentFought = 0;
					world.DuelFought = false;
					if (world.InstanceDefenders.TryGetValue(world.InstanceFought, out defenders))
					{
						entered.vecDefendUnit.AddRange(defenders);
					}
				}
				replies = new List<ProtocolBase> { ack, entered };
				break;
			}
			}
		}

		/// <summary>
		/// The player's colonies and who holds the player's homeland, as the server tells them.
		/// </summary>
		public static P_MC_LoadColonizeData_Ntf ColonyData()
		{
			P_MC_LoadColonizeData_Ntf data = new P_MC_LoadColonizeData_Ntf();
			if (Replies.World.ColonizedBy != null)
			{
				data.colonized.SetValue(1);
				data.colonizedInfo = Replies.World.ColonizedBy.DeepClone();
			}
			Replies.World.Colonies.ForEach(c => data.infos.Add(c.DeepClone()));
			return data;
		}

		/// <summary>
		/// The leader's rank (AllianceGradation.AG_PRESIDENT).
		/// </summary>
		public const byte LeaderGradation = 4;

		/// <summary>
		/// The player's alliance as the server tells it: none, or its brief and notice, then its
		/// land's stations, the player's contribution and alliance techs.
		/// </summary>
		public static List<ProtocolBase> AllianceInfo()
		{
			P_MC_ConfraternityInfo_Ntf info = new P_MC_ConfraternityInfo_Ntf();
			World.Alliance mine = Replies.World.MyAlliance;
			if (mine == null)
			{
				return Replies.One(info);
			}
			info.hasConfraternity.SetValue(1);
			info.briefInfo = mine.Brief.DeepClone();
			info.detailInfo.id.SetValue(mine.Brief.id.GetValue());
			info.detailInfo.notice.SetValue(mine.Notice);
			List<ProtocolBase> notices = Replies.AllianceState(mine);
			notices.Insert(0, info);
			return notices;
		}

		/// <summary>
		/// The alliance's land stations, the player's contribution and alliance techs.
		/// </summary>
		private static List<ProtocolBase> AllianceState(World.Alliance mine)
		{
			P_MC_ConfraternityBuildingData_Ntf stations = new P_MC_ConfraternityBuildingData_Ntf();
			mine.Stations.ForEach(b => stations.confraternityBuildings.Add(b.DeepClone()));
			P_MC_CharacterContribute_Ntf contribution = new P_MC_CharacterContribute_Ntf();
			contribution.confraternityCharacterContribute = Replies.World.Contribution.DeepClone();
			P_MC_CharacterScience_Ntf sciences = new P_MC_CharacterScience_Ntf();
			Replies.World.Sciences.ForEach(t => sciences.vecScience.Add(t.DeepClone()));
			return new List<ProtocolBase> { stations, contribution, sciences };
		}
	}
}
