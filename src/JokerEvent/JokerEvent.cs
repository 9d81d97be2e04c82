namespace JokerEvent
{
    //新手引导类型
    public enum Joker_Event_Type
    {
        /// <summary>
        /// No explicit values are set, so each member's number depends on its position; inserting a
        /// member renumbers every later one.
        /// </summary>
        PickBuilding,               // 选择建筑
        ConstructBuilding,          // 建造
        CompleteBuilding,             // 建造（完成）
        UpgradeBuilding,            // 升级
        MoveScreen,                 // 移动镜头
        SaveNickName,               // 设置昵称

        //战斗出征相关新手引导事件
        GoAttack,                   //正式进攻
        EnterGameAttack,            //进入攻击界面
        PutUnit,                     //放置单位
        ChangeToUnit,                //切换到兵种
        BattleBegin,                 //战斗开始
        EnterHomeland,               //进入主基地
        EnterWorldMap,               //进入玩家世界
        EnterDefenceMap,             //进入防守地图
        HeroGetIn,                  //英雄入场
        HeroPick,                    //英雄选择
        HeroAttack,                 //英雄攻击
        HeroSkillReady,             //英雄技能预备
        HeroCastSkill,              //英雄释放技能

        GetNewPeon,                 //获得新苦工
        PickInstance,               //选择可攻击的副本
        EnterInstance,              //进入副本

        FinishAchieve,              //完成成就
        ShowUI,                     //显示UI

        MadeEquipment,              //制作装备
        WearEquipment,              //穿装备

        PVPAttack,                  //发起PVP攻击
        KillUnit,                   //杀死了某单位
        HeroStrengthen,             //强化英雄

        DefendArmy,                 //防守部队

        ProduceUnit,                //生产某种兵种
        ProduceMaxUnit,             //生产最大数量的某种兵种

        TalentPoints,               //英雄进阶

        UnitUpgrade,                // 升级兵种

        ActionQueueComplete,        // 剧情完成
        SentAllSoldier,             // 派出全部军队
        HasReachedMaxSoldier,       // 达到生产军队上限
        UpgradeHeroSkillLv,         // 升级英雄技能等级
        EndOfDialogue,              // 对话完成返回
        PutAllUnits,                // 出兵部署

        /// <summary>
        /// All stands for every guide event and must stay last so it never collides with a real
        /// event.
        /// </summary>
        All,                        //All New Guides
    }

    //由新手引导触发的界面
    public enum SHOW_UI_TYPE
    {
        //通用
        SUT_BUILDING,               //建筑
        SUT_MISSION,                //关卡
        SUI_BARRACK,                //兵营
        SUT_WORKER,                 //苦工

        SUT_ATTACK,                 //攻城界面
        SUT_SMITHY,                 //锻造界面
        SUT_PVP,                    //玩家对玩家界面

        UST_GIFTPT,                 //礼物领取界面
        SUT_DEFENDARMY,             //防御者编排界面

        SUT_SPENDDIAMOND,           //购买钻石界面

        SUT_TRAIN,                   //兵种升级界面

        SUT_TAVERN,                  //酒馆
        SUT_BLACKMARKET,            //黑市
        SUT_CASINO,                 //赌场

        SUT_ACHIEVE,                //成就界面

        SUT_CHOOSEINSTANCE,         //副本界面
        SUT_CHOOSEWHICHINSTANCE,    //选择可攻击副本
        SUT_CHOOSEHARDBUTTON,       //选择副本难度

        SUT_CHOOSE_INSTANCE_CARD,   //选择副本卡片
        SUT_CHOOSEHERO,             //英雄界面
        SUT_CHOOSEEQUIPMENTPAGE,    //装备界面
        SUT_CHOOSESKILLPAGE,        //技能界面
        SUT_CHOOSEBUILDINGPAGE,     //仓库界面
        SUT_CHOOSELEADERPAGE,       //提升统御力界面
        SUT_EXCLUSIVEEQUIP_SKILL_PAGE,      //神器界面

        SUT_CHOOSEEQUIPMENT,        //选择装备
        SUT_CHOOSEEPRODUCE,          //选择锻造厂
        SUT_PRODUCE_BUTTON,          //锻造按钮
        SUT_EQUIPINFO_CARD,          //装备锻造界面
        SUT_PRODUCE_PAGE_CLOSE,      //关闭或者返回锻造厂界面    
        SUT_CHOOSERADOMDEFEND,       //选择随机防御
        SUT_CHOOSEPVP,               //选择PVP
        SUT_CHOOSEMAXBARRACK,        //选择最高级的兵营
        SUT_CHOOSETECHNOLOGYHOUSE ,  //选择科技馆
        SUT_CHOOSETECHNOLOGY ,       //选择科技
        SUT_CHOOSEWHICHBUILDING,     //选择是哪个建筑
        SUT_CHOOSEUNIT,              //选择兵种
        SUT_CHOOSEDEFENDARMY,        //选择防守部队
        SUT_CHOOSEPASSIVESKILL,      //选择被动技能
        SUT_CHOOSEGOLDRESET,         //选择重置按钮 金色重置按钮
        SUT_CHOOSE_GOLD_TRENGTHEN_BUTTON,   //选择强化按钮
        SUT_CHOOSE_DEFENCE_SAVE_BUTTON,     //选择防守保存按钮
        SUT_CHOOSE_GOLD_LEADER_BUTTON,      //选择提升统御力
        SUT_CHOOSE_OUTSIDE,                 //新手引导站点外点击
        SUT_CHOOSE_INSTANCE_HERO_BUTTON,    //选择副本英雄
        SUT_CHOOSE_NICKNAME_BUTTON,         //选择昵称按钮
        SUT_CHOOSE_WORKER,                  //选择工作者
        SUT_CHOOSE_INPUTNAME_BOX,           //选择昵称输入框
        SUT_INTPUTNAME_CONFIRM_BUTTON,      //昵称输入框确定按钮
        SUT_CHOOSE_CHECKIN_BUTTON,          //选择签到按钮
        SUT_CHOOSE_TAKE_CHECKIN_REWARD,     //选择领取奖励按钮
        SUT_CHOOSE_STORE_BUILDING,          //选择仓库
        SUT_CHOOSE_STORE_EQUIPMENT,         //选择武器
        SUT_CHOOSE_STORE_EQUIP,             //选择装备按钮
        SUT_CHOOSE_SELL,                    //选择售卖按钮
        SUT_CHOOSE_HERO_CARD,               //选择英雄卡片
        SUT_CHOOSE_CHAT_BUTTON,             //选择聊天按钮
        SUT_CHOOSE_FACEBOOK_BUTTON,         //选择Facebook按钮
        SUT_ALLIANCE_DONATE,                //选择联盟捐赠
        SUT_ALLIANCE_APPLY_DETAIL,          //选择申请详情
        SUT_CHOOSE_BUILDING_LIST_ARROW,     //选择建筑列表箭头
        SUT_CHOOSE_HOMELAND_WHICH_BUILDING, //选择是哪个建筑
        SUT_CHOOSE_ALLIANCE_BUILDING,       //选择联盟建筑
        SUT_UPGRADE_TRAIN_UNIT,             //升级训练场兵种
        SUT_UPGRADE_TRAIN_UNIT_INDEX,       //升级训练场带领
        SUT_UPGRADE_TRAIN_UNIT_SKILL,       //升级训练场技能
        SUT_HOMELAND_HERO_BUTTON,           //英雄按钮
        SUT_HOMELAND_WHICH_HERO,            //查看是哪个英雄
        SUT_HERO_ADVANCE,                   //英雄进阶按钮
        SUT_UPGRADE_HERO_SKILL,             //升级英雄技能
        SUT_SMITHY_EXCLUSIVE_EQUIP_BUTTON,  //选择神器按钮
        SUT_UPGRADE_EXCLUSIVE_EQUIP,        //升级神器
        SUT_UPGRADE_EXCLUSIVE_EQUIP_SKILL,  //升级神器技能
        SUT_CHOOSE_FIRST_EQUIPMENT,         //选择第一个装备
        SUT_TAVERNBUILDING_CLOSE,           //选择关闭酒馆建筑
        SUT_GETEQUIPINFOPAGE,               //装备界面
        SUT_HEROREWARDUI,                   //英雄奖励界面
        SUT_LINEUP_COMBAT_HERO,             //配置界面英雄
        SUT_LINEUP_COMBAT_SOLDIER,          //配置界面士兵
        SUT_LINEUP_HOME_HERO,               //主界面英雄
        SUT_LINEUP_HOME_SOLIDER,            //主界面士兵
        SUT_LINEUP_HERO_BUTTON,             //点击英雄按钮
        SUT_LINEUP_SOLDIER_BUTTON,          //点击士兵按钮
        SUT_LINEUP_ATTACK_BUTTON,           //点击出征按钮
        SUT_LINEUP_INDENT_BUTTON,           //点击确认部署
        SUT_LINEUP_CLOSE_BUTTON,            //关闭
        SUT_COMBAT_HERO,                    //配置界面英雄
        SUT_COMBAT_SOLDIER,                 //配置界面士兵
        SUT_COMBAT_CLOSE_BUTTON,            //关闭
        SUT_HOMELAND_BUTTON_SHOP,           //点击商店按钮
        SUT_SHOP_MAIN_LIST_CARD,            //点击带钻石/军饷的列表行
        SUT_ONE_CONSECUTIVE_DRAW,           //点击单抽
        SUT_TEN_CONSECUTIVE_DRAW,           //点击10连抽
        SUT_ONE_CONSECUTIVE_DRAW_CONFIRM,   //点击1抽确认
        SUT_TEN_CONSECUTIVE_DRAW_CONFIRM,   //点击10抽确认
        SUT_REPLACE_EQUIP_BUTTON,           //替换按钮
        SUT_REPLACE_EQUIP_PAGE_CLOSE_BUTTON,//装备替换页面关闭按钮
        SUT_GIFT_UI,                        //礼品领取界面
        SUT_GIFT_CLAIM,                     //领取按钮
        SUT_CONFIRM_WND,                    //确认按钮
        SUT_CHOOSE_ARENA_CARD,              //竞技场对手的卡片
        SUT_ARENAMATCH_DEFENCE_BUTTON,      //点击竞技场部署按钮
        SUT_ARENAMATCH_STORE_BUTTON,        //点击竞技场商店按钮
        SUT_ARENAMATCH_MATCHED_HERO_CARD,   //点击竞技场对手卡片
        SUT_ARENAMATCH_MATCHED_ATTACK_BUTTON,//点击竞技场攻击按钮
        SUT_ARENAMATCH_HERO_ICON,           //点击竞技场英雄头像
        SUT_ENHANCE_EQUIP,                  //点击英雄装备强化按钮
        SUT_HERO_LVUP_BUTTON,               //英雄页面一键升级
        SUT_DEFENSE_HERO_BUTTON,            //点击布防英雄按钮
        SUT_DEFENSE_HERO_LIST_BUTTON,       //点击布防英雄列表按钮
        /// <summary>
        /// SUT_NONE must stay last; every member's value depends on its place in the list.
        /// </summary>
        SUT_NONE                            //无
    }
}
