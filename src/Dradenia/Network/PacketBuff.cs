using System;
using System.Collections.Generic;
using System.Text;

namespace Dradenia.Network
{
    /// <summary>
    /// One packet, written or read in order. Values are little-endian; a string or list carries its
    /// count first (ushort), and a string is UTF-8. The header is the whole packet's size (uint),
    /// the rpc id (ushort) and that id's code from Global.GetSecret (uint).
    /// </summary>
    public class PacketBuff
    {
        public const int HEADER_SIZE = 10;

        private List<byte> m_Buffer = new List<byte>();
        private byte[] m_Data;
        private int m_ReadPos;

        public ushort rpcID;
        public uint secret;

        public static PacketBuff CreateInstance()
        {
            return new PacketBuff();
        }

        /// <summary>
        /// Wraps one whole received packet and reads its header, so the next Read starts at the
        /// first value.
        /// </summary>
        public static PacketBuff FromBytes(byte[] data)
        {
            PacketBuff packetBuff = new PacketBuff();
            packetBuff.m_Data = data;
            uint size = 0;
            packetBuff.Read(ref size);
            packetBuff.Read(ref packetBuff.rpcID);
            packetBuff.Read(ref packetBuff.secret);
            return packetBuff;
        }

        /// <summary>
        /// The written packet, header included; WritePackSize must have run.
        /// </summary>
        public byte[] ToArray()
        {
            return m_Buffer.ToArray();
        }

        public void WritePackHeader(ushort id)
        {
            m_Buffer.Clear();
            rpcID = id;
            secret = Main.gGlobal.GetSecret(id);
            Write((uint)0);
            Write(rpcID);
            Write(secret);
        }

        public void WritePackSize()
        {
            byte[] size = BitConverter.GetBytes((uint)m_Buffer.Count);
            for (int i = 0; i < 4; i++)
            {
                m_Buffer[i] = size[i];
            }
        }

        public void Write(byte value) { m_Buffer.Add(value); }
        public void Write(bool value) { m_Buffer.Add(value ? (byte)1 : (byte)0); }
        public void Write(ushort value) { m_Buffer.AddRange(BitConverter.GetBytes(value)); }
        public void Write(uint value) { m_Buffer.AddRange(BitConverter.GetBytes(value)); }
        public void Write(ulong value) { m_Buffer.AddRange(BitConverter.GetBytes(value)); }
        public void Write(int value) { m_Buffer.AddRange(BitConverter.GetBytes(value)); }
        public void Write(float value) { m_Buffer.AddRange(BitConverter.GetBytes(value)); }

        public void Write(string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value ?? string.Empty);
            Write((ushort)bytes.Length);
            m_Buffer.AddRange(bytes);
        }

        public void Write(List<string> values)
        {
            Write((ushort)values.Count);
            foreach (string value in values) Write(value);
        }

        public void Write(List<ushort> values)
        {
            Write((ushort)values.Count);
            foreach (ushort value in values) Write(value);
        }

        public void Write(List<uint> values)
        {
            Write((ushort)values.Count);
            foreach (uint value in values) Write(value);
        }

        private byte[] Take(int count)
        {
            if (m_ReadPos + count > m_Data.Length)
            {
                throw new IndexOutOfRangeException("PacketBuff: read past the end of packet " + rpcID);
            }
            byte[] bytes = new byte[count];
            Array.Copy(m_Data, m_ReadPos, bytes, 0, count);
            m_ReadPos += count;
            return bytes;
        }

        public void Read(ref byte value) { value = Take(1)[0]; }
        public void Read(ref bool value) { value = Take(1)[0] != 0; }
        public void Read(ref ushort value) { value = BitConverter.ToUInt16(Take(2), 0); }
        public void Read(ref uint value) { value = BitConverter.ToUInt32(Take(4), 0); }
        public void Read(ref ulong value) { value = BitConverter.ToUInt64(Take(8), 0); }
        public void Read(ref int value) { value = BitConverter.ToInt32(Take(4), 0); }
        public void Read(ref float value) { value = BitConverter.ToSingle(Take(4), 0); }

        public void Read(ref string value)
        {
            ushort count = 0;
            Read(ref count);
            value = Encoding.UTF8.GetString(Take(count));
        }

        public void Read(ref List<string> values)
        {
            ushort count = 0;
            Read(ref count);
            values = new List<string>();
            for (int i = 0; i < count; i++)
            {
                string value = null;
                Read(ref value);
                values.Add(value);
            }
        }

        public void Read(ref List<ushort> values)
        {
            ushort count = 0;
            Read(ref count);
            values = new List<ushort>();
            for (int i = 0; i < count; i++)
            {
                ushort value = 0;
                Read(ref value);
                values.Add(value);
            }
        }

        public void Read(ref List<uint> values)
        {
            ushort count = 0;
            Read(ref count);
            values = new List<uint>();
            for (int i = 0; i < count; i++)
            {
                uint value = 0;
                Read(ref value);
                values.Add(value);
            }
        }

        /// <summary>
        /// An object is its net id, its update mask and the fields its mask flags. A null object
        /// (class id 0 was sent) reads nothing.
        /// </summary>
        public void Read(ref NetObject value)
        {
            if (value == null)
            {
                return;
            }
            Read(ref value.m_netID);
            NetObject.Track(value);
            value.ReadMask(this);
            value.UpdateAttribute(this);
        }

        /// <summary>
        /// A group is its child count, then each child as its class id and the object.
        /// </summary>
        public void Read(ref NetGroup value)
        {
            ushort count = 0;
            Read(ref count);
            value = new NetGroup();
            for (int i = 0; i < count; i++)
            {
                ushort classId = 0;
                Read(ref classId);
                NetObject child = NetObject.CreateObject(classId);
                Read(ref child);
                value.Add(child);
            }
        }
    }
}
