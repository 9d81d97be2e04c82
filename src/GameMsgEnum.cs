/// <summary>
/// Keys of the login messages in NetManager's send/receive state table: the PROTO_ID of the
/// request.
/// </summary>
public enum GameMsgEnum : ushort
{
    msg_cl_login_req = inch.dramevo.P_CL_Login_Req.PROTO_ID,
    msg_cl_selectzone_req = inch.dramevo.P_CL_SelectZone_Req.PROTO_ID
}
