public struct UI_Struct_AttributeInfo
{
    public int id;
    public int Level;
    public int nameID;	//统一用char
    public int descID;
    /// <summary>
    /// argument is a float, unlike the integer ids that come before it.
    /// </summary>
    public float argument;
}; ////属性数据类型
public struct UI_Struct_ButtonMessage
{
    public UnityEngine.GameObject m_eventReceiver;
    /// <summary>
    /// Holds a method name given as text, which is invoked on m_eventReceiver when the button
    /// finishes.
    /// </summary>
    public string m_callWhenFinished;
    public object m_par;
};// Button 使用结构体
public struct UI_Struct_Unit
{
    public int m_ID;
    public string m_Name;
    public int m_Level;
    public int m_Exp;
    public int m_Hp;
    public int m_Lead;
    public int m_Attack;
    /// <summary>
    /// Attack and move types are kept as text for display, not as enums.
    /// </summary>
    public string m_AttackType;
    public int m_AttackDistance;
    public string m_MoveType;
    public int m_MoveSpeed;
    public int m_VisionDistance;
    public string m_Profession;
}; //Soldier Hero AttributeList
public struct UI_Struct_ComplexInfo
{
    public inch.dramevo.RewardContentType m_Type;
    public int m_ID;
    public int m_Name_ID;
    public int m_Icon_ID;
    public int m_Desc;
} //2013.9.9 奖励数据类型
public struct UI_Struct_Chat
{
    public inch.dramevo.ChatDataItemType m_Type;
    public string m_Player_Name;
    public int m_Player_IconID;
    public string m_Chat_text;
    public string m_Time;
    public string m_Sub_text;
    public int m_Icon_ID;
    public inch.dramevo.ItemQualityEnum m_quality;
    public UnityEngine.GameObject Fun_obj;
    public string Fun_Name;
    public UnityEngine.Object Fun_Par;

}//聊天结构体Chat
public struct UI_Struct_EquipAttributeList
{
    public int id;
    public int nameID;
    public int descID;
    public float argument;
    public float argument_Add;
    /// <summary>
    /// Multiplier tier applied to argument_Add, running from None up to Triple.
    /// </summary>
    public UI_Type_AttributeMultiply attributeMultiply;
}//装备属性数据类型
public struct UI_Struct_EquipBaseAttribute
{
    public EquipBaseAttributeEnum type;
    public int Number;
}


public enum UI_Type_AccountPage
{
    SoldierList,            //引导列表页面用
    HeroList,               //引导列表页面用
    Level,                  //引导列表页面用
    Attack,                 //引导列表页面用
    Account,                //引导列表页面用
};
public enum UI_Type_AllianceMember
{
    Member,		//成员	
    Elite,		//精英	
    Senator,	//参议员
    Praetor,    //执政官
    Master,     //盟主
};

