/*
 * Maps a skill library ID to a newly built SkillScript, or null when no case matches.
 * GiftEfxCalculator and SkillEfxCalculator read the LibId from a skill's SkillInfoC record, pass
 * it here and immediately call GetSkillEfxValues or GetSkillEfxAttr on the result. Nothing is
 * cached, so every matching call allocates a separate object. Matching IDs form five blocks: 3–64,
 * 73–111, 201–214, 300–353 and 401–460.
 */
using UnityEngine;
using inch.dramevo;
public class SkillLib
{
  /// <summary>
  /// Private, so no other code can create a SkillLib object; the static factory is the only entry
  /// point.
  /// </summary>
  private    SkillLib()
    {

    }

  private static  SkillLib Instance = null;
  /// <summary>
  /// The input is a LibId from SkillInfoC, not a skill ID. The 215, 216 and 213 that the
  /// calculators substitute for 606, 607 and 610 are used for the SkillInfoC lookup and do not
  /// reach this switch directly. An int cast to ushort in an unchecked context keeps only the low
  /// 16 bits, so 65539 arrives as 3.
  /// </summary>
  static public SkillScript GetScriptInstanceByID(ushort id)
    {
        // Cases are compile-time constants, so their order and indentation have no effect on which
        // one matches. C# rejects repeated labels, so any ID selects at most one case.
        switch (id)
        {
            // First block, 3 through 64 with no gaps; IDs 0, 1 and 2 fall through to default and
            // yield null.
            case 3:
                return new NormalAtk();

            case 4:
                return new CrusaderAtk();

            case 5:
                return new BerserkerAtk();

            case 6:
                return new  MusketeerAtk();

            case 7:
                return new WizardAtk();

            case 8:
                return new GyrocopteAtk();

            case 9:
                return new CatapultAtk();

            case 10:
                return new TitanAtk();

            case 11:
                return new MagonAtk();

            case 12:
                return new PengAtk();

            case 13:
                return new ClericAtk();

            case 14:
                return new CrossbowTowerAtk();

            case 15:
                return new SniperTowerAtk();

            case 16:
                return new AtomTowerAtk();

            case 17:
                return new RushPsvt();

            case 18:
                return new RoyAtk();

            case 19:
                return new VidarAtk();

            case 20:
                return new EnergyShieldPsvt();

            case 21:
                return new MissileIntv();

            case 22:
                return new CrusaderPsvt();

            case 23:
                return new SiegePsvt();

            case 24:
                return new DeadStrikeIntv();

            case 25:
                return new AirShootingIntv();

            case 26:
                return new ThunderClapIntv();

            case 27:
                return new WindBlessingPsvt();

            case 28:
                return new VidarIntv();

            case 29:
                return new RoyIntv();

            case 30:
                return new DeathElegyPsvt();

            case 31:
                return new PengBallAtk();

            case 32:
                return new PengBallPsvt();

            case 33:
                return new DragonRageIntv();

            case 34:
                return new RoketAtk();

            case 35:
                return new MineTrapAtk();

            case 36:
                return new ShockTrapAtk();

            case 37:
                return new TrackTrapAtk();

            case 38:
                return new AcidTrapAtk();

            case 39:
                return new ElectricityTrapAtk();

            case 40:
                return new AirTowerPsvt();

            // From 41 to 64, each name gets an adjacent pair: the odd ID builds its Atk type and
            // the next even ID its Intv type. For example, 57 gives TaroxAtk and 58 gives
            // TaroxIntv.
            case 41:
                return new FranzAtk();

            case 42:
                return new FranzIntv();

            case 43:
                return new IlyinaAtk();

            case 44:
                return new IlyinaIntv();

            case 45:
                return new MyrddinAtk();

            case 46:
                return new MyrddinIntv();

            case 47:
                return new FloresAtk();

            case 48:
                return new FloresIntv();

            case 49:
                return new JackAtk();

            case 50:
                return new JackIntv();

            case 51:
                return new MargareteAtk();

                case 52:
                return new MargareteIntv();

                case 53:
                return new MaseAtk();

                case 54:
                return new MaseIntv();

                case 55:
                return new BragoAtk();

               case 56:
                return new BragoIntv();

                case 57:
                return new TaroxAtk();

                case 58:
                return new TaroxIntv();

                case 59:
                return new ChaosAtk();

                case 60:
                return new ChaosIntv();

                case 61:
                return new LeoAtk();

                case 62:
                return new LeoIntv();

                case 63:
                return new BruttoAtk();

                case 64:
                return new BruttoIntv();


                // IDs 65 to 72 have no case, so they return null. The second block runs 73 through
                // 111 without gaps and mixes Atk, Intv and Psvt types. The strict odd/even pairing
                // of 41–64 does not hold here; for example, 75 (ElectricWallAtk) sits between the
                // Arrietty and Deedlite pairs.
                case 73:
                return new ArriettyAtk();

                case 74:
                return new ArriettyIntv();

                case 75:
                return new ElectricWallAtk();

                case 76:
                return new DeedliteAtk();

                case 77:
                return new DeedliteIntv();

                case 78:
                return new AnglissAtk();

                case 79:
                return new AnglissIntv();

                case 80:
                return new MagicCircleAtk();

                  case 81:
                return new TreeManAtk();

                  case 82:
                return new BerserkerIntv();

                  case 83:
                return new MusketeerAtk();

                       case 84:
                return new AeolusAtk();

                      case 85:
                return new AeolusIntv();

                      case 86:
                return new RaphaelAtk();

                      case 87:
                return new RaphaelIntv();

                      case 88:
                return new YmirAtk();

                      case 89:
                return new YmirIntv();

                      // Most of 90 to 103 are Psvt types, and several pair with an Atk type in the
                      // first block. For example, TrackTrapAtk is 37 while TrackTrapPsvt is 90,
                      // and MineTrapAtk is 35 while MineTrapPsvt is 101, so one name can own IDs
                      // in separate blocks.
                      case 90:
                return new TrackTrapPsvt();

                     case 91:
                return new AcidTrapPsvt();

                    case 92:
                return new PumpkinHeadPsvt();

                     case 93:
                return new CrystalAtk();

                     case 94:
                return new InstanceBuffAtkAdd();

                     case 95:
                return new InstanceBuffHealAdd();

                case 96:
                return new ClericHeal();

                case 97:
                return new ElectricWallPsvt();

                case 98:
                return new CrossbowTowerPsvt();

                    case 99:
                return new RoketPsvt();

                    case 100:
                return new SniperTowerPsvt();

                    case 101:
                return new MineTrapPsvt();

                    case 102:
                return new ShockTrapPsvt();

                   case 103:
                return new ElectricityTrapPsvt();

                   case 104:
                return new ChainGold();

                    case 105:
                return new TreeManPsvt();

                  case 106:
                return new ClericAllHealPsvt();
                  
                  case 107:
                return new MusketeerAtkPsvt();
                  
                case 108:
                return new MonsterEffectPsvt();

                case 109:
                return new CrystalIntvPsvt();
                
                case 110:
                return new ChaosClonedPsvt();
                
                // 111 closes the second block; 112 through 200 return null.
                case 111:
                return new InstanceCrystalAtk();

                
                // Third block, 201 through 214, with one IntvMonster type per name. 215 returns
                // null here even though it appears as a substitute skill ID in the calculators,
                // because this switch receives LibIds only.
                case 201:
                return new RoyIntvMonster();

                    case 202:
                return new VidarIntvMonster();

                    case 203:
                return new FranzIntvMonster();

                    case 204:
                return new IlyinaIntvMonster();

                   case 205:
                return new MyrddinIntvMonster();

                   case 206:
                return new ArriettyIntvMonster();

                   case 207:
                return new DeedliteIntvMonster();

                   case 208:
                return new AnglissIntvMonster();

                   case 209:
                return new FloresIntvMonster();

                   case 210:
                return new JackIntvMonster();

                      case 211:
                return new MargareteIntvMonster();

                      case 212:
                return new MaseIntvMonster();

                      case 213:
                return new BragoIntvMonster();

                      case 214:
                return new TaroxIntvMonster();
                      
                // Fourth block, 300 through 353 with no gaps; 215 to 299 and 354 to 400 return
                // null.
                case 300:
                return new EquipTestIntv();
                      
                 case 301:
                return new SuckBlood();
                      
                 case 302:
                return new CriticalStrikes();
                      
                 case 303:
                return new BloodDotAtk();
                      
                      
                 // 304–315 and 318–329 list the same twelve suffixes in the same order (Crusader,
                 // Berserker, Musketeer, Wizard, Cleric, Gyrocopte, Catapult, Titan, Magon, Peng,
                 // Tower, Hero). Each Resist type therefore sits 14 above its Beat type; for
                 // example, BeatTitan is 311 and ResistTitan is 325.
                 case 304:
                return new BeatCrusader();
                    
                 case 305:
                return new BeatBerserker();
                    
                 case 306:
                return new BeatMusketeer();
                    
                 case 307:
                return new BeatWizard();
                    
                 case 308:
                return new BeatCleric();
                 
                 case 309:
                return new BeatGyrocopte();
                    
                 case 310:
                return new BeatCatapult();
                 
                
                    
                 case 311:
                return new BeatTitan();
                 
                 case 312:
                return new BeatMagon();
                 
                 case 313:
                return new BeatPeng();
                    
                 case 314:
                return new BeatTower();
                    
                 case 315:
                return new BeatHero();
                    
                 // 316 and 317 sit between the Beat and Resist runs, so neither run can grow in
                 // place without renumbering.
                 case 316:
                return new ReduceDamageByValue();
                    
                 case 317:
                return new ReduceDamageByPer();
                    
                 case 318:
                return new ResistCrusader();
                      
                 case 319:
                return new ResistBerserker();
                    
                 case 320:
                return new ResistMusketeer();
                
                 case 321:
                return new ResistWizard();
                    
                 case 322:
                return new ResistCleric();
                 
                 case 323:
                return new ResistGyrocopte();
                    
                 case 324:
                return new ResistCatapult();
                    
                 case 325:
                return new ResistTitan();
                 
                 case 326:
                return new ResistMagon();
                 
                 case 327:
                return new ResistPeng();
                    
                 case 328:
                return new ResistTower();
                    
                 case 329:
                return new ResistHero();

                case 330:
                return new SelfHeal();

                 case 331:
                return new Unyielding();

                 case 332:
                return new Fortitude();

                 case 333:
                return new CounterHelix();

                 case 334:
                return new Rampage();

                  case 335:
                return new AllUpgradeAtk();

                 case 336:
                return new AllRecoverHp();

                 case 337:
                return new AllThreaten();

                  case 338:
                return new AllResist();

                  case 339:
                return new DyingRevenge();

                case 340:
                return new DyingSacrifice();

                case 341:
                return new DyingControl();

                case 342:
                return new DyingWeaken();

                case 343:
                return new DyingShield();

                case 344:
                return new StunAttack();

                case 345:
                return new PenetrateAttack();

                   // 346 to 350 are five stat types in the order HealthUp, PhysicAtkUp,
                   // MagicAtkUp, PhysicDefUp and MagicDefUp.
                   case 346:
                return new HealthUp();

                   case 347:
                return new PhysicAtkUp();

                   case 348:
                return new MagicAtkUp();

                   case 349:
                return new PhysicDefUp();

                   case 350:
                return new MagicDefUp();

                   case 351:
                return new UnitPowerUp();

                   case 352:
                return new AntiStunUp();

                   case 353:
                return new Caliburn();


                // Last block, 401 through 460: twenty names with three types each, in suffix order
                // 1, 2, 3. The k-th name, counting from 0, starts at 401 + 3k. Ymir is the
                // seventeenth name, so k = 16, giving YmirExclusive1 at 401 + 48 = 449 and
                // YmirExclusive3 at 451. A name appended to the table would take 461 to 463.
                case 401:
                return new RoyExclusive1();

                case 402:
                return new RoyExclusive2();

                case 403:
                return new RoyExclusive3();

                case 404:
                return new MyrddinExclusive1();

                case 405:
                return new MyrddinExclusive2();

                case 406:
                return new MyrddinExclusive3();

                case 407:
                return new DeedliteExclusive1();

                case 408:
                return new DeedliteExclusive2();

                case 409:
                return new DeedliteExclusive3();

                case 410:
                return new VidarExclusive1();

                case 411:
                return new VidarExclusive2();

                case 412:
                return new VidarExclusive3();

                case 413:
                return new FloresExclusive1();

                case 414:
                return new FloresExclusive2();

                case 415:
                return new FloresExclusive3();

                case 416:
                return new IlyinaExclusive1();

                case 417:
                return new IlyinaExclusive2();

                case 418:
                return new IlyinaExclusive3();

                case 419:
                return new FranzExclusive1();

                case 420:
                return new FranzExclusive2();

                case 421:
                return new FranzExclusive3();

                case 422:
                return new AnglissExclusive1();

                case 423:
                return new AnglissExclusive2();

                case 424:
                return new AnglissExclusive3();
                // Ninth name, k = 8: 401 + 24 = 425, so ArriettyExclusive1 through
                // ArriettyExclusive3 take 425 to 427.
                case 425:
                return new ArriettyExclusive1();

                case 426:
                return new ArriettyExclusive2();

                case 427:
                return new ArriettyExclusive3();

                case 428:
                return new JackExclusive1();

                case 429:
                return new JackExclusive2();

                case 430:
                return new JackExclusive3();

                case 431:
                return new MargareteExclusive1();

                case 432:
                return new MargareteExclusive2();

                case 433:
                return new MargareteExclusive3();

                case 434:
                return new MaseExclusive1();

                case 435:
                return new MaseExclusive2();

                case 436:
                return new MaseExclusive3();

                 case 437:
                return new BragoExclusive1();

                case 438:
                return new BragoExclusive2();

                case 439:
                return new BragoExclusive3();

                case 440:
                return new TaroxExclusive1();

                case 441:
                return new TaroxExclusive2();

                case 442:
                return new TaroxExclusive3();

                case 443:
                return new AeolusExclusive1();

                case 444:
                return new AeolusExclusive2();

                case 445:
                return new AeolusExclusive3();

                 case 446:
                return new RaphaelExclusive1();

                case 447:
                return new RaphaelExclusive2();

                case 448:
                return new RaphaelExclusive3();

                 case 449:
                return new YmirExclusive1();

                case 450:
                return new YmirExclusive2();

                case 451:
                return new YmirExclusive3();

                case 452:
                return new ChaosExclusive1();

                case 453:
                return new ChaosExclusive2();

                case 454:
                return new ChaosExclusive3();

                case 455:
                return new LeoExclusive1();

                case 456:
                return new LeoExclusive2();

                case 457:
                return new LeoExclusive3();

                case 458:
                return new BruttoExclusive1();

                case 459:
                return new BruttoExclusive2();

                case 460:
                return new BruttoExclusive3();

                  
            // Any ID outside the five blocks returns null, including 0 and anything above 460.
            // Both calculators call a method on the result without a null test, so an unmatched
            // LibId there surfaces as a NullReferenceException.
            default:
                return null;
        }
    }
		
}
