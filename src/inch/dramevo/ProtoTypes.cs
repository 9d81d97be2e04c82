namespace inch.dramevo
{
    /// <summary>
    /// Named ids that the protocol tables share with the client.
    /// </summary>
    public static class ProtoTypes
    {
        /// <summary>
        /// Tutorial achievements, 501 upwards in story order.
        /// </summary>
        public static class ENUM_ACHIEVEMENT
        {
            public const ushort STORY_03_END = 503;
        }
    }
}