public enum UI_Type_AllianceType
{
    NeedApprove,	//需要审批
    Free,			//自由


};
public enum UI_Type_AttributeMultiply
{
    None,
    One,		//一倍属性加成
    Double,		//二倍属性加成
    Triple		//三倍属性加成
}; //属性加成情况
public enum UI_Type_BattleResult
{
    Win,
    Lost
}; //7战斗结果
public enum UI_Type_BattleEvaluate
{
    SSS,
    S,
    A,
    B,
    F
}; //8战斗评价
public enum UI_Type_BuildingType
{
    Base,       //基地类
    Function,   //功能类
    Resource,   //资源类
    War,        //军事类
    Ornament    //摆设类
}; //9建筑类型
public enum UI_Type_BuildingIconType
{
    /// <summary>
    /// The sizes in each comment are the pixel dimensions for that icon tier.
    /// </summary>
    Little,		//Width: 44  Height: 30
    Middle,		//Width: 160  Height: 100
    Large,		//Width: 310  Height: 160

}; //9建筑图标类型
public enum UI_Type_BuildingUpgarde_State
{
    Upgardeable,
    Cannot_Upgrade,
    Upgrading,
    Upgarded,
    MaxLevel

}; //10State
public enum UI_Type_Building_State
{
    Normal,
    Locked,
    UnBuilded,
    Upgrading,
    Building,
}; //10State 格子上面的状态
public enum UI_Type_ButtonList
{
    Info,//详情按钮
    Enter,//进入按钮
    LevelUp,//提升等级按钮
    SpeedUp,//加速按钮	
    Stop,//停止按钮
};//按钮类型列表
public enum UI_Type_ButtonState
{
    Enabled,
    Disabled
};//按钮状态
public enum UI_Type_Color
{
    White,
    Black,
    Red,
    Green,
    Yellow,
    Blue,
    Brown

}; //11颜色
public enum UI_Type_ConfigFormation
{
    Temp, 
    A,	
    B
}// 编队类型
public enum UI_Type_ConfigHeroMenuState
{
    Normal,
    isAttack,
    Evolutioning,//进阶中
    Colonying,
    Resting,
    CanelShieldTime,
    WorldMapFight
}; //12配置猎物菜单状态
public enum UI_Type_DefensePage
{
    None,
    HeroList,
    SoldierList,
    DenfenceList,
    TrapList
}; //防守阵型选择菜单
public enum UI_Type_Direction
{
    Horizontal,
    Vertical,

}; //13Layout
public enum UI_Type_Efx
{
    None,
    HeroReward,     //英雄获得界面特效
    HeroRewardToList,//英雄获得特效，飞入列表
    HeroStrengthen,//英雄升级
    HeroEvolution, //英雄进阶
    HeroLeaderReset,//英雄统御值归零
    HeroLeaderResetB,//英雄统御值归零B
    Talentupgrade,     //英雄天赋点进阶
    Skill_CD,       //技能CD
    LevelUp,        //升级
    Hero_Roy,       //天赋点带冲击的激活
    Evolution,     //英雄界面进阶特效
    SkillLevelUp, //技能升级
    Exp_Up, //经验升级
    Hero_Exp_up,  //英雄升级特效B
    Hero_Exp_up_1, //英雄升级特效1
    Train_Up,      //训练场升级
    Train_Skill_Up,     //训练场技能升级
    ExEquipSkillLvup,       //专属装备技能升级
    HeroStarUp1,           //英雄升星1
    HeroStarUp2,           //英雄升星2
}; //14EFX
public enum UI_Type_EquipSorting
{
    /// <summary>
    /// Numbering starts at 1, so the default value 0 matches no sort key.
    /// </summary>
    by_Atk=1,
    by_Hp,
    by_Leadership,
    by_Level,
    by_Quality,
};
public enum UI_Type_EquipmentState
{
    Equiping,//装混状态
    UnEquip,//未被装备的状态
    Locked,//未解锁
}; //装备当前的装备状态
public enum UI_Type_Equipment_Dismantler
{
    DS_Resources,	//拆解物资
	DS_Material,	//拆解材料
	
	
} //17拆解器
public enum UI_Type_Equipment_Sort
{
    Name,	//名字
	Level,	//等级
	ATK,	//攻击
	HP,		//生命
	LED		//统率

} //18装备排序类型
public enum UI_Type_Event
{
    None,
    Battle,
    Develop,
    Recharge
};
public enum UI_Type_Gift
{
    Gf_Resources,	//领取物资
	Gf_Material,	//领取材料
	Gf_Item,		//领取道具
	

} //24奖励领取器
public enum UI_Type_GiftType
{
    Little,		//Width: 44  Height: 30
	Middle,		//Width: 60  Height: 31
	Large,		//Width: 100  Height: 100

} //24奖励图标类型
public enum UI_Type_HeadResType
{
    Normal,
    Hero_Middle,
    Large,
    Sol_Bust
}; //资源类型头像
public enum UI_Type_Help
{
    None,
	Building,   //建筑
	Brrarck,     //兵营
	Unit_Trian,//兵种训练
    Defence_Up,//防御升级
    Trap_Up,        //陷阱升级
    Blacksmith,//铁匠铺
	BlackMarket   ,//黑市
	Cellar     ,//地窖
	Rank       ,//排行榜
	Shop       ,//商店
	Shield     ,//护盾
	Hero       ,//英雄
	Combat     ,//征战
	Defense    ,//防守
	Colonize   ,//殖民
	Quest      ,//任务
	UEvent     ,//活动
	Achievement,//成就 
	Store      ,//仓库
    Worker,//苦工
    CheckIn,//签到
    Alliance,           //联盟
    AllianceBuilding,   //联盟建筑
    Donate,             //契约
    AllianceShop,       //联盟商店
    AllianceSecretArea,//联盟密地
    AllianceTech,       //联盟科技
    Casino,             //赌场

