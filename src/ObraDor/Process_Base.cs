/*
 * Base for message handlers. Construction registers the instance's OnProcessSerMsg with
 * CommandFactory for a protocol id and group. The bool overload maps true to GROUP_LOGIN and false
 * to group 0.
 */
using inch.dramevo;

namespace ObraDor
{
    public abstract class Process_Base
    {
        public Process_Base(ushort protoId, ushort protoGroup)
        {
            CommandFactory.getInstance().registerProcessMessageCmd(protoId, OnProcessSerMsg, protoGroup);
        }
        
        public Process_Base(ushort Proto_ID, bool isNewLogin = false)
            : this(Proto_ID, (ushort)(isNewLogin ? CommandFactory.GROUP_LOGIN : 0))
        {
        }

        public virtual void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            
        }
    }
}
