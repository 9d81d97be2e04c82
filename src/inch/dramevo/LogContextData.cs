/*
 * Encodes and decodes one log record as a tagged union: a BYTE tag followed by the body of the
 * single event kind that the tag names. LogContextData holds the tag and a BODY that has one
 * nullable member per event kind. WriteToMsg emits the tag and then every non-null member in
 * declaration order. ReadFromMsg reads the tag and switches on its value, 0 to 42, to allocate and
 * read exactly one member. Each nested event class writes its own fields to the same NetMsg in a
 * fixed order that its ReadFromMsg repeats, and DeepClone at every level copies field by field
 * through the fields' own DeepClone methods.
 */
namespace inch.dramevo
{
    /// <summary>
    /// Container for one log entry whose meaning is decided by type. A record reads back as it was
    /// written only when type holds the tag whose case in ReadFromMsg names the one body member
    /// that is set. For example, tag 18 goes with a non-null body.recharge and every other member
    /// left null.
    /// </summary>
    public class LogContextData : ProtocolBase
    {
        /// <summary>
        /// Discriminator that ReadFromMsg reads first; its value picks the body member to decode.
        /// Values 0 to 42 each map to one member, and any other value decodes no body at all.
        /// </summary>
        public BYTE type = new BYTE();
        /// <summary>
        /// Allocated by the initializer, so a newly built instance never has a null body and its
        /// members can be tested directly. DeepClone depends on this, because it fills the body
        /// that the clone's own initializer created.
        /// </summary>
        public LogContextData.BODY body = new LogContextData.BODY();

        /// <summary>
        /// Writes the tag and then the body. Nothing here checks that the set member agrees with
        /// type, so keeping the two paired is up to whoever fills the record. The order of the if
        /// blocks below follows the case order in ReadFromMsg: upgradeBuilding is tag 0 and
        /// upgardeUnitSkill is tag 42.
        /// </summary>
        public override void WriteToMsg(NetMsg msg)
        {
            // The tag has to come before the body, because ReadFromMsg must know the kind before
            // it can choose which nested type to read.
            msg.Write<BYTE>(this.type);
            // Each member is written only when it is non-null. With one member set, the output is
            // the tag followed by that body. With none set, only the tag goes out, and a reader
            // that sees a tag from 0 to 42 then expects a body that is not there. With several
            // set, their bodies follow one another in this order, while the reader consumes only
            // the one its tag selects.
            if (this.body.upgradeBuilding != null)
            {
                msg.Write<LogContextData.BODY.UpgradeBuilding>(this.body.upgradeBuilding);
            }
            if (this.body.pvpCampaign != null)
            {
                msg.Write<LogContextData.BODY.PVPCampaign>(this.body.pvpCampaign);
            }
            // Tag 2. Its body is shorter than the tag 1 body above, holding one CharacterID and
            // one DWORD instead of two CharacterIDs and a DWORD.
            if (this.body.pveCampaign != null)
            {
                msg.Write<LogContextData.BODY.PVECampaign>(this.body.pveCampaign);
            }
            if (this.body.produceSoldier != null)
            {
                msg.Write<LogContextData.BODY.ProduceSoldier>(this.body.produceSoldier);
            }
            // The member keeps the spelling collectResourse here, in BODY, in case 4 and in
            // DeepClone. Only values go on the wire, so renaming it everywhere changes nothing in
            // the encoding, but renaming it in one place alone stops the code compiling.
            if (this.body.collectResourse != null)
            {
                msg.Write<LogContextData.BODY.CollectResourse>(this.body.collectResourse);
            }
            if (this.body.produceEquip != null)
            {
                msg.Write<LogContextData.BODY.ProduceEquip>(this.body.produceEquip);
            }
            if (this.body.buyBlackMarketGoods != null)
            {
                msg.Write<LogContextData.BODY.BuyBlackMarketGoods>(this.body.buyBlackMarketGoods);
            }
            if (this.body.diamondSpeedup != null)
            {
                msg.Write<LogContextData.BODY.DiamondSpeedup>(this.body.diamondSpeedup);
            }
            // Tags 8 and 9 have identical layouts, a CharacterID and then a WORD. The tag byte is
            // the only thing that tells them apart when read.
            if (this.body.heroConstruct != null)
            {
                msg.Write<LogContextData.BODY.HeroConstruct>(this.body.heroConstruct);
            }
            if (this.body.heroEvolve != null)
            {
                msg.Write<LogContextData.BODY.HeroEvolve>(this.body.heroEvolve);
            }
            if (this.body.technology != null)
            {
                msg.Write<LogContextData.BODY.Technology>(this.body.technology);
            }
            if (this.body.resetPassiveSkill != null)
            {
                msg.Write<LogContextData.BODY.ResetPassiveSkill>(this.body.resetPassiveSkill);
            }
            if (this.body.enhanceHero != null)
            {
                msg.Write<LogContextData.BODY.EnhanceHero>(this.body.enhanceHero);
            }
            if (this.body.buyCommodity != null)
            {
                msg.Write<LogContextData.BODY.BuyCommodity>(this.body.buyCommodity);
            }
            if (this.body.gamble != null)
            {
                msg.Write<LogContextData.BODY.Gamble>(this.body.gamble);
            }
            if (this.body.finishAchievement != null)
            {
                msg.Write<LogContextData.BODY.FinishAchievement>(this.body.finishAchievement);
            }
            if (this.body.takePresent != null)
            {
                msg.Write<LogContextData.BODY.TakePresent>(this.body.takePresent);
            }
            if (this.body.speedupHeroRest != null)
            {
                msg.Write<LogContextData.BODY.SpeedupHeroRest>(this.body.speedupHeroRest);
            }
            // Tag 18. Its body is a CharacterID followed by a DWORD.
            if (this.body.recharge != null)
            {
                msg.Write<LogContextData.BODY.Recharge>(this.body.recharge);
            }
            if (this.body.buyMonthCard != null)
            {
                msg.Write<LogContextData.BODY.BuyMonthCard>(this.body.buyMonthCard);
            }
            if (this.body.takeMonthCard != null)
            {
                msg.Write<LogContextData.BODY.TakeMonthCard>(this.body.takeMonthCard);
            }
            if (this.body.giftLevelUp != null)
            {
                msg.Write<LogContextData.BODY.GiftLevelUp>(this.body.giftLevelUp);
            }
            if (this.body.joinActivity != null)
            {
                msg.Write<LogContextData.BODY.JoinActivity>(this.body.joinActivity);
            }
            if (this.body.takeRankReward != null)
            {
                msg.Write<LogContextData.BODY.TakeRankReward>(this.body.takeRankReward);
            }
            // Tag 24. This is the only body whose first field is a CharacterID named adminID;
            // charID comes second.
            if (this.body.gmChargeMCash != null)
            {
                msg.Write<LogContextData.BODY.GMChargeMCash>(this.body.gmChargeMCash);
            }
            // Tags 25 and 26 share a five-field layout, so only the tag distinguishes a wear
            // record from a take-off record.
            if (this.body.wearEquip != null)
            {
                msg.Write<LogContextData.BODY.WearEquip>(this.body.wearEquip);
            }
            if (this.body.takeOffEquip != null)
            {
                msg.Write<LogContextData.BODY.TakeOffEquip>(this.body.takeOffEquip);
            }
            // Tags 27, 28 and 29 each carry charID and a DWORD named equipSynthID, in that order.
            if (this.body.synthesizeEquip != null)
            {
                msg.Write<LogContextData.BODY.SynthesizeEquip>(this.body.synthesizeEquip);
            }
            if (this.body.splitEquip != null)
            {
                msg.Write<LogContextData.BODY.SplitEquip>(this.body.splitEquip);
            }
            if (this.body.upgradeEquip != null)
            {
                msg.Write<LogContextData.BODY.UpgradeEquip>(this.body.upgradeEquip);
            }
            if (this.body.takeMailReward != null)
            {
                msg.Write<LogContextData.BODY.TakeMailReward>(this.body.takeMailReward);
            }
            if (this.body.characterConfraternityContribute != null)
            {
                msg.Write<LogContextData.BODY.CharacterConfraternityContribute>(this.body.characterConfraternityContribute);
            }
            if (this.body.confraternityBuyGoods != null)
            {
                msg.Write<LogContextData.BODY.ConfraternityBuyGoods>(this.body.confraternityBuyGoods);
            }
            if (this.body.createConfraternity != null)
            {
                msg.Write<LogContextData.BODY.CreateConfraternity>(this.body.createConfraternity);
            }
            if (this.body.matchOpponent != null)
            {
                msg.Write<LogContextData.BODY.MatchOpponent>(this.body.matchOpponent);
            }
            // From this block on, tags 35 to 42, the body classes write charID after their other
            // fields instead of first. Copying a field order from an earlier class would shift
            // every value a reader decodes.
            if (this.body.surviveReward != null)
            {
                msg.Write<LogContextData.BODY.SurviveReward>(this.body.surviveReward);
            }
            if (this.body.upgradeHeroActiveSkill != null)
            {
                msg.Write<LogContextData.BODY.UpgradeHeroActiveSkill>(this.body.upgradeHeroActiveSkill);
            }
            if (this.body.exchangeHero != null)
            {
                msg.Write<LogContextData.BODY.ExchangeHero>(this.body.exchangeHero);
            }
            if (this.body.questReward != null)
            {
                msg.Write<LogContextData.BODY.QuestReward>(this.body.questReward);
            }
            if (this.body.buyBuff != null)
            {
                msg.Write<LogContextData.BODY.BuyBuff>(this.body.buyBuff);
            }
            if (this.body.useExpItem != null)
            {
                msg.Write<LogContextData.BODY.UseExpItem>(this.body.useExpItem);
            }
            if (this.body.buyWineGoods != null)
            {
                msg.Write<LogContextData.BODY.BuyWineGoods>(this.body.buyWineGoods);
            }
            // Last member, tag 42. Adding an event kind means adding a block here, a case in
            // ReadFromMsg, a BODY field and a DeepClone branch, all kept at the same position in
            // the sequence.
            if (this.body.upgardeUnitSkill != null)
            {
                msg.Write<LogContextData.BODY.UpgardeUnitSkill>(this.body.upgardeUnitSkill);
            }
        }