    PlayerMarch,        //玩家行军
    Recruiting,         //招募
    Replay,
    Gift,
    SecretArea,         //密地
    Battle,
    ArenaMatch,         //竞技场
    ArenaMatchS,         //竞技场S级匹配
}; //帮助
public enum UI_Type_HeroInterfacePage
{
    Hero_List,
    Hero_Info,
    Hero_Enhance,
    Hero_Skill,
    Hero_SkillEnhance,
    Hero_Allot,
    Hero_Equip,
    Hero_EquipBag,
    Hero_Leader,
    Hero_Details,
    Hero_ExclusiveEquip,
}; //英雄界面页面
public enum UI_Type_HeroInterfaceTag
{
    Main,
    Detail,
    Allot,
    EquipBag,
}; //英雄界面标签
public enum UI_Type_HeroInterface_EnhanceInfoBoxType
{
    isEnhance,
    Enhancing,
};
public enum UI_Type_HeroInterface_SkillInfoType
{
    ChoesResetType,
    ResetSkill,
    Save,
};
public enum UI_Type_HeroListIconState
{
    Normal,
    Disabled,
    CanEvolution,
    Evolutioning,
    CanSummon,
    Colonying,
    Resting,
}; //英雄列表图标状态
public enum UI_Type_Icon
{
    None,
    Hero,
    Soldier,
    Item,
    Building,
}

   
// 新手教程提示图和关联文本
public enum UI_Type_IntensifyTip
{
    HeroSkill,
    HeroStrength,
    HeroEquip,
    CastleUpgarge,
    UnitUpgarge,
};
public enum UI_Type_Item
{
    None,
    Info_Equip,	//装备
	Info_Achemy,	//炼金
	Info_Scroll,	//卷轴
} //20物品详细信息卡
public enum UI_Type_Iteminfo
{
    None,
	Info_Resources,	//资源
	Info_Material,	//材料	
	Info_Item,		//道具
	/// <summary>
	/// The explicit 6 leaves 4 and 5 unused; values stored elsewhere must keep it.
	/// </summary>
	Info_Rune = 6	//符文
	
} //21物品详细信息卡
public enum UI_Type_HomeLandPage
{
    Default,
	Edit
	
}
public enum UI_Type_Land
{
    Main,
    A,
    B,
    C
}
public enum UI_Type_Mall
{
    None,
    SpringSale,//春节特惠包
    RandomPack,//随机工作者
    Moon,       //连续充值金券
    Shield,     //首充双倍护盾
    Diamond,    //充值得钻石
    MainPage,   //商店主界面
}
public enum UI_Type_Mall_Cost
{
    Diamond=0,
    /// <summary>
    /// Fixed at 9, not 1, so these values must not be renumbered.
    /// </summary>
    RealMoney=9,
}

