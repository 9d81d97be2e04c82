/*
 * Declares two enums whose members take sequential integer values from zero, except one platform
 * pinned to a fixed number.
 */
namespace inch.dramevo
{
    public enum PlatformType
    {
        /// <summary>
        /// Values count up from 0, so PT_JIFENG is 31; inserting or reordering members shifts every
        /// later value.
        /// </summary>
        PT_SELRIVIK,
        PT_NDCOM,
        PT_DANGLE,
        PT_UC,
        PT_360,
        PT_MIGAME,
        PT_SINA,
        PT_WANDOUJIA,
        PT_CHANGWAN,
        PT_NEARME,
        PT_XUNLEI,
        PT_YOUMI,
        PT_EFUN,
        PT_BAIDU,
        PT_YUNYOUYOU,
        PT_FACEBOOK,
        PT_PAYPAL,
        PT_GOOGLE,
        PT_APPSTORE,
        PT_PPS,
        PT_YYH,
        PT_SANGMENHU,
        PT_SANQIWAN,
        PT_SOHU,
        PT_OUPENG,
        PT_WINNERMOBILEID,
        PT_ANZHI,//安智
        PT_ZHANGQU,//掌趣
        PT_PPZHUSHOU,//pp助手
        PT_TONGBUTUI,//同步推
        PT_YOUXIN,
        PT_JIFENG,
        /// <summary>
        /// Pinned to 43, so no member here has a value from 32 to 42.
        /// </summary>
        PT_FC_PORTAL = 43,  //official website

    }
    public enum PresentTypeEnum
    {
        /// <summary>
        /// Values run 0, 1, 2 in declaration order.
        /// </summary>
        PTE_SYSTEM_PRESENT,        //系统礼物
        PTE_QUEST_PRESENT,         //成就礼物（任务）
        PTE_MAIL_PRESENT,

    }
}
