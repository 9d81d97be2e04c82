namespace inch.dramevo
{
    /// <summary>
    /// Ids of the system messages from the client side (P_CG_*), named after their message class.
    /// </summary>
    public static class Proto_P_CG
    {
        public const ushort Proto_P_CG_PING_REQ = 65530;
    }
}
