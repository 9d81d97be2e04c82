using System;
using System.Collections.Generic;
using System.Reflection;

namespace inch.dramevo
{
    /// <summary>
    /// Knows, for each (group, id), the message type to read an arriving NetMsg into and the
    /// handler that takes the message once it is read. Group 0 is the game (gate) server,
    /// GROUP_LOGIN the login server; the same id can mean different messages in the two groups.
    /// Every ObraDor.Process_* handler registers itself in its constructor, so the first
    /// getInstance creates each handler class once.
    /// </summary>
    public class CommandFactory
    {
        public const ushort GROUP_LOGIN = 1;

        private static CommandFactory s_instance;

        private Dictionary<uint, Type> m_protoTypes = new Dictionary<uint, Type>();
        private Dictionary<uint, OnProcessMsgHandler> m_processCmds = new Dictionary<uint, OnProcessMsgHandler>();

        public static CommandFactory getInstance()
        {
            if (s_instance == null)
            {
                s_instance = new CommandFactory();
                s_instance.createProcessCmds();
            }
            return s_instance;
        }

        private static uint key(ushort id, ushort group)
        {
            return ((uint)group << 16) | id;
        }

        private void createProcessCmds()
        {
            foreach (Type type in typeof(ObraDor.Process_Base).Assembly.GetTypes())
            {
                if (type.IsSubclassOf(typeof(ObraDor.Process_Base)) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
                {
                    Activator.CreateInstance(type);
                }
            }
        }

        public void registerProtoType(ushort id, ushort group, Type type)
        {
            this.m_protoTypes[key(id, group)] = type;
        }

        /// <summary>
        /// A new instance of the message registered for (group, id), or null when none is.
        /// </summary>
        public ProtocolBase createProto(ushort id, ushort group)
        {
            Type type;
            if (!this.m_protoTypes.TryGetValue(key(id, group), out type))
            {
                return null;
            }
            return (ProtocolBase)Activator.CreateInstance(type);
        }

        public void registerProcessMessageCmd(ushort id, OnProcessMsgHandler handler, ushort group)
        {
            this.m_processCmds[key(id, group)] = handler;
        }

        public bool hasProcessCmd(ushort id, ushort group)
        {
            return this.m_processCmds.ContainsKey(key(id, group));
        }

        /// <summary>
        /// Hands a fully read message to the handler registered for its id and group.
        /// </summary>
        public void UpdateProcessCmd(ProtocolBase msg)
        {
            OnProcessMsgHandler handler;
            if (this.m_processCmds.TryGetValue(key(msg.GetProtoId(), msg.GetProtoGroup()), out handler))
            {
                handler(msg);
            }
        }
    }
}
