using System;
using System.Collections.Generic;
using System.IO;

namespace Dradenia.Network
{
    /// <summary>
    /// Which field groups an update carries: bit n is group n, numbered as the *_Client enums
    /// number them.
    /// </summary>
    public class UpdateMask
    {
        public ulong m_bits;

        public bool IsUpdated(int group)
        {
            return (m_bits & (1UL << group)) != 0;
        }
    }

    /// <summary>
    /// Base of every object the server mirrors to the client. CreateObject makes the concrete class
    /// registered for a class id; objects read from the wire are tracked by net id so that their
    /// UP_STATE packets find them.
    /// </summary>
    public abstract class NetObject
    {
        public ushort classId;
        public uint m_netID;
        public UpdateMask m_updateMask = new UpdateMask();

        private static Dictionary<ushort, Func<NetObject>> s_classMap = new Dictionary<ushort, Func<NetObject>>();
        private static Dictionary<uint, NetObject> s_objectMap = new Dictionary<uint, NetObject>();

        public static void RegisterClass(ushort id, Func<NetObject> create)
        {
            s_classMap[id] = create;
        }

        /// <summary>
        /// Null for class id 0 (no object sent). An object of an unregistered id cannot be read, so
        /// the rest of its packet cannot either: that throws, and the packet is dropped.
        /// </summary>
        public static NetObject CreateObject(ushort id)
        {
            Func<NetObject> create;
            if (id == 0)
            {
                return null;
            }
            if (!s_classMap.TryGetValue(id, out create))
            {
                throw new InvalidDataException("NetObject.CreateObject: no class registered for id " + id);
            }
            return create();
        }

        public static void Track(NetObject obj)
        {
            s_objectMap[obj.m_netID] = obj;
        }

        public static NetObject Find(uint netID)
        {
            NetObject obj = null;
            s_objectMap.TryGetValue(netID, out obj);
            return obj;
        }

        public void ReadMask(PacketBuff packetBuff)
        {
            packetBuff.Read(ref m_updateMask.m_bits);
        }

        public abstract void Process(ushort rpcID, PacketBuff packetBuff);

        public abstract void UpdateAttribute(PacketBuff packetBuff);
    }

    public class NetGroup
    {
        private List<NetObject> m_children = new List<NetObject>();

        public void Add(NetObject child)
        {
            m_children.Add(child);
        }

        public int GetCount()
        {
            return m_children.Count;
        }

        public NetObject GetChild(int index)
        {
            return m_children[index];
        }
    }
}
