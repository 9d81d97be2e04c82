namespace inch.dramevo
{
    /// <summary>
    /// Ids of the achievement and activity messages, TYPE_ and the message class name. Each value
    /// is the PROTO_ID of the message class of that name.
    /// </summary>
    public enum ProtocolConstType : ushort
    {
        TYPE_P_ZC_AcceptAchievementsList_Ntf = 123,
        TYPE_P_ZC_FinishAchievement_Ntf = 375,
        TYPE_P_ZC_LoadAchievementInfo_Ack = 376,
        TYPE_P_ZC_UpdateAchievement_Ntf = 383,
        TYPE_P_ZC_TakeAchievementReward_Ack = 526,
        TYPE_P_ZC_LoadAchievementLogBody_Ntf = 527,
        TYPE_P_ZC_WaitingFinishAchievement_Ntf = 532,
        TYPE_P_ZC_LoadAchievementWaittingLogBody_Ntf = 534,
        TYPE_P_ZC_JoinActivity_Ack = 572
    }
}