        /// <summary>
        /// Reads the tag and then decodes the single body member the tag selects. It returns true
        /// whatever the tag value is, and it checks no result from the msg.Read calls.
        /// </summary>
        public override bool ReadFromMsg(NetMsg msg)
        {
            // Reads into the existing type instance by reference before the switch inspects its
            // value.
            msg.Read<BYTE>(ref this.type);
            // Example: a tag value of 9 sets body.heroEvolve and reads a CharacterID and then a
            // WORD through HeroEvolve. A value outside 0 to 42 matches no case, so no body is read
            // and the method still returns true. Members that are not chosen keep whatever they
            // held, so an instance reused for several reads can carry non-null members left from
            // earlier records.
            switch (this.type.GetValue())
            {
                // Each case first replaces its member with a new instance and then reads into it.
                // This way, values left in that member by an earlier read on the same instance are
                // not mixed into this one.
                case 0:
                    this.body.upgradeBuilding = new LogContextData.BODY.UpgradeBuilding();
                    msg.Read<LogContextData.BODY.UpgradeBuilding>(ref this.body.upgradeBuilding);
                    break;
                // Tag 1 reads two CharacterIDs in a row, attackerID and then defenderID, so
                // swapping them on either side reverses the roles without any error.
                case 1:
                    this.body.pvpCampaign = new LogContextData.BODY.PVPCampaign();
                    msg.Read<LogContextData.BODY.PVPCampaign>(ref this.body.pvpCampaign);
                    break;
                case 2:
                    this.body.pveCampaign = new LogContextData.BODY.PVECampaign();
                    msg.Read<LogContextData.BODY.PVECampaign>(ref this.body.pveCampaign);
                    break;
                case 3:
                    this.body.produceSoldier = new LogContextData.BODY.ProduceSoldier();
                    msg.Read<LogContextData.BODY.ProduceSoldier>(ref this.body.produceSoldier);
                    break;
                case 4:
                    this.body.collectResourse = new LogContextData.BODY.CollectResourse();
                    msg.Read<LogContextData.BODY.CollectResourse>(ref this.body.collectResourse);
                    break;
                case 5:
                    this.body.produceEquip = new LogContextData.BODY.ProduceEquip();
                    msg.Read<LogContextData.BODY.ProduceEquip>(ref this.body.produceEquip);
                    break;
                case 6:
                    this.body.buyBlackMarketGoods = new LogContextData.BODY.BuyBlackMarketGoods();
                    msg.Read<LogContextData.BODY.BuyBlackMarketGoods>(ref this.body.buyBlackMarketGoods);
                    break;
                // Tag 7 reads DiamondSpeedup, whose buildingID and buildingType are both ProtoInt,
                // unlike the BYTE buildingType of tag 0.
                case 7:
                    this.body.diamondSpeedup = new LogContextData.BODY.DiamondSpeedup();
                    msg.Read<LogContextData.BODY.DiamondSpeedup>(ref this.body.diamondSpeedup);
                    break;
                case 8:
                    this.body.heroConstruct = new LogContextData.BODY.HeroConstruct();
                    msg.Read<LogContextData.BODY.HeroConstruct>(ref this.body.heroConstruct);
                    break;
                case 9:
                    this.body.heroEvolve = new LogContextData.BODY.HeroEvolve();
                    msg.Read<LogContextData.BODY.HeroEvolve>(ref this.body.heroEvolve);
                    break;
                case 10:
                    this.body.technology = new LogContextData.BODY.Technology();
                    msg.Read<LogContextData.BODY.Technology>(ref this.body.technology);
                    break;
                case 11:
                    this.body.resetPassiveSkill = new LogContextData.BODY.ResetPassiveSkill();
                    msg.Read<LogContextData.BODY.ResetPassiveSkill>(ref this.body.resetPassiveSkill);
                    break;
                case 12:
                    this.body.enhanceHero = new LogContextData.BODY.EnhanceHero();
                    msg.Read<LogContextData.BODY.EnhanceHero>(ref this.body.enhanceHero);
                    break;
                case 13:
                    this.body.buyCommodity = new LogContextData.BODY.BuyCommodity();
                    msg.Read<LogContextData.BODY.BuyCommodity>(ref this.body.buyCommodity);
                    break;
                case 14:
                    this.body.gamble = new LogContextData.BODY.Gamble();
                    msg.Read<LogContextData.BODY.Gamble>(ref this.body.gamble);
                    break;
                case 15:
                    this.body.finishAchievement = new LogContextData.BODY.FinishAchievement();
                    msg.Read<LogContextData.BODY.FinishAchievement>(ref this.body.finishAchievement);
                    break;
                case 16:
                    this.body.takePresent = new LogContextData.BODY.TakePresent();
                    msg.Read<LogContextData.BODY.TakePresent>(ref this.body.takePresent);
                    break;
                case 17:
                    this.body.speedupHeroRest = new LogContextData.BODY.SpeedupHeroRest();
                    msg.Read<LogContextData.BODY.SpeedupHeroRest>(ref this.body.speedupHeroRest);
                    break;
                // Tag 18 pairs with Recharge; tags 19 and 20 that follow share a
                // CharacterID-plus-BYTE layout.
                case 18:
                    this.body.recharge = new LogContextData.BODY.Recharge();
                    msg.Read<LogContextData.BODY.Recharge>(ref this.body.recharge);
                    break;
                case 19:
                    this.body.buyMonthCard = new LogContextData.BODY.BuyMonthCard();
                    msg.Read<LogContextData.BODY.BuyMonthCard>(ref this.body.buyMonthCard);
                    break;
                case 20:
                    this.body.takeMonthCard = new LogContextData.BODY.TakeMonthCard();
                    msg.Read<LogContextData.BODY.TakeMonthCard>(ref this.body.takeMonthCard);
                    break;
                case 21:
                    this.body.giftLevelUp = new LogContextData.BODY.GiftLevelUp();
                    msg.Read<LogContextData.BODY.GiftLevelUp>(ref this.body.giftLevelUp);
                    break;
                case 22:
                    this.body.joinActivity = new LogContextData.BODY.JoinActivity();
                    msg.Read<LogContextData.BODY.JoinActivity>(ref this.body.joinActivity);
                    break;
                case 23:
                    this.body.takeRankReward = new LogContextData.BODY.TakeRankReward();
                    msg.Read<LogContextData.BODY.TakeRankReward>(ref this.body.takeRankReward);
                    break;
                // Tag 24 pairs with GMChargeMCash, whose body reads adminID before charID.
                case 24:
                    this.body.gmChargeMCash = new LogContextData.BODY.GMChargeMCash();
                    msg.Read<LogContextData.BODY.GMChargeMCash>(ref this.body.gmChargeMCash);
                    break;
                case 25:
                    this.body.wearEquip = new LogContextData.BODY.WearEquip();
                    msg.Read<LogContextData.BODY.WearEquip>(ref this.body.wearEquip);
                    break;
                case 26:
                    this.body.takeOffEquip = new LogContextData.BODY.TakeOffEquip();
                    msg.Read<LogContextData.BODY.TakeOffEquip>(ref this.body.takeOffEquip);
                    break;
                case 27:
                    this.body.synthesizeEquip = new LogContextData.BODY.SynthesizeEquip();
                    msg.Read<LogContextData.BODY.SynthesizeEquip>(ref this.body.synthesizeEquip);
                    break;
                case 28:
                    this.body.splitEquip = new LogContextData.BODY.SplitEquip();
                    msg.Read<LogContextData.BODY.SplitEquip>(ref this.body.splitEquip);
                    break;
                case 29:
                    this.body.upgradeEquip = new LogContextData.BODY.UpgradeEquip();
                    msg.Read<LogContextData.BODY.UpgradeEquip>(ref this.body.upgradeEquip);
                    break;
                // Tag 30 reads a QWORD mail identifier, the only QWORD field among the bodies.
                case 30:
                    this.body.takeMailReward = new LogContextData.BODY.TakeMailReward();
                    msg.Read<LogContextData.BODY.TakeMailReward>(ref this.body.takeMailReward);
                    break;
                case 31:
                    this.body.characterConfraternityContribute = new LogContextData.BODY.CharacterConfraternityContribute();
                    msg.Read<LogContextData.BODY.CharacterConfraternityContribute>(ref this.body.characterConfraternityContribute);
                    break;
                case 32:
                    this.body.confraternityBuyGoods = new LogContextData.BODY.ConfraternityBuyGoods();
                    msg.Read<LogContextData.BODY.ConfraternityBuyGoods>(ref this.body.confraternityBuyGoods);
                    break;
                case 33:
                    this.body.createConfraternity = new LogContextData.BODY.CreateConfraternity();
                    msg.Read<LogContextData.BODY.CreateConfraternity>(ref this.body.createConfraternity);
                    break;
                case 34:
                    this.body.matchOpponent = new LogContextData.BODY.MatchOpponent();
                    msg.Read<LogContextData.BODY.MatchOpponent>(ref this.body.matchOpponent);
                    break;
                case 35:
                    this.body.surviveReward = new LogContextData.BODY.SurviveReward();
                    msg.Read<LogContextData.BODY.SurviveReward>(ref this.body.surviveReward);
                    break;
                // Tag 35 starts the group whose bodies read charID last. The switch itself is
                // unaffected, because each nested ReadFromMsg fixes its own order.
                case 36:
                    this.body.upgradeHeroActiveSkill = new LogContextData.BODY.UpgradeHeroActiveSkill();
                    msg.Read<LogContextData.BODY.UpgradeHeroActiveSkill>(ref this.body.upgradeHeroActiveSkill);
                    break;
                case 37:
                    this.body.exchangeHero = new LogContextData.BODY.ExchangeHero();
                    msg.Read<LogContextData.BODY.ExchangeHero>(ref this.body.exchangeHero);
                    break;
                case 38:
                    this.body.questReward = new LogContextData.BODY.QuestReward();
                    msg.Read<LogContextData.BODY.QuestReward>(ref this.body.questReward);
                    break;
                case 39:
                    this.body.buyBuff = new LogContextData.BODY.BuyBuff();
                    msg.Read<LogContextData.BODY.BuyBuff>(ref this.body.buyBuff);
                    break;
                case 40:
                    this.body.useExpItem = new LogContextData.BODY.UseExpItem();
                    msg.Read<LogContextData.BODY.UseExpItem>(ref this.body.useExpItem);
                    break;
                case 41:
                    this.body.buyWineGoods = new LogContextData.BODY.BuyWineGoods();
                    msg.Read<LogContextData.BODY.BuyWineGoods>(ref this.body.buyWineGoods);
                    break;
                // Highest tag handled. Tag values 43 and above fall through the switch and read
                // nothing.
                case 42:
                    this.body.upgardeUnitSkill = new LogContextData.BODY.UpgardeUnitSkill();
                    msg.Read<LogContextData.BODY.UpgardeUnitSkill>(ref this.body.upgardeUnitSkill);
                    break;
            }
            // True is also returned for an unknown tag. Callers therefore learn from the body
            // members, not from the result, whether a body was decoded.
            return true;
        }

