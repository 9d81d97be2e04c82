namespace inch.dramevo
{
    /// <summary>
    /// Ids of the dictionary messages from the gate server, GC_*. Each value is the PROTO_ID of the
    /// message class of that name.
    /// </summary>
    public enum eMID_GC : ushort
    {
        GC_DOWLOADDICTEND_NTF = 37,
        GC_SELECTDICT_ACK = 41,
        GC_DOWLOADDICTBODY_NTF = 42,
        GC_DOWLOADDICTSTART_NTF = 82,
        GC_DICTCHANGE_NTF = 83,
        GC_DICTOPENSTATE_NTF = 85,
        GC_DELETEDICT_NTF = 86,
        GC_QUERYDICTINFO_ACK = 89,
        GC_DICTNOUSE_NTF = 90
    }
}
