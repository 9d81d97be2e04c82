/*
 * Logs the protocol version the server reports (sv) beside the client's literal 7008 (cv).
 */
using inch.dramevo;

namespace ObraDor
{
    public class Process_P_PROTOCOL_VERSION_NTF_CL : Process_Base
    {
        public Process_P_PROTOCOL_VERSION_NTF_CL()
            : base((ushort)65532L, true)
        {
            new P_PROTOCOL_VERSION_NTF_CL();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_PROTOCOL_VERSION_NTF_CL pPROTOCOLVERSIONNTFCL = (P_PROTOCOL_VERSION_NTF_CL)NetMsg;
            if (pPROTOCOLVERSIONNTFCL.ProVersion.GetValue() != 7008u)
            {
            }
            // The logged cv value is a literal of its own, so it has to be kept equal to the
            // constant in the comparison above if either one changes.
            MyDebug.FmLogW("Process_Login.Process_P_PROTOCOL_VERSION_NTF_CL====>sv:{0},cv:{1}", new object[]{
                pPROTOCOLVERSIONNTFCL.ProVersion.GetValue(),
                7008});
        }
    }
}