        /// <summary>
        /// Builds an independent copy. The tag and each non-null body member are cloned through
        /// their own DeepClone methods. Members that are null here stay null in the clone, because
        /// the clone's BODY starts with every member unset.
        /// </summary>
        public LogContextData DeepClone()
        {
            LogContextData clone = new LogContextData();
            // Replaces the BYTE that the clone's initializer created with a clone of this tag.
            clone.type = this.type.DeepClone();
            // These null tests follow the same pattern as WriteToMsg. A record with several
            // members set is copied with all of them, not only the one that type selects.
            if (this.body.upgradeBuilding != null)
            {
                clone.body.upgradeBuilding = this.body.upgradeBuilding.DeepClone();
            }
            if (this.body.pvpCampaign != null)
            {
                clone.body.pvpCampaign = this.body.pvpCampaign.DeepClone();
            }
            if (this.body.pveCampaign != null)
            {
                clone.body.pveCampaign = this.body.pveCampaign.DeepClone();
            }
            if (this.body.produceSoldier != null)
            {
                clone.body.produceSoldier = this.body.produceSoldier.DeepClone();
            }
            if (this.body.collectResourse != null)
            {
                clone.body.collectResourse = this.body.collectResourse.DeepClone();
            }
            if (this.body.produceEquip != null)
            {
                clone.body.produceEquip = this.body.produceEquip.DeepClone();
            }
            if (this.body.buyBlackMarketGoods != null)
            {
                clone.body.buyBlackMarketGoods = this.body.buyBlackMarketGoods.DeepClone();
            }
            if (this.body.diamondSpeedup != null)
            {
                clone.body.diamondSpeedup = this.body.diamondSpeedup.DeepClone();
            }
            if (this.body.heroConstruct != null)
            {
                clone.body.heroConstruct = this.body.heroConstruct.DeepClone();
            }
            if (this.body.heroEvolve != null)
            {
                clone.body.heroEvolve = this.body.heroEvolve.DeepClone();
            }
            if (this.body.technology != null)
            {
                clone.body.technology = this.body.technology.DeepClone();
            }
            if (this.body.resetPassiveSkill != null)
            {
                clone.body.resetPassiveSkill = this.body.resetPassiveSkill.DeepClone();
            }
            if (this.body.enhanceHero != null)
            {
                clone.body.enhanceHero = this.body.enhanceHero.DeepClone();
            }
            if (this.body.buyCommodity != null)
            {
                clone.body.buyCommodity = this.body.buyCommodity.DeepClone();
            }
            if (this.body.gamble != null)
            {
                clone.body.gamble = this.body.gamble.DeepClone();
            }
            if (this.body.finishAchievement != null)
            {
                clone.body.finishAchievement = this.body.finishAchievement.DeepClone();
            }
            if (this.body.takePresent != null)
            {
                clone.body.takePresent = this.body.takePresent.DeepClone();
            }
            if (this.body.speedupHeroRest != null)
            {
                clone.body.speedupHeroRest = this.body.speedupHeroRest.DeepClone();
            }
            if (this.body.recharge != null)
            {
                clone.body.recharge = this.body.recharge.DeepClone();
            }
            if (this.body.buyMonthCard != null)
            {
                clone.body.buyMonthCard = this.body.buyMonthCard.DeepClone();
            }
            if (this.body.takeMonthCard != null)
            {
                clone.body.takeMonthCard = this.body.takeMonthCard.DeepClone();
            }
            if (this.body.giftLevelUp != null)
            {
                clone.body.giftLevelUp = this.body.giftLevelUp.DeepClone();
            }
            if (this.body.joinActivity != null)
            {
                clone.body.joinActivity = this.body.joinActivity.DeepClone();
            }
            if (this.body.takeRankReward != null)
            {
                clone.body.takeRankReward = this.body.takeRankReward.DeepClone();
            }
            if (this.body.gmChargeMCash != null)
            {
                clone.body.gmChargeMCash = this.body.gmChargeMCash.DeepClone();
            }
            if (this.body.wearEquip != null)
            {
                clone.body.wearEquip = this.body.wearEquip.DeepClone();
            }
            if (this.body.takeOffEquip != null)
            {
                clone.body.takeOffEquip = this.body.takeOffEquip.DeepClone();
            }
            if (this.body.synthesizeEquip != null)
            {
                clone.body.synthesizeEquip = this.body.synthesizeEquip.DeepClone();
            }
            if (this.body.splitEquip != null)
            {
                clone.body.splitEquip = this.body.splitEquip.DeepClone();
            }
            if (this.body.upgradeEquip != null)
            {
                clone.body.upgradeEquip = this.body.upgradeEquip.DeepClone();
            }
            if (this.body.takeMailReward != null)
            {
                clone.body.takeMailReward = this.body.takeMailReward.DeepClone();
            }
            if (this.body.characterConfraternityContribute != null)
            {
                clone.body.characterConfraternityContribute = this.body.characterConfraternityContribute.DeepClone();
            }
            if (this.body.confraternityBuyGoods != null)
            {
                clone.body.confraternityBuyGoods = this.body.confraternityBuyGoods.DeepClone();
            }
            if (this.body.createConfraternity != null)
            {
                clone.body.createConfraternity = this.body.createConfraternity.DeepClone();
            }
            if (this.body.matchOpponent != null)
            {
                clone.body.matchOpponent = this.body.matchOpponent.DeepClone();
            }
            if (this.body.surviveReward != null)
            {
                clone.body.surviveReward = this.body.surviveReward.DeepClone();
            }
            if (this.body.upgradeHeroActiveSkill != null)
            {
                clone.body.upgradeHeroActiveSkill = this.body.upgradeHeroActiveSkill.DeepClone();
            }
            if (this.body.exchangeHero != null)
            {
                clone.body.exchangeHero = this.body.exchangeHero.DeepClone();
            }
            if (this.body.questReward != null)
            {
                clone.body.questReward = this.body.questReward.DeepClone();
            }
            if (this.body.buyBuff != null)
            {
                clone.body.buyBuff = this.body.buyBuff.DeepClone();
            }
            if (this.body.useExpItem != null)
            {
                clone.body.useExpItem = this.body.useExpItem.DeepClone();
            }
            if (this.body.buyWineGoods != null)
            {
                clone.body.buyWineGoods = this.body.buyWineGoods.DeepClone();
            }
            if (this.body.upgardeUnitSkill != null)
            {
                clone.body.upgardeUnitSkill = this.body.upgardeUnitSkill.DeepClone();
            }
            // The clone's body members are new instances built by the nested DeepClone methods.
            // Its body object is the one its own initializer created, not this instance's body.
            return clone;
        }

