namespace inch.dramevo
{
    /// <summary>
    /// Handle of a client session on a server, 8 bytes on the wire. The server hands it out
    /// (P_GC_HandleInfo_Ntf, ZoneLoginInfo) and the client gives it back unchanged.
    /// </summary>
    public class SessionHandle : QWORD
    {
        public void SetValue(SessionHandle v)
        {
            this.SetValue(v.GetValue());
        }

        public SessionHandle DeepClone()
        {
            SessionHandle v = new SessionHandle();
            v.SetValue(this.GetValue());
            return v;
        }
    }
}