public enum UI_Type_Marketgoods
{
    None,
    MK_Resources,	//资源
	MK_Material,	//材料	
	MK_Item,		//道具
	/// <summary>
	/// Kept at 6 to match UI_Type_Iteminfo.Info_Rune.
	/// </summary>
	MK_Rune = 6		//符文(无法购买)
	
} //21黑市卡
public enum UI_Type_Message
{
    Msg,	//显示普通提示框
	YN,		//显示选择提示框
	BM,		//显示一现互选提示框
	CM,		//显示一现互选提示对话框
    TimeM,	//倒计时讯息显示
    Connecting //网路连接讯息显示
}; //23Message
public enum UI_Type_NetType
{
    None,
    threeG,		
	Wifi   ,  
}; //25网路类型
public enum UI_Type_NumberChange
{
    NoChange,
	Rise,
	Drop
	
} //30数字提升或降低
public enum UI_Type_Position
{
    Left,
    Right
}; //26Turn
public enum UI_Type_Quest
{
    QT_MAIN,		//主线任务
	QT_EXTEND,		//支线任务
	QT_DAILY,		//每日任务
	QT_ACH		//成就
};
public enum UI_Type_QuestGoal
{
    None,
	Quest_Eradicate  ,	//歼灭
	Quest_Build  ,		//建造
	Quest_Instance   ,	//副本
	Quest_UnitUpgrage     //兵种升级
	
} //32任务目标
public enum UI_Type_RankInternal
{
    RankInfo_Wnd,
	RankItemList_Wnd
	
}
public enum UI_Type_ResIconType
{
    Little,
    Middle,
    Large,
    Small
}; //资源图标类型
public enum UI_Type_Resources
{
    /// <summary>
    /// None is -1 so that Diamond starts at 0.
    /// </summary>
    None=-1,
    Diamond,        //紫钻		玩家资源 
	Gold,		    //黄金		玩家资源 
	Crystal,	    //水晶  	玩家资源
	LuckyStone,     //幸运石     玩家资源
    SkillPoint,      //技能点
    Contributeion,  //贡献度   玩家资源
    Item,           //神秘道具
    Wine,           //酒桶
    ArenaRes,          //竞技场货币
} //资源类型

public enum UI_Type_Scene
{
    /// <summary>
    /// Values are explicit and may be stored or compared as numbers.
    /// </summary>
    Nul = 0,       //场景
    All = 1,       //全场景
    GameAttack = 2,//进攻场景
    GameDefence = 3,//防守场景
    GameLogin = 4,  //登陆界面
    GameHomeLand = 5,//主基地
    
}//场景

public enum UI_Type_ScreenAnchor
{
    y_Top,
    x_Left,
    x_Right,
    y_Bottom,

}
public enum UI_Type_ScreenReference
{
    None,
	BaseOnHeight,
	BaseOnWidth
}

//分辨率
public enum UI_Type_ScreenType
{
    BaseOnHeight,	//iphone 为准
	BaseOnWidth		//ipad 为准
}

public enum UI_Type_Setting_BuildingCameraFollow
{
    On,		//打开
	Off		//关闭
	
} ////操作类型

public enum UI_Type_Setting_InitialCameraPosition
{
    High,	//高位置
	Low		//低位置
	
} ////操作类型

public enum UI_Type_Sound
{
    None,
    UI_Open,
    UI_Close,
    UI_MissonComplete,
    UI_Number,
    UI_Buy,
    UI_Equip_Takeoff,
    UI_Equip_Wear,
    UI_Equip_Forge,
    UI_Equip_Resolve,
    UI_Tutorial_Open,
    UI_Popup_Open,
    UI_Hero_LevelUp,
	UI_Win,
    UI_LeaderShip,
    UI_Skill_Upgrad,
    UI_SkillCD,
    UI_Hero_Upgrad,
    UI_Unit_Upgrad,
	UI_Achievement,
	UI_Worker,
	UI_GetItem
}; //37音效类型

public enum UI_Type_SpriteColorState
{
    Default,
    Disabled
}; // 在UI上部分对象有多状态，如button disabled 和enabled，每种状态有不同的显示效果
public enum UI_Type_SuffixType
{
    /// <summary>
    /// Each comment gives the file-name suffix for that member; Lock and None have no suffix shown.
    /// </summary>
    Mini,      // "_mini"
    Little,		//"_little"
	Middle,		//"_middle"
	Copy,		//"_copy"
	Large,		//"_large"
	Bust,		//"_bust"
	Sketch,		//"_sketch"
	Lock,
	None
	
} //35图片后缀类型

