namespace inch.dramevo
{
    /// <summary>
    /// Ids of messages from the manager server (P_MC_*) and of the system messages (ping, protocol
    /// version), named after their message class.
    /// </summary>
    public static class Proto_P_MC
    {
        public const ushort Proto_P_MC_SynNotice_Brd = 635;
        public const ushort Proto_P_MC_OPEN_ARENA_SHOP_ACK = 771;
        public const ushort Proto_P_MC_MATCH_ARENA_OPPONENTS_ACK = 776;
        public const ushort Proto_P_MC_QUERY_OPPONENT_DETAIL_DATA_ACK = 778;
        public const ushort Proto_P_MC_QUERY_ARENA_RECORD_ACK = 781;
        public const ushort Proto_P_MC_QUERY_ARENA_DATA_ACK = 783;
        public const ushort Proto_P_MC_NEW_ARENA_RECORD_NOTIFICATION = 785;
        public const ushort Proto_P_MC_DELETE_ARENA_RECORD_NOTIFICATION = 788;
        public const ushort Proto_P_MC_SAVED_ARENA_ARMY_DATA_NTF = 803;
        public const ushort Proto_P_MC_ARENA_RANK_CHANGE_NTF = 819;
        public const ushort Proto_P_GC_PING_ACK = 65531;
        public const ushort Proto_P_PROTOCOL_VERSION_NTF = 65532;
    }
}