        /// <summary>
        /// Union payload: 43 reference members, one for each tag from 0 to 42, in the same order as
        /// the switch cases. None has an initializer, so all start null, and a member becomes
        /// non-null only when code assigns it.
        /// </summary>
        public class BODY
        {
            /// <summary>
            /// Tag 0. Each field below lines up one for one with a switch case and a WriteToMsg
            /// block.
            /// </summary>
            public LogContextData.BODY.UpgradeBuilding upgradeBuilding;
            public LogContextData.BODY.PVPCampaign pvpCampaign;
            public LogContextData.BODY.PVECampaign pveCampaign;
            public LogContextData.BODY.ProduceSoldier produceSoldier;
            public LogContextData.BODY.CollectResourse collectResourse;
            public LogContextData.BODY.ProduceEquip produceEquip;
            public LogContextData.BODY.BuyBlackMarketGoods buyBlackMarketGoods;
            public LogContextData.BODY.DiamondSpeedup diamondSpeedup;
            public LogContextData.BODY.HeroConstruct heroConstruct;
            public LogContextData.BODY.HeroEvolve heroEvolve;
            public LogContextData.BODY.Technology technology;
            public LogContextData.BODY.ResetPassiveSkill resetPassiveSkill;
            public LogContextData.BODY.EnhanceHero enhanceHero;
            public LogContextData.BODY.BuyCommodity buyCommodity;
            public LogContextData.BODY.Gamble gamble;
            public LogContextData.BODY.FinishAchievement finishAchievement;
            public LogContextData.BODY.TakePresent takePresent;
            public LogContextData.BODY.SpeedupHeroRest speedupHeroRest;
            public LogContextData.BODY.Recharge recharge;
            public LogContextData.BODY.BuyMonthCard buyMonthCard;
            public LogContextData.BODY.TakeMonthCard takeMonthCard;
            public LogContextData.BODY.GiftLevelUp giftLevelUp;
            public LogContextData.BODY.JoinActivity joinActivity;
            public LogContextData.BODY.TakeRankReward takeRankReward;
            /// <summary>
            /// Tag 24, the only body type whose name begins with GM.
            /// </summary>
            public LogContextData.BODY.GMChargeMCash gmChargeMCash;
            public LogContextData.BODY.WearEquip wearEquip;
            public LogContextData.BODY.TakeOffEquip takeOffEquip;
            public LogContextData.BODY.SynthesizeEquip synthesizeEquip;
            public LogContextData.BODY.SplitEquip splitEquip;
            public LogContextData.BODY.UpgradeEquip upgradeEquip;
            public LogContextData.BODY.TakeMailReward takeMailReward;
            public LogContextData.BODY.CharacterConfraternityContribute characterConfraternityContribute;
            public LogContextData.BODY.ConfraternityBuyGoods confraternityBuyGoods;
            public LogContextData.BODY.CreateConfraternity createConfraternity;
            public LogContextData.BODY.MatchOpponent matchOpponent;
            public LogContextData.BODY.SurviveReward surviveReward;
            public LogContextData.BODY.UpgradeHeroActiveSkill upgradeHeroActiveSkill;
            public LogContextData.BODY.ExchangeHero exchangeHero;
            public LogContextData.BODY.QuestReward questReward;
            public LogContextData.BODY.BuyBuff buyBuff;
            public LogContextData.BODY.UseExpItem useExpItem;
            public LogContextData.BODY.BuyWineGoods buyWineGoods;
            /// <summary>
            /// Tag 42. The type name is spelled UpgardeUnitSkill and is used that way throughout.
            /// </summary>
            public LogContextData.BODY.UpgardeUnitSkill upgardeUnitSkill;

            /// <summary>
            /// Body for tag 0. On the wire it is charID, buildingType and buildingLv, in that
            /// order, with both of the last two fields as BYTE.
            /// </summary>
            public class UpgradeBuilding : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public BYTE buildingType = new BYTE();
                public BYTE buildingLv = new BYTE();

                /// <summary>
                /// Writes the three fields in declaration order. No base call is made here, so only
                /// these fields are emitted.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<BYTE>(this.buildingType);
                    msg.Write<BYTE>(this.buildingLv);
                }

                /// <summary>
                /// Reads the same three fields in the order WriteToMsg wrote them. Any change to
                /// one method's order must be made in the other.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // The base result gates everything after it. When it is false, the method
                    // returns false at once and the fields keep their previous values.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<BYTE>(ref this.buildingType);
                    msg.Read<BYTE>(ref this.buildingLv);
                    // Reaching this line means the base check passed. The three reads themselves
                    // are not checked.
                    return true;
                }