public enum UI_Type_TouchTip
{
    Hand = 0,//指向鼠标的手
	Arrow,		 //指向点击处的手
	ArrowTL,  //左上提示箭头
	ArrowTR,       //右上提示箭头
	ArrowR,       //右提示箭头
	LabelTipTL,//左上框提示
	LabelTipTR,//右上框提示
	LabelTipBL,//左下框提示
	LabelTipBR, //右下框提示
    NewbieHand,//新手教程PVP。。
    DownHand,
    HandTR,   //右上手
    LongPress, //长按
} ////提示图标类型
public enum UI_Type_UIReader
{
	Head,
    Button,
    Interface,
    Icon
}; //主界面头部
public enum UI_Type_UnitAttribute
{
    Name,
    Level,
    Exp,
    Hp,
    Lead,
    Attack,
    AttackType,
    AttackDistance,
    MoveType,
    MoveSpeed,
    VisionDistance,
    Profession
};

public enum UI_Type_UnitIconType
{
    /// <summary>
    /// Same order as UI_Type_SuffixType, so any cast between the two depends on keeping both lists
    /// identical.
    /// </summary>
    Mini,      // "_mini"
    Little,		//"_little"
	Middle,		//"_middle"
	Copy,		//"_copy"
	Large,		//"_large"
	Bust,		//"_bust"
	Sketch,		//"_sketch"
	Lock,
	None
	
} //33单位卡面图

public enum UI_Type_UnitName
{
    Guide,
    GuideEnemy,
    Arrietty,
	Vidar,
	Roy,
	Myrddin,
	Ilyina,
	Flores,
	Franz,
	Deedlite,
	Angliss,
	Jack,
	Margarete
	
} //30单位类型
public enum UI_Type_Variable
{
    Default,	//默认
	Int ,		//整数
	Float   ,	//小数
	Boolean ,	//布尔值
	String  ,	//文字描述
	//2014.9.22 add NGUI添加属性类型变量
	Obj   , 	//对象类型
	GameObj ,	//unity的GameObject
	Action    	//方法调用
	
} //26参数修改方式
public struct UserResources
{
    /// <summary>
    /// Resource amounts are unsigned so they cannot go negative, while shieldTime is signed.
    /// </summary>
    public uint Res1;
    public uint Res2;//Uint
    public uint Diamond;
    public uint Wine;
    public uint SkillPt;
    public int shieldTime;
}
public struct UI_Unit_State
{
    public int Atk;
    public int Pop;
    public uint Cost;
    /// <summary>
    /// CostTime is text for display, not a number.
    /// </summary>
    public string CostTime;
    public int PAtk;
    public int MAtk;
    public int PDef;
    public int MDef;
    public int Stun;
    public int AntiStun;
    public int PTY;
    public int Hp;
    public int Range;
    public int View;
    public float Speed;
    public float ASpeed;
    public int Taget;
    public int m_MoveType;
};

public enum UNIT_STATE : int
{
    US_ALIVE = 0,
    US_DEAD,
    US_SPAWNING,
    US_STUN,
    US_INVINCIBLE,
    US_INVISIBLE,
    US_FORCEDMOVE,
    US_WEAKNESS,
    /// <summary>
    /// US_COUNT must stay last and equal the number of states.
    /// </summary>
    US_COUNT,
};

public enum UnitIndex_Enum
{
    UnitIndex_None = 0,

    /// <summary>
    /// Unit index values are fixed ids and must not be renumbered.
    /// </summary>
    UnitIndex_DefenceFlag = 3001,
    UnitIndex_Gate1 = 3006,
    UnitIndex_Gate2 = 3007,

    UnitIndex_AllyArmy = 5005,


    /// <summary>
    /// UnitIndex_Num comes after 5005, so it equals 5006; it is not a count of the members.
    /// </summary>
    UnitIndex_Num,
};
