namespace inch.dramevo
{
    /// <summary>
    /// Base of every message, nested message body and config table row. A message made with an id
    /// registers its type with CommandFactory for its (id, group), so that a NetMsg arriving with
    /// that id on a session of that group is read into a new instance of it.
    /// </summary>
    public class ProtocolBase : NetMessageTrans
    {
        private ushort m_protoId;
        private bool m_isLoginGroup;

        public ProtocolBase()
        {
        }

        public ProtocolBase(ushort id) : this(id, false)
        {
        }

        public ProtocolBase(ushort id, bool isLoginGroup)
        {
            this.m_protoId = id;
            this.m_isLoginGroup = isLoginGroup;
            CommandFactory.getInstance().registerProtoType(id, this.GetProtoGroup(), this.GetType());
        }

        public ushort GetProtoId()
        {
            return this.m_protoId;
        }

        public ushort GetProtoGroup()
        {
            return this.m_isLoginGroup ? CommandFactory.GROUP_LOGIN : (ushort)0;
        }

        /// <summary>
        /// The base writes nothing: the id travels in the NetMsg header.
        /// </summary>
        public virtual void WriteToMsg(NetMsg msg)
        {
        }

        /// <summary>
        /// The base reads nothing, so nested bodies can call it as well as whole messages.
        /// </summary>
        public virtual bool ReadFromMsg(NetMsg msg)
        {
            return true;
        }
    }
}
