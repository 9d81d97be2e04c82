/*
 * Turns a numeric buff ID into a newly built BuffScript of the matching type, or null when no case
 * matches. The class keeps no cache, so each call returns a new object that shares no state with
 * earlier results. Matching IDs sit in four thousands-blocks: 1001–1036, 2001–2066 without 2004
 * and 2019, 3001–3019, and 4001–4027.
 */
using UnityEngine;
using inch.dramevo;

public class BuffLib
{
    /// <summary>
    /// Private, so no other code can create a BuffLib object; the static factory is the only entry
    /// point and needs no instance.
    /// </summary>
    private BuffLib()
    {

    }

    private static BuffLib Instance = null;

    /// <summary>
    /// Each matching call allocates a new object, so two callers asking for the same ID get
    /// independent buffs. The ushort parameter limits input to 0–65535. An int cast to ushort in an
    /// unchecked context keeps only the low 16 bits, so 66537 arrives as 1001 and yields a
    /// GroundshatterBuff.
    /// </summary>
    public static BuffScript GetScriptInstanceByID(ushort id)
    {
        // Matching is by constant label, so neither the order of the cases nor their uneven
        // indentation affects the result. C# rejects repeated labels, so any ID matches at most
        // one case.
        switch (id) {

            // First block, 1001 through 1036 with no gaps; 1000 and 1037 both reach default and
            // return null.
            case 1001:
                return new GroundshatterBuff();

            case 1002:
                return new FrostBulletBuff();
                            			
            case 1003:
                return new PengBallBuff();

            case 1004:
                return new AcidTrapBuff();

            case 1005:
                return new ElectricityTrapBuff();

            case 1006:
                return new Electricity2TrapBuff();

            case 1007:
                return new CurrentAtkBuff();

            case 1008:
                return new CurrentHpBuff();

            // MagicCircle types are spread over several blocks (1009, 1020, 2006 and 2020–2023). A
            // name prefix therefore does not map to a single range, so search by type name when
            // working on a related buff.
            case 1009:
                return new MagicCircleBuff();

            case 1010:
                return new TreeManBuff();

            case 1011:
                return new TreeManStun2Buff();

            case 1012:
                return new TreeManStunBuff();

            case 1013:
                return new TreeManInviBuff();

            case 1014:
                return new ShockTrapBuff();

            // TrackTrap types likewise sit at 1015, 1031 and 1032, and PumpkinHead types at
            // 1016–1019 and 1033–1034, so related types are not always adjacent.
            case 1015:
                return new TrackTrapBuff();

                case 1016:
                return new PumpkinHeadSuicideBuff();
                
                case 1017:
                return new PumpkinHeadHitBuff();
                
                case 1018:
                return new PumpkinHeadStunBuff();
                
                case 1019:
                return new PumpkinHeadEndStunBuff();

                case 1020:
                return new MagicCircleHealBuff();

                    // 1021 to 1027 hold seven InstanceBuff types in one contiguous run.
                    case 1021:
                return new InstanceBuffAtk();

                 case 1022:
                return new InstanceBuffHeal();

                 case 1023:
                return new InstanceBuffDirect();

                  case 1024:
                return new InstanceBuffDef();

                  case 1025:
                return new InstanceBuffWeak();

                  case 1026:
                return new InstanceBuffPlague();

                   case 1027:
                return new InstanceBuffAddDirect();

                   case 1028:
                return new DragonStunBuff();

                     case 1029:
                return new PengShapeshiftingBuff();

                case 1030:
                return new EnergyShieldBuff();

                	 case 1031:
                return new TrackTrapPhyBuff();

                     case 1032:
                return new TrackTrapMagicBuff();

                     case 1033:
                return new PumpkinHeadPhyAtkDownBuff();

                    case 1034:
                return new PumpkinHeadMagAtkDownBuff();

                    case 1035:
                return new MonsterEffectPsvtBuff();

                    case 1036:
                return new CrystalIntvPsvtBuff();
                
                // Second block starts at 2001. There is no case for 2004 or 2019, so those IDs
                // return null like any ID outside the table.
                case 2001:
                return new HolyLightPhysicalDefBuff();
                
                case 2002:
                return new HighOctaneBuff();
                
                case 2003:
                return new FranzStun();

            case 2005:
                return new FranzLessenAtk();

            case 2006:
                return new MagicCircleStunBuff();

            case 2007:
                return new IlyinaStunBuff();

            case 2008:
                return new HolyLightStunBuff();

            case 2009:
                return new HighOctaneElectBuff();

            case 2010:
                return new HolyLightMagicDefBuff();

            case 2011:
                return new MyrddinFiringBuff();

            case 2012:
                return new MyrddinStunBuff();
                
                case 2013:
                return new HighOctaneMagicDefBuff();
                
                case 2014:
                return new AnglissDefBuff();
                
                case 2015:
                return new AnglissThornsBuff();
                
                case 2016:
                return new AnglissHealBuff();
                
                case 2017:
                return new AnglissDeadBoomBuff();
                
                case 2018:
                return new HighOctaneStunBuff();
                
                // 2020 to 2023 run PhysicalAtk, MagicAtk, PhysicalDef and MagicDef, in that order.
                case 2020:
                return new MagicCirclePhysicalAtkBuff();
                
                case 2021:
                return new MagicCircleMagicAtkBuff();
                
                case 2022:
                return new MagicCirclePhysicalDefBuff();

             case 2023:
                return new MagicCircleMagicDefBuff();

             // Grenade types are split: 2024 and 2025 here, then 2035 to 2037 further down.
             case 2024:
                return new GrenadePhysicalAtkBuff();

             case 2025:
                return new GrenadePhysicalDefBuff();

             case 2026:
                return new MargareteStunBuff();

               case 2027:
                return new MargareteDrainsBuff();

                case 2028:
                return new MaseStunBuff();

                case 2029:
                return new MaseBloodBuff();

                 case 2030:
                return new MaseWeakenBuff();

                  case 2031:
                return new BragoAtkBuff();

                  case 2032:
                return new BragoCureBuff();

                    case 2033:
                return new TaroxStunBuff();

                   case 2034:
                return new TaroxAtkBuff();

                   case 2035:
                return new GrenadeDisturbCountBuff();

                   case 2036:
                return new GrenadeMagicAtkBuff();

                   case 2037:
                return new GrenadeMagicDefBuff();

                   // 2038 to 2045 hold eight Raphael types: four Up types, then four Down types in
                   // the same stat order. Each Down ID is therefore its Up ID plus 4; for example,
                   // RaphaelPhyAtkUpBuff is 2038 and RaphaelPhyAtkDownBuff is 2042.
                   case 2038:
                return new RaphaelPhyAtkUpBuff();

                   case 2039:
                return new RaphaelMagAtkUpBuff();

                    case 2040:
                return new RaphaelPhyDefUpBuff();

                    case 2041:
                return new RaphaelMagDefUpBuff();

                    case 2042:
                return new RaphaelPhyAtkDownBuff();

                    case 2043:
                return new RaphaelMagAtkDownBuff();

                    case 2044:
                return new RaphaelPhyDefDownBuff();

                 	 case 2045:
                return new RaphaelMagDefDownBuff();

                     case 2046:
                return new YmirIntvBuff();

                     case 2047:
                return new RaphealGiftPhyDefBuff();

                    case 2048:
                return new RaphealGiftMagDefBuff();

                     case 2049:
                return new YmirGiftMakeFrozenBuff();

                     case 2050:
                return new YmirFrozenBuff();

                    case 2051:
                return new YmirGiftAbsorbBuff();

                    case 2052:
                return new YmirGiftMagicBuff();

                    case 2053:
                return new LeoGiftPhyAtkBuff();

                    case 2054:
                return new LeoGiftMagAtkBuff();

                     case 2055:
                return new LeoGiftStunBuff();

                     case 2056:
                return new BruttoTransferBuff();

                    case 2057:
                return new BruttoInjuredBuff();

                    case 2058:
                return new BruttoPhyDefBuff();

                   case 2059:
                return new BruttoMagDefBuff();

                   case 2060:
                return new BruttoGiftHealBuff();

                   case 2061:
                return new BruttoGiftHitBuff();

                   case 2062:
                return new BruttoGiftShieldBuff();

                   case 2063:
                return new ChaosKillBuff();

                   case 2064:
                return new ChaosGiftBloodBuff();

                   case 2065:
                return new ChaosGiftPhyAtkBuff();

               case 2066:
                return new ChaosGiftDeadBoomBuff();
                
                // Third block, 3001 through 3019 with no gaps; 3020 returns null.
                case 3001:
                return new UnyieldingBuff();
                
                case 3002:
                return new FortitudeBuff();
                
                case 3003:
                return new CounterHelixCDBuff();

               
                case 3004:
                return new AllUpgradeAtkBuff();

                  case 3005:
                return new AllThreatenBuff();

                  case 3006:
                return new AllResistBuff();

                case 3007:
                return new DyingRevengeBuff();

                case 3008:
                return new DyingControlBuff();

                 case 3009:
                return new DyingWeakenBuff();

                 case 3010:
                return new DyingShieldBuff();

                case 3011:
                return new BloodDotBuff();

                case 3012:
                return new RampageBuff();

                    case 3013:
                return new AllResistEfxBuff();

                   case 3014:
                return new StunAttackBuff();

                    case 3015:
                return new SelfHealBuff();
                    case 3016:
                return new DyingControlBuff();
                    
                    
                    case 3017:
                return new UnitPowerUpAddBuff();
                    
                    case 3018:
                return new UnitPowerUpBuff();
                    
                    case 3019:
                return new FortitudeCDBuff();

                // Fourth block, 4001 through 4027 with no gaps. A name with more than one type
                // here gets consecutive IDs, told apart by the trailing digit of the type name:
                // 4005 and 4006 for the two Flores types, and 4012 to 4014 for the three Mase
                // types.
                case 4001:
                return new RoyExclusive3Buff();
                    
                case 4002:
                return new MyrddinExclusive3Buff();

                case 4003:
                return new DeedliteExclusive3Buff();

                case 4004:
                return new VidarExclusive3Buff();

                case 4005:
                return new FloresExclusive3Buff1();

                case 4006:
                return new FloresExclusive3Buff2();

                 case 4007:
                return new IlyinaExclusive3Buff();

                 case 4008:
                return new AnglissExclusive3Buff1();

                 case 4009:
                return new AnglissExclusive3Buff2();

                 case 4010:
                return new ArriettyExclusive2Buff();

                 case 4011:
                return new MargareteExclusive3Buff();

                 case 4012:
                return new MaseExclusive3Buff1();

                 case 4013:
                return new MaseExclusive3Buff2();

                 case 4014:
                return new MaseExclusive3Buff3();

                 case 4015:
                return new ArriettyExclusive3Buff();

                 case 4016:
                return new BragoExclusive3Buff1();

                 case 4017:
                return new BragoExclusive3Buff2();

                 case 4018:
                return new TaroxExclusive3Buff1();

                 case 4019:
                return new TaroxExclusive3Buff2();

                 case 4020:
                return new AeolusExclusive3Buff();

                 // Raphael's types here are not adjacent: RaphaelExclusive1Buff is 4021 and
                 // RaphaelExclusive3Buff is 4027.
                 case 4021:
                return new RaphaelExclusive1Buff();

                case 4022:
                return new YmirExclusive2Buff1();

                case 4023:
                return new YmirExclusive2Buff2();

                case 4024:
                return new YmirExclusive3Buff();

                case 4025:
                return new LeoExclusive3Buff();

                case 4026:
                return new BruttoExclusive3Buff();

                case 4027:
                return new RaphaelExclusive3Buff();
            // Every ID with no case returns null, including the gaps above and anything over 4027.
            // Callers must test the result before using it.
            default:
                return null;
        }

    }
        
}