                /// <summary>
                /// Returns a new UpgradeBuilding whose three fields come from the fields' own
                /// DeepClone calls. These replace the objects the new instance's initializers
                /// allocated.
                /// </summary>
                public LogContextData.BODY.UpgradeBuilding DeepClone()
                {
                    return new LogContextData.BODY.UpgradeBuilding()
                    {
                        charID = this.charID.DeepClone(),
                        buildingType = this.buildingType.DeepClone(),
                        buildingLv = this.buildingLv.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 1. It is the only body with no charID field; it carries attackerID and
            /// defenderID, both CharacterID, and then a DWORD campaignID.
            /// </summary>
            public class PVPCampaign : ProtocolBase
            {
                public CharacterID attackerID = new CharacterID();
                public CharacterID defenderID = new CharacterID();
                public DWORD campaignID = new DWORD();

                /// <summary>
                /// attackerID goes out before defenderID. The two have the same type, so a swapped
                /// order would still decode, just with the roles reversed.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.attackerID);
                    msg.Write<CharacterID>(this.defenderID);
                    msg.Write<DWORD>(this.campaignID);
                }

                /// <summary>
                /// Reads attackerID, defenderID and campaignID in the order WriteToMsg wrote them.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // If the base read fails, this returns false before any of the three fields
                    // changes.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.attackerID);
                    msg.Read<CharacterID>(ref this.defenderID);
                    msg.Read<DWORD>(ref this.campaignID);
                    return true;
                }

                /// <summary>
                /// Clones all three fields, so the copy shares no field object created by this
                /// method with the source.
                /// </summary>
                public LogContextData.BODY.PVPCampaign DeepClone()
                {
                    return new LogContextData.BODY.PVPCampaign()
                    {
                        attackerID = this.attackerID.DeepClone(),
                        defenderID = this.defenderID.DeepClone(),
                        campaignID = this.campaignID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 2: charID followed by a DWORD named instanceID.
            /// </summary>
            public class PVECampaign : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public DWORD instanceID = new DWORD();

                /// <summary>
                /// Two fields, written in the same order that ReadFromMsg reads them.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<DWORD>(this.instanceID);
                }

                /// <summary>
                /// Decodes charID and then instanceID once the base check succeeds.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // A false result from the base read leaves charID and instanceID untouched and
                    // passes the failure up.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<DWORD>(ref this.instanceID);
                    return true;
                }

                /// <summary>
                /// Copies both fields into a new PVECampaign through their DeepClone methods.
                /// </summary>
                public LogContextData.BODY.PVECampaign DeepClone()
                {
                    return new LogContextData.BODY.PVECampaign()
                    {
                        charID = this.charID.DeepClone(),
                        instanceID = this.instanceID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 3: charID, a ProtoInt named BarracksID and a UnitIndex named
            /// soldierType. It is one of two bodies that use ProtoInt and the only one that uses
            /// UnitIndex.
            /// </summary>
            public class ProduceSoldier : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                /// <summary>
                /// The capitalised name BarracksID is used as it stands in Write, Read and
                /// DeepClone.
                /// </summary>
                public ProtoInt BarracksID = new ProtoInt();
                public UnitIndex soldierType = new UnitIndex();

                /// <summary>
                /// Order on the wire is charID, BarracksID, soldierType. ReadFromMsg depends on
                /// exactly this sequence.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<ProtoInt>(this.BarracksID);
                    msg.Write<UnitIndex>(this.soldierType);
                }

                /// <summary>
                /// Reads the three fields back in the order WriteToMsg emitted them.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // Nothing is read when the base result is false, and the failure is returned
                    // to the caller.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<ProtoInt>(ref this.BarracksID);
                    msg.Read<UnitIndex>(ref this.soldierType);
                    return true;
                }

                /// <summary>
                /// Builds a new ProduceSoldier, with each of its three fields cloned from this one.
                /// </summary>
                public LogContextData.BODY.ProduceSoldier DeepClone()
                {
                    return new LogContextData.BODY.ProduceSoldier()
                    {
                        charID = this.charID.DeepClone(),
                        BarracksID = this.BarracksID.DeepClone(),
                        soldierType = this.soldierType.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 4: charID followed by a DWORD named BuildingID. The class name is
            /// spelled CollectResourse and matches the BODY member.
            /// </summary>
            public class CollectResourse : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public DWORD BuildingID = new DWORD();

                /// <summary>
                /// Writes charID and then BuildingID.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<DWORD>(this.BuildingID);
                }

                /// <summary>
                /// Reads charID and then BuildingID, matching the write order.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // On a false base result the method stops here and returns false without
                    // reading either field.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<DWORD>(ref this.BuildingID);
                    return true;
                }

                /// <summary>
                /// The copy gets cloned charID and BuildingID values and is otherwise independent
                /// of this instance.
                /// </summary>
                public LogContextData.BODY.CollectResourse DeepClone()
                {
                    return new LogContextData.BODY.CollectResourse()
                    {
                        charID = this.charID.DeepClone(),
                        BuildingID = this.BuildingID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 5: charID and a WORD named equipID. The same CharacterID-then-WORD
            /// shape appears in tags 8, 9, 12 and 13.
            /// </summary>
            public class ProduceEquip : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public WORD equipID = new WORD();

                /// <summary>
                /// Writes the two fields in declaration order.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<WORD>(this.equipID);
                }

                /// <summary>
                /// Reads charID and then equipID after the base check.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // Returns false straight away if the base read fails, with both fields left
                    // unchanged.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<WORD>(ref this.equipID);
                    return true;
                }

                /// <summary>
                /// Returns a new ProduceEquip holding clones of both fields.
                /// </summary>
                public LogContextData.BODY.ProduceEquip DeepClone()
                {
                    return new LogContextData.BODY.ProduceEquip()
                    {
                        charID = this.charID.DeepClone(),
                        equipID = this.equipID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 6: charID followed by a DWORD named itemID.
            /// </summary>
            public class BuyBlackMarketGoods : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public DWORD itemID = new DWORD();

                /// <summary>
                /// Emits charID and then itemID; the reader expects exactly this pair.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<DWORD>(this.itemID);
                }

                /// <summary>
                /// Reads the pair back in the same order WriteToMsg wrote it.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // A failed base read ends the method with false and no field updates.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<DWORD>(ref this.itemID);
                    return true;
                }

                /// <summary>
                /// Clones charID and itemID into a fresh BuyBlackMarketGoods.
                /// </summary>
                public LogContextData.BODY.BuyBlackMarketGoods DeepClone()
                {
                    return new LogContextData.BODY.BuyBlackMarketGoods()
                    {
                        charID = this.charID.DeepClone(),
                        itemID = this.itemID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 7: charID and two ProtoInt fields, buildingID and then buildingType.
            /// </summary>
            public class DiamondSpeedup : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                /// <summary>
                /// buildingID and buildingType have the same type, so swapping them on one side
                /// would decode wrong values without any error.
                /// </summary>
                public ProtoInt buildingID = new ProtoInt();
                public ProtoInt buildingType = new ProtoInt();

                /// <summary>
                /// Writes charID, buildingID and buildingType, in that order.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<ProtoInt>(this.buildingID);
                    msg.Write<ProtoInt>(this.buildingType);
                }

                /// <summary>
                /// Reads the three fields back in the order WriteToMsg used.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // When the base result is false, the method returns false and leaves all three
                    // fields as they were.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<ProtoInt>(ref this.buildingID);
                    msg.Read<ProtoInt>(ref this.buildingType);
                    return true;
                }

                /// <summary>
                /// Builds a new DiamondSpeedup with every field cloned.
                /// </summary>
                public LogContextData.BODY.DiamondSpeedup DeepClone()
                {
                    return new LogContextData.BODY.DiamondSpeedup()
                    {
                        charID = this.charID.DeepClone(),
                        buildingID = this.buildingID.DeepClone(),
                        buildingType = this.buildingType.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 8: charID and a WORD named heroID. Its layout is the same as HeroEvolve
            /// at tag 9.
            /// </summary>
            public class HeroConstruct : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public WORD heroID = new WORD();

                /// <summary>
                /// Writes charID and then heroID.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<WORD>(this.heroID);
                }

                /// <summary>
                /// Reads charID and then heroID, provided the base check passes.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<WORD>(ref this.heroID);
                    return true;
                }

                /// <summary>
                /// Copies both fields into a new HeroConstruct through DeepClone.
                /// </summary>
                public LogContextData.BODY.HeroConstruct DeepClone()
                {
                    return new LogContextData.BODY.HeroConstruct()
                    {
                        charID = this.charID.DeepClone(),
                        heroID = this.heroID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 9, laid out like tag 8: charID followed by a WORD heroID.
            /// </summary>
            public class HeroEvolve : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public WORD heroID = new WORD();

                /// <summary>
                /// Same two writes as HeroConstruct, so only the outer tag tells the two records
                /// apart.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<WORD>(this.heroID);
                }

                /// <summary>
                /// Reads the fields in write order once the base read has succeeded.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<WORD>(ref this.heroID);
                    return true;
                }

                /// <summary>
                /// Returns a new HeroEvolve carrying cloned charID and heroID.
                /// </summary>
                public LogContextData.BODY.HeroEvolve DeepClone()
                {
                    return new LogContextData.BODY.HeroEvolve()
                    {
                        charID = this.charID.DeepClone(),
                        heroID = this.heroID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 10: charID, a WORD named unitIndex and a BYTE named unitLevel.
            /// </summary>
            public class Technology : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                /// <summary>
                /// unitIndex is a WORD here but a DWORD in UpgardeUnitSkill, so the two encode
                /// different widths under the same field name.
                /// </summary>
                public WORD unitIndex = new WORD();
                public BYTE unitLevel = new BYTE();

                /// <summary>
                /// Writes the three fields in declaration order.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<WORD>(this.unitIndex);
                    msg.Write<BYTE>(this.unitLevel);
                }

                /// <summary>
                /// Reads charID, unitIndex and unitLevel in the order they were written.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // The method bails out with false before any field read if the base read
                    // fails.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<WORD>(ref this.unitIndex);
                    msg.Read<BYTE>(ref this.unitLevel);
                    return true;
                }

                /// <summary>
                /// Clones each of the three fields into a new Technology.
                /// </summary>
                public LogContextData.BODY.Technology DeepClone()
                {
                    return new LogContextData.BODY.Technology()
                    {
                        charID = this.charID.DeepClone(),
                        unitIndex = this.unitIndex.DeepClone(),
                        unitLevel = this.unitLevel.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 11, carrying only charID.
            /// </summary>
            public class ResetPassiveSkill : ProtocolBase
            {
                public CharacterID charID = new CharacterID();

                /// <summary>
                /// A single field goes out.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                }

                /// <summary>
                /// Reads the lone charID after the base check.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // A false base result returns false and leaves charID unchanged.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    return true;
                }

                /// <summary>
                /// Returns a new ResetPassiveSkill with a cloned charID.
                /// </summary>
                public LogContextData.BODY.ResetPassiveSkill DeepClone()
                {
                    return new LogContextData.BODY.ResetPassiveSkill()
                    {
                        charID = this.charID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 12: charID and a WORD named heroTypeIndex.
            /// </summary>
            public class EnhanceHero : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public WORD heroTypeIndex = new WORD();

                /// <summary>
                /// Writes charID and then heroTypeIndex.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<WORD>(this.heroTypeIndex);
                }

                /// <summary>
                /// Reads the two fields back in write order.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // Stops with false when the base read reports failure, before touching either
                    // field.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<WORD>(ref this.heroTypeIndex);
                    return true;
                }

                /// <summary>
                /// Clones both fields into a new EnhanceHero.
                /// </summary>
                public LogContextData.BODY.EnhanceHero DeepClone()
                {
                    return new LogContextData.BODY.EnhanceHero()
                    {
                        charID = this.charID.DeepClone(),
                        heroTypeIndex = this.heroTypeIndex.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 13: charID and a WORD named commodityID.
            /// </summary>
            public class BuyCommodity : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                /// <summary>
                /// A WORD here, while BuyBuff stores a similarly named commdityID as a DWORD with
                /// charID written after it.
                /// </summary>
                public WORD commodityID = new WORD();

                /// <summary>
                /// Writes charID first and commodityID second.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<WORD>(this.commodityID);
                }

                /// <summary>
                /// Reads charID and commodityID in that order.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<WORD>(ref this.commodityID);
                    return true;
                }

                /// <summary>
                /// Returns a new BuyCommodity holding cloned fields.
                /// </summary>
                public LogContextData.BODY.BuyCommodity DeepClone()
                {
                    return new LogContextData.BODY.BuyCommodity()
                    {
                        charID = this.charID.DeepClone(),
                        commodityID = this.commodityID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 14: charID followed by three DWORDs, needDiaNum, goodsID and goodsNum.
            /// That makes four fields in total.
            /// </summary>
            public class Gamble : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public DWORD needDiaNum = new DWORD();
                public DWORD goodsID = new DWORD();
                public DWORD goodsNum = new DWORD();

                /// <summary>
                /// The three DWORDs share a type, so their order here is the only thing that keeps
                /// their values apart on the wire.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<DWORD>(this.needDiaNum);
                    msg.Write<DWORD>(this.goodsID);
                    msg.Write<DWORD>(this.goodsNum);
                }

                /// <summary>
                /// Reads the four fields in exactly the order WriteToMsg wrote them.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // On a false base result none of the four fields is read, and false is
                    // returned.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<DWORD>(ref this.needDiaNum);
                    msg.Read<DWORD>(ref this.goodsID);
                    msg.Read<DWORD>(ref this.goodsNum);
                    return true;
                }

                /// <summary>
                /// Builds a new Gamble in which all four fields are cloned.
                /// </summary>
                public LogContextData.BODY.Gamble DeepClone()
                {
                    return new LogContextData.BODY.Gamble()
                    {
                        charID = this.charID.DeepClone(),
                        needDiaNum = this.needDiaNum.DeepClone(),
                        goodsID = this.goodsID.DeepClone(),
                        goodsNum = this.goodsNum.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 15: charID, a DWORD achievementID and a BYTE stageID.
            /// </summary>
            public class FinishAchievement : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public DWORD achievementID = new DWORD();
                public BYTE stageID = new BYTE();

                /// <summary>
                /// Writes charID, achievementID and stageID, in that order.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<DWORD>(this.achievementID);
                    msg.Write<BYTE>(this.stageID);
                }

                /// <summary>
                /// Reads the three fields back in write order.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // Returns false before reading if the base read fails, so the fields keep
                    // their earlier values.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<DWORD>(ref this.achievementID);
                    msg.Read<BYTE>(ref this.stageID);
                    return true;
                }

                /// <summary>
                /// Copies all three fields into a new FinishAchievement.
                /// </summary>
                public LogContextData.BODY.FinishAchievement DeepClone()
                {
                    return new LogContextData.BODY.FinishAchievement()
                    {
                        charID = this.charID.DeepClone(),
                        achievementID = this.achievementID.DeepClone(),
                        stageID = this.stageID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 16: charID, a DWORD presentID and a BYTE presentType.
            /// </summary>
            public class TakePresent : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public DWORD presentID = new DWORD();
                public BYTE presentType = new BYTE();

                /// <summary>
                /// Same CharacterID, DWORD, BYTE pattern as tag 15, written in declaration order.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<DWORD>(this.presentID);
                    msg.Write<BYTE>(this.presentType);
                }

                /// <summary>
                /// Reads presentID before presentType, as they were written.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<DWORD>(ref this.presentID);
                    msg.Read<BYTE>(ref this.presentType);
                    return true;
                }

                /// <summary>
                /// Returns a new TakePresent with each field cloned.
                /// </summary>
                public LogContextData.BODY.TakePresent DeepClone()
                {
                    return new LogContextData.BODY.TakePresent()
                    {
                        charID = this.charID.DeepClone(),
                        presentID = this.presentID.DeepClone(),
                        presentType = this.presentType.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 17: charID, a DWORD heroInstanceID and a TIME_SEC named
            /// SpeedupStartTime. It is the only body with a TIME_SEC field.
            /// </summary>
            public class SpeedupHeroRest : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public DWORD heroInstanceID = new DWORD();
                /// <summary>
                /// Written and read through the TIME_SEC type's own handling in NetMsg, like every
                /// other field here.
                /// </summary>
                public TIME_SEC SpeedupStartTime = new TIME_SEC();

                /// <summary>
                /// Writes charID, heroInstanceID and SpeedupStartTime.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<DWORD>(this.heroInstanceID);
                    msg.Write<TIME_SEC>(this.SpeedupStartTime);
                }

                /// <summary>
                /// Reads the three fields in the same order WriteToMsg used.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // A failed base read returns false and leaves all three fields unchanged.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<DWORD>(ref this.heroInstanceID);
                    msg.Read<TIME_SEC>(ref this.SpeedupStartTime);
                    return true;
                }

                /// <summary>
                /// Clones the three fields, including the TIME_SEC value, into a new
                /// SpeedupHeroRest.
                /// </summary>
                public LogContextData.BODY.SpeedupHeroRest DeepClone()
                {
                    return new LogContextData.BODY.SpeedupHeroRest()
                    {
                        charID = this.charID.DeepClone(),
                        heroInstanceID = this.heroInstanceID.DeepClone(),
                        SpeedupStartTime = this.SpeedupStartTime.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 18: charID followed by a DWORD named value.
            /// </summary>
            public class Recharge : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public DWORD value = new DWORD();

                /// <summary>
                /// Writes charID and then value.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<DWORD>(this.value);
                }

                /// <summary>
                /// Reads the two fields back in write order after the base check.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // A false result from the base ends the read early with false.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<DWORD>(ref this.value);
                    return true;
                }

                /// <summary>
                /// Returns a new Recharge with both fields cloned.
                /// </summary>
                public LogContextData.BODY.Recharge DeepClone()
                {
                    return new LogContextData.BODY.Recharge()
                    {
                        charID = this.charID.DeepClone(),
                        value = this.value.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 19: charID and a BYTE cardID, the same layout as TakeMonthCard at tag
            /// 20.
            /// </summary>
            public class BuyMonthCard : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public BYTE cardID = new BYTE();

                /// <summary>
                /// Writes charID and then cardID.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<BYTE>(this.cardID);
                }

                /// <summary>
                /// Reads the same two fields in order.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<BYTE>(ref this.cardID);
                    return true;
                }

                /// <summary>
                /// Builds a new BuyMonthCard holding clones of charID and cardID.
                /// </summary>
                public LogContextData.BODY.BuyMonthCard DeepClone()
                {
                    return new LogContextData.BODY.BuyMonthCard()
                    {
                        charID = this.charID.DeepClone(),
                        cardID = this.cardID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 20. Its fields match BuyMonthCard exactly, so the outer tag alone
            /// separates the two.
            /// </summary>
            public class TakeMonthCard : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public BYTE cardID = new BYTE();

                /// <summary>
                /// Writes charID and then cardID, as BuyMonthCard does.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<BYTE>(this.cardID);
                }

                /// <summary>
                /// Reads charID and cardID after the base check.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<BYTE>(ref this.cardID);
                    return true;
                }

                /// <summary>
                /// Returns a new TakeMonthCard with both fields cloned.
                /// </summary>
                public LogContextData.BODY.TakeMonthCard DeepClone()
                {
                    return new LogContextData.BODY.TakeMonthCard()
                    {
                        charID = this.charID.DeepClone(),
                        cardID = this.cardID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 21: charID followed by two WORDs, giftID and then giftLevel.
            /// </summary>
            public class GiftLevelUp : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public WORD giftID = new WORD();
                public WORD giftLevel = new WORD();

                /// <summary>
                /// giftID and giftLevel are both WORD, so their relative order must match in both
                /// directions.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<WORD>(this.giftID);
                    msg.Write<WORD>(this.giftLevel);
                }

                /// <summary>
                /// Reads the three fields in write order.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // Returns false before any field read if the base read fails.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<WORD>(ref this.giftID);
                    msg.Read<WORD>(ref this.giftLevel);
                    return true;
                }

                /// <summary>
                /// Clones all three fields into a new GiftLevelUp.
                /// </summary>
                public LogContextData.BODY.GiftLevelUp DeepClone()
                {
                    return new LogContextData.BODY.GiftLevelUp()
                    {
                        charID = this.charID.DeepClone(),
                        giftID = this.giftID.DeepClone(),
                        giftLevel = this.giftLevel.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 22: charID and two WORDs, activityID and customID.
            /// </summary>
            public class JoinActivity : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public WORD activityID = new WORD();
                public WORD customID = new WORD();

                /// <summary>
                /// Writes charID, activityID and customID in declaration order.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<WORD>(this.activityID);
                    msg.Write<WORD>(this.customID);
                }

                /// <summary>
                /// Reads the fields back in the same sequence.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<WORD>(ref this.activityID);
                    msg.Read<WORD>(ref this.customID);
                    return true;
                }

                /// <summary>
                /// Returns a new JoinActivity with each field cloned.
                /// </summary>
                public LogContextData.BODY.JoinActivity DeepClone()
                {
                    return new LogContextData.BODY.JoinActivity()
                    {
                        charID = this.charID.DeepClone(),
                        activityID = this.activityID.DeepClone(),
                        customID = this.customID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 23: charID and a WORD named CharRank.
            /// </summary>
            public class TakeRankReward : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                /// <summary>
                /// The capitalised name CharRank is used as it stands in all three methods.
                /// </summary>
                public WORD CharRank = new WORD();

                /// <summary>
                /// Writes charID and then CharRank.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<WORD>(this.CharRank);
                }

                /// <summary>
                /// Reads charID and CharRank in write order once the base read succeeds.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<WORD>(ref this.CharRank);
                    return true;
                }

                /// <summary>
                /// Builds a new TakeRankReward with cloned fields.
                /// </summary>
                public LogContextData.BODY.TakeRankReward DeepClone()
                {
                    return new LogContextData.BODY.TakeRankReward()
                    {
                        charID = this.charID.DeepClone(),
                        CharRank = this.CharRank.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 24: two CharacterIDs, adminID and then charID, followed by a DWORD
            /// value.
            /// </summary>
            public class GMChargeMCash : ProtocolBase
            {
                /// <summary>
                /// adminID comes before charID on the wire. Both are CharacterID, so a swap would
                /// decode silently with the identities reversed.
                /// </summary>
                public CharacterID adminID = new CharacterID();
                public CharacterID charID = new CharacterID();
                public DWORD value = new DWORD();

                /// <summary>
                /// Writes adminID, charID and value, in that order.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.adminID);
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<DWORD>(this.value);
                }

                /// <summary>
                /// Reads the three fields back in write order.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // When the base read fails, the method returns false and neither identity is
                    // read.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.adminID);
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<DWORD>(ref this.value);
                    return true;
                }

                /// <summary>
                /// Returns a new GMChargeMCash with both identities and value cloned.
                /// </summary>
                public LogContextData.BODY.GMChargeMCash DeepClone()
                {
                    return new LogContextData.BODY.GMChargeMCash()
                    {
                        adminID = this.adminID.DeepClone(),
                        charID = this.charID.DeepClone(),
                        value = this.value.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 25: charID and then two BYTE-plus-DWORD pairs, srcPacketType with
            /// srcOwnerID and desPacketType with desOwnerID. TakeOffEquip at tag 26 shares this
            /// exact layout.
            /// </summary>
            public class WearEquip : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                /// <summary>
                /// The src pair is written and read before the des pair. The types repeat, so
                /// mixing up the order moves values between the pairs without any error.
                /// </summary>
                public BYTE srcPacketType = new BYTE();
                public DWORD srcOwnerID = new DWORD();
                public BYTE desPacketType = new BYTE();
                public DWORD desOwnerID = new DWORD();

                /// <summary>
                /// Writes all five fields in declaration order.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<BYTE>(this.srcPacketType);
                    msg.Write<DWORD>(this.srcOwnerID);
                    msg.Write<BYTE>(this.desPacketType);
                    msg.Write<DWORD>(this.desOwnerID);
                }

                /// <summary>
                /// Reads the five fields in the order WriteToMsg emitted them.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // Returns false before reading any of the five fields when the base read
                    // fails.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<BYTE>(ref this.srcPacketType);
                    msg.Read<DWORD>(ref this.srcOwnerID);
                    msg.Read<BYTE>(ref this.desPacketType);
                    msg.Read<DWORD>(ref this.desOwnerID);
                    return true;
                }

                /// <summary>
                /// Builds a new WearEquip, cloning all five fields.
                /// </summary>
                public LogContextData.BODY.WearEquip DeepClone()
                {
                    return new LogContextData.BODY.WearEquip()
                    {
                        charID = this.charID.DeepClone(),
                        srcPacketType = this.srcPacketType.DeepClone(),
                        srcOwnerID = this.srcOwnerID.DeepClone(),
                        desPacketType = this.desPacketType.DeepClone(),
                        desOwnerID = this.desOwnerID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 26, field for field identical to WearEquip: charID, then the src BYTE
            /// and DWORD, then the des BYTE and DWORD.
            /// </summary>
            public class TakeOffEquip : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public BYTE srcPacketType = new BYTE();
                public DWORD srcOwnerID = new DWORD();
                public BYTE desPacketType = new BYTE();
                public DWORD desOwnerID = new DWORD();

                /// <summary>
                /// Same five writes as WearEquip; only the outer tag tells the records apart.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<BYTE>(this.srcPacketType);
                    msg.Write<DWORD>(this.srcOwnerID);
                    msg.Write<BYTE>(this.desPacketType);
                    msg.Write<DWORD>(this.desOwnerID);
                }

                /// <summary>
                /// Reads the five fields in write order after the base check.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<BYTE>(ref this.srcPacketType);
                    msg.Read<DWORD>(ref this.srcOwnerID);
                    msg.Read<BYTE>(ref this.desPacketType);
                    msg.Read<DWORD>(ref this.desOwnerID);
                    return true;
                }

                /// <summary>
                /// Returns a new TakeOffEquip with every field cloned.
                /// </summary>
                public LogContextData.BODY.TakeOffEquip DeepClone()
                {
                    return new LogContextData.BODY.TakeOffEquip()
                    {
                        charID = this.charID.DeepClone(),
                        srcPacketType = this.srcPacketType.DeepClone(),
                        srcOwnerID = this.srcOwnerID.DeepClone(),
                        desPacketType = this.desPacketType.DeepClone(),
                        desOwnerID = this.desOwnerID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 27: charID followed by a DWORD named equipSynthID.
            /// </summary>
            public class SynthesizeEquip : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public DWORD equipSynthID = new DWORD();

                /// <summary>
                /// Writes charID and then equipSynthID.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<DWORD>(this.equipSynthID);
                }

                /// <summary>
                /// Reads the pair back in write order.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // A false base result stops the read and returns false with the fields
                    // unchanged.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<DWORD>(ref this.equipSynthID);
                    return true;
                }

                /// <summary>
                /// Clones both fields into a new SynthesizeEquip.
                /// </summary>
                public LogContextData.BODY.SynthesizeEquip DeepClone()
                {
                    return new LogContextData.BODY.SynthesizeEquip()
                    {
                        charID = this.charID.DeepClone(),
                        equipSynthID = this.equipSynthID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 28. Same charID-plus-equipSynthID layout as tag 27, so only the tag
            /// separates them.
            /// </summary>
            public class SplitEquip : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public DWORD equipSynthID = new DWORD();

                /// <summary>
                /// Writes charID and then equipSynthID.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<DWORD>(this.equipSynthID);
                }

                /// <summary>
                /// Reads both fields in write order.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<DWORD>(ref this.equipSynthID);
                    return true;
                }

                /// <summary>
                /// Returns a new SplitEquip with cloned fields.
                /// </summary>
                public LogContextData.BODY.SplitEquip DeepClone()
                {
                    return new LogContextData.BODY.SplitEquip()
                    {
                        charID = this.charID.DeepClone(),
                        equipSynthID = this.equipSynthID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 29, again charID and a DWORD equipSynthID, matching tags 27 and 28.
            /// </summary>
            public class UpgradeEquip : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public DWORD equipSynthID = new DWORD();

                /// <summary>
                /// Same two writes as the two bodies above.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<DWORD>(this.equipSynthID);
                }

                /// <summary>
                /// Reads charID and then equipSynthID after the base check.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<DWORD>(ref this.equipSynthID);
                    return true;
                }

                /// <summary>
                /// Builds a new UpgradeEquip from clones of both fields.
                /// </summary>
                public LogContextData.BODY.UpgradeEquip DeepClone()
                {
                    return new LogContextData.BODY.UpgradeEquip()
                    {
                        charID = this.charID.DeepClone(),
                        equipSynthID = this.equipSynthID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 30: charID and a QWORD named mailID.
            /// </summary>
            public class TakeMailReward : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                /// <summary>
                /// The only QWORD among all the bodies, so this record's body is wider than that of
                /// any other kind with a single trailing ID.
                /// </summary>
                public QWORD mailID = new QWORD();

                /// <summary>
                /// Writes charID and then mailID.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<QWORD>(this.mailID);
                }

                /// <summary>
                /// Reads the two fields in write order.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // Returns false without reading if the base read fails.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<QWORD>(ref this.mailID);
                    return true;
                }

                /// <summary>
                /// Returns a new TakeMailReward with both fields cloned.
                /// </summary>
                public LogContextData.BODY.TakeMailReward DeepClone()
                {
                    return new LogContextData.BODY.TakeMailReward()
                    {
                        charID = this.charID.DeepClone(),
                        mailID = this.mailID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 31: charID followed by a DWORD named donationID.
            /// </summary>
            public class CharacterConfraternityContribute : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public DWORD donationID = new DWORD();

                /// <summary>
                /// Writes charID and then donationID.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<DWORD>(this.donationID);
                }

                /// <summary>
                /// Reads both fields back in the order they were written.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<DWORD>(ref this.donationID);
                    return true;
                }

                /// <summary>
                /// Clones both fields into a new CharacterConfraternityContribute.
                /// </summary>
                public LogContextData.BODY.CharacterConfraternityContribute DeepClone()
                {
                    return new LogContextData.BODY.CharacterConfraternityContribute()
                    {
                        charID = this.charID.DeepClone(),
                        donationID = this.donationID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 32: charID and two DWORDs, sellID and then count.
            /// </summary>
            public class ConfraternityBuyGoods : ProtocolBase
            {
                public CharacterID charID = new CharacterID();
                public DWORD sellID = new DWORD();
                public DWORD count = new DWORD();

                /// <summary>
                /// sellID and count share a type, so their order here is what keeps them apart on
                /// the wire.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                    msg.Write<DWORD>(this.sellID);
                    msg.Write<DWORD>(this.count);
                }

                /// <summary>
                /// Reads the three fields in write order.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // Returns false before any field read when the base read fails.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    msg.Read<DWORD>(ref this.sellID);
                    msg.Read<DWORD>(ref this.count);
                    return true;
                }

                /// <summary>
                /// Returns a new ConfraternityBuyGoods with every field cloned.
                /// </summary>
                public LogContextData.BODY.ConfraternityBuyGoods DeepClone()
                {
                    return new LogContextData.BODY.ConfraternityBuyGoods()
                    {
                        charID = this.charID.DeepClone(),
                        sellID = this.sellID.DeepClone(),
                        count = this.count.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 33, carrying only charID.
            /// </summary>
            public class CreateConfraternity : ProtocolBase
            {
                public CharacterID charID = new CharacterID();

                /// <summary>
                /// A single field is written.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                }

                /// <summary>
                /// Reads charID after the base check.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    return true;
                }

                /// <summary>
                /// Returns a new CreateConfraternity with a cloned charID.
                /// </summary>
                public LogContextData.BODY.CreateConfraternity DeepClone()
                {
                    return new LogContextData.BODY.CreateConfraternity()
                    {
                        charID = this.charID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 34: charID alone, the last body that writes charID first.
            /// </summary>
            public class MatchOpponent : ProtocolBase
            {
                public CharacterID charID = new CharacterID();

                /// <summary>
                /// Writes the single charID.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<CharacterID>(this.charID);
                }

                /// <summary>
                /// Reads charID once the base read succeeds.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<CharacterID>(ref this.charID);
                    return true;
                }

                /// <summary>
                /// Builds a new MatchOpponent from a clone of charID.
                /// </summary>
                public LogContextData.BODY.MatchOpponent DeepClone()
                {
                    return new LogContextData.BODY.MatchOpponent()
                    {
                        charID = this.charID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 35: a DWORD heroID followed by charID. It is the first of the bodies
            /// that put charID last.
            /// </summary>
            public class SurviveReward : ProtocolBase
            {
                public DWORD heroID = new DWORD();
                public CharacterID charID = new CharacterID();

                /// <summary>
                /// heroID goes out before charID here, the reverse of the earlier bodies.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(this.heroID);
                    msg.Write<CharacterID>(this.charID);
                }

                /// <summary>
                /// Reads heroID and then charID, matching this class's own write order.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // Returns false before any field read if the base read fails.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<DWORD>(ref this.heroID);
                    msg.Read<CharacterID>(ref this.charID);
                    return true;
                }

                /// <summary>
                /// Returns a new SurviveReward with heroID and charID cloned.
                /// </summary>
                public LogContextData.BODY.SurviveReward DeepClone()
                {
                    return new LogContextData.BODY.SurviveReward()
                    {
                        heroID = this.heroID.DeepClone(),
                        charID = this.charID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 36: a DWORD heroID and then charID, the same layout as tag 35.
            /// </summary>
            public class UpgradeHeroActiveSkill : ProtocolBase
            {
                public DWORD heroID = new DWORD();
                public CharacterID charID = new CharacterID();

                /// <summary>
                /// Writes heroID and then charID.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(this.heroID);
                    msg.Write<CharacterID>(this.charID);
                }

                /// <summary>
                /// Reads heroID and then charID after the base check.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<DWORD>(ref this.heroID);
                    msg.Read<CharacterID>(ref this.charID);
                    return true;
                }

                /// <summary>
                /// Clones both fields into a new UpgradeHeroActiveSkill.
                /// </summary>
                public LogContextData.BODY.UpgradeHeroActiveSkill DeepClone()
                {
                    return new LogContextData.BODY.UpgradeHeroActiveSkill()
                    {
                        heroID = this.heroID.DeepClone(),
                        charID = this.charID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 37: a DWORD exchangeID and then charID.
            /// </summary>
            public class ExchangeHero : ProtocolBase
            {
                public DWORD exchangeID = new DWORD();
                public CharacterID charID = new CharacterID();

                /// <summary>
                /// Writes exchangeID and then charID.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(this.exchangeID);
                    msg.Write<CharacterID>(this.charID);
                }

                /// <summary>
                /// Reads the two fields in that same order.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<DWORD>(ref this.exchangeID);
                    msg.Read<CharacterID>(ref this.charID);
                    return true;
                }

                /// <summary>
                /// Returns a new ExchangeHero with cloned fields.
                /// </summary>
                public LogContextData.BODY.ExchangeHero DeepClone()
                {
                    return new LogContextData.BODY.ExchangeHero()
                    {
                        exchangeID = this.exchangeID.DeepClone(),
                        charID = this.charID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 38: a DWORD questID followed by charID.
            /// </summary>
            public class QuestReward : ProtocolBase
            {
                public DWORD questID = new DWORD();
                public CharacterID charID = new CharacterID();

                /// <summary>
                /// Writes questID and then charID.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(this.questID);
                    msg.Write<CharacterID>(this.charID);
                }

                /// <summary>
                /// Reads questID and then charID once the base read succeeds.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // A false base result stops the method before either field is read.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<DWORD>(ref this.questID);
                    msg.Read<CharacterID>(ref this.charID);
                    return true;
                }

                /// <summary>
                /// Builds a new QuestReward from clones of both fields.
                /// </summary>
                public LogContextData.BODY.QuestReward DeepClone()
                {
                    return new LogContextData.BODY.QuestReward()
                    {
                        questID = this.questID.DeepClone(),
                        charID = this.charID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 39: a DWORD named commdityID and then charID. The name is used as it
            /// stands.
            /// </summary>
            public class BuyBuff : ProtocolBase
            {
                public DWORD commdityID = new DWORD();
                public CharacterID charID = new CharacterID();

                /// <summary>
                /// Writes commdityID and then charID.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(this.commdityID);
                    msg.Write<CharacterID>(this.charID);
                }

                /// <summary>
                /// Reads the two fields in write order.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<DWORD>(ref this.commdityID);
                    msg.Read<CharacterID>(ref this.charID);
                    return true;
                }

                /// <summary>
                /// Returns a new BuyBuff with both fields cloned.
                /// </summary>
                public LogContextData.BODY.BuyBuff DeepClone()
                {
                    return new LogContextData.BODY.BuyBuff()
                    {
                        commdityID = this.commdityID.DeepClone(),
                        charID = this.charID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 40: DWORD itemID, WORD count, DWORD heroID and then charID. That makes
            /// four fields, the most of the bodies that write charID last.
            /// </summary>
            public class UseExpItem : ProtocolBase
            {
                public DWORD itemID = new DWORD();
                public WORD count = new WORD();
                public DWORD heroID = new DWORD();
                public CharacterID charID = new CharacterID();

                /// <summary>
                /// itemID and heroID are both DWORD with the WORD count between them, so the order
                /// fixes which value is which.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(this.itemID);
                    msg.Write<WORD>(this.count);
                    msg.Write<DWORD>(this.heroID);
                    msg.Write<CharacterID>(this.charID);
                }

                /// <summary>
                /// Reads the four fields in the exact order WriteToMsg used.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // Returns false before reading any of the four fields when the base read
                    // fails.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<DWORD>(ref this.itemID);
                    msg.Read<WORD>(ref this.count);
                    msg.Read<DWORD>(ref this.heroID);
                    msg.Read<CharacterID>(ref this.charID);
                    return true;
                }

                /// <summary>
                /// Builds a new UseExpItem with all four fields cloned.
                /// </summary>
                public LogContextData.BODY.UseExpItem DeepClone()
                {
                    return new LogContextData.BODY.UseExpItem()
                    {
                        itemID = this.itemID.DeepClone(),
                        count = this.count.DeepClone(),
                        heroID = this.heroID.DeepClone(),
                        charID = this.charID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 41: DWORD itemID, WORD count and then charID.
            /// </summary>
            public class BuyWineGoods : ProtocolBase
            {
                public DWORD itemID = new DWORD();
                public WORD count = new WORD();
                public CharacterID charID = new CharacterID();

                /// <summary>
                /// Writes itemID, count and charID, in that order.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(this.itemID);
                    msg.Write<WORD>(this.count);
                    msg.Write<CharacterID>(this.charID);
                }

                /// <summary>
                /// Reads the three fields back in write order.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<DWORD>(ref this.itemID);
                    msg.Read<WORD>(ref this.count);
                    msg.Read<CharacterID>(ref this.charID);
                    return true;
                }

                /// <summary>
                /// Returns a new BuyWineGoods with each field cloned.
                /// </summary>
                public LogContextData.BODY.BuyWineGoods DeepClone()
                {
                    return new LogContextData.BODY.BuyWineGoods()
                    {
                        itemID = this.itemID.DeepClone(),
                        count = this.count.DeepClone(),
                        charID = this.charID.DeepClone()
                    };
                }
            }

            /// <summary>
            /// Body for tag 42, the highest tag: DWORD unitIndex, BYTE skillLevel and then charID.
            /// </summary>
            public class UpgardeUnitSkill : ProtocolBase
            {
                /// <summary>
                /// A DWORD here, unlike the WORD unitIndex in Technology, so the two records encode
                /// this field with different widths.
                /// </summary>
                public DWORD unitIndex = new DWORD();
                public BYTE skillLevel = new BYTE();
                public CharacterID charID = new CharacterID();

                /// <summary>
                /// Writes unitIndex, skillLevel and charID in declaration order.
                /// </summary>
                public override void WriteToMsg(NetMsg msg)
                {
                    msg.Write<DWORD>(this.unitIndex);
                    msg.Write<BYTE>(this.skillLevel);
                    msg.Write<CharacterID>(this.charID);
                }

                /// <summary>
                /// Reads the three fields in the same order WriteToMsg used.
                /// </summary>
                public override bool ReadFromMsg(NetMsg msg)
                {
                    // Returns false without reading if the base read fails, leaving all three
                    // fields unchanged.
                    if (!base.ReadFromMsg(msg))
                    {
                        return false;
                    }
                    msg.Read<DWORD>(ref this.unitIndex);
                    msg.Read<BYTE>(ref this.skillLevel);
                    msg.Read<CharacterID>(ref this.charID);
                    return true;
                }

                /// <summary>
                /// Builds a new UpgardeUnitSkill with each of its three fields cloned.
                /// </summary>
                public LogContextData.BODY.UpgardeUnitSkill DeepClone()
                {
                    return new LogContextData.BODY.UpgardeUnitSkill()
                    {
                        unitIndex = this.unitIndex.DeepClone(),
                        skillLevel = this.skillLevel.DeepClone(),
                        charID = this.charID.DeepClone()
                    };
                }
            }
        }

    }
}
