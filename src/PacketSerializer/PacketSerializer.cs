using System;
using System.Reflection;
using System.Diagnostics;
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    /// <summary>
    /// Explain to <see cref="PacketSerializer"/> that which opcode belongs to this class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public class PacketOpcodeAttribute : Attribute
    {
        public Opcodes Opcode { get { return opcode; } }
        
        public PacketOpcodeAttribute(Opcodes opcode)
        {
            this.opcode = opcode;
        }

        private Opcodes opcode;
    }

    /// <summary>
    /// The serializer support automatic serialization if the attribute is defined.
    /// </summary>
    /// <remarks>
    /// Because of Lidgren.Network's API limitation, the serializer can be only used for Declarative Serialization. If you really are going complex here, you must define your own serializer.
    /// </remarks>
    public abstract class PacketSerializer
    {
        public Opcodes Opcode { get; private set; }
        public UInt64 PacketIndex { get; set; }

        /// <summary>
        /// Must be called from inheritance.
        /// </summary>
        protected PacketSerializer()
        {
            // AllowMultiple is false, so there is at most one attribute. Because the attribute is
            // not inherited, a class derived from a packet class finds none unless it declares its
            // own.
            var attributes = GetType().GetCustomAttributes(typeof(PacketOpcodeAttribute), true) as PacketOpcodeAttribute[];
            // The assert only runs in debug builds. Otherwise a missing attribute leaves Opcode at
            // 0, and Serialize throws later.
            Debug.Assert(attributes.Length == 1, "Using PacketSerializer without PacketOpcodeAttribute defined");
            if (attributes.Length != 0)
                Opcode = attributes[0].Opcode;
        }

        /// <summary>
        /// Build up a packet for networking.
        /// </summary>
        /// <remarks>
        /// This function will write opcode for packet automaticaly. Do not fill your opcode to the constructed packet!
        /// </remarks>
        public NetOutgoingMessage Serialize(NetOutgoingMessage msg)
        {
            // Opcode 0 marks a class without the attribute, so no packet may use 0 as its opcode.
            if ((ushort)Opcode != 0)
            {
                // The opcode goes first, as 16 bits. Unserialize does not read it, so the receiver
                // must consume these 16 bits before calling Unserialize.
                msg.Write((ushort)Opcode);
                SerializeInternal(msg);
            }
            else
                throw new MemberAccessException("Using PacketSerializer without PacketOpcodeAttribute defined");

            return msg;
        }

        /// <summary>
        /// Unserialize given incoming packet.
        /// </summary>
        /// <remarks>
        /// The incoming packet must be inherited from <see cref="PacketOpcodeAttribute"/>. Must remember to remove opcode before do unserialize!
        /// </remarks>
        public void Unserialize(NetIncomingMessage msg)
        {
            UnserializeInternal(msg);
        }

        protected virtual void SerializeInternal(NetOutgoingMessage msg)
        {
            // The default layout comes from the object's fields by reflection, so every field a
            // derived packet declares goes on the wire unless this method is overridden.
            msg.WriteAllFields(this);
        }

        protected virtual void UnserializeInternal(NetIncomingMessage msg)
        {
            msg.ReadAllFields(this);
        }
    }
}
