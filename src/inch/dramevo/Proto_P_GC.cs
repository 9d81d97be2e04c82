/*
 * Message ids as ushort constants, the numbers that NetMsg header bytes 2-3 carry. ProtocolBase
 * registers a type with CommandFactory under its (id, group), so ids within one group must stay
 * distinct, or two types would claim the same incoming message.
 */
namespace inch.dramevo
{
    /// <summary>
    /// Ids of messages from the gate and zone servers (P_GC_*, P_ZC_*), named after their message
    /// class.
    /// </summary>
    public static class Proto_P_GC
    {
        /// <summary>
        /// Month-card, lottery and activity ids run from 548 to 580.
        /// </summary>
        public const ushort Proto_P_GC_CHECK_ACTIVITY_VERSION_ACK = 548;
        public const ushort Proto_P_ZC_BUY_MONTH_CARD_ACK = 558;
        public const ushort Proto_P_ZC_LOAD_MONTH_CARD_ACK = 562;
        public const ushort Proto_P_ZC_TAKE_MONTH_CARD_AWARD_ACK = 563;
        public const ushort Proto_P_ZC_LOAD_CHARACTER_ACTIVITY_NTF = 569;
        public const ushort Proto_P_ZC_CHARACTER_ACTIVITY_CHANGE_NTF = 578;
        public const ushort Proto_P_ZC_LOTTERY_REWARD_NTF = 580;
        /// <summary>
        /// The arena ids, 779 to 818, interleave with the manager-server arena ids in Proto_P_MC
        /// (771 to 819) without any shared value.
        /// </summary>
        public const ushort Proto_P_ZC_START_ARENA_BATTLE_ACK = 779;
        public const ushort Proto_P_ZC_ARENA_BATTLE_RESULT_NTF = 789;
        public const ushort Proto_P_ZC_SAVE_ARENA_ARMY_ACK = 790;
        public const ushort Proto_P_ZC_QUERY_ARENA_ARMY_ACK = 795;
        public const ushort Proto_P_ZC_ARENA_OPPONENT_BATTLE_DATA_NTF = 799;
        public const ushort Proto_P_ZC_BUY_ARENA_GOODS_ACK = 802;
        public const ushort Proto_P_ZC_SET_ARENA_SHOWED_HERO_ACK = 808;
        public const ushort Proto_P_ZC_ENTER_ARENA_BATTLE_ACK = 811;
        public const ushort Proto_P_ZC_PURCHASE_ARENA_TIME_ACK = 816;
        public const ushort Proto_P_ZC_RESET_ARENA_COOLDOWN_ACK = 818;
    }
}
