using System;
using System.Linq;
using System.Reflection;
using Lidgren.Network;
using Shared;
using Shared.PacketSerializer;
using Packet = Shared.PacketSerializer.PacketSerializer;
using Xunit;

// UpdateGameObjectPkt's factory is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Shared.Tests
{
    /// <summary>
    /// Plays the network and the receiver: the bytes of the outgoing message become an incoming
    /// one, the opcode picks the packet class, and that class unserializes the rest.
    /// </summary>
    static class Wire
    {
        public static T RoundTrip<T>(T pkt) where T : Packet
        {
            NetOutgoingMessage sent = pkt.Serialize(new NetOutgoingMessage());
            NetIncomingMessage msg = Incoming(sent);
            var received = Receive(msg);
            Assert.Equal(sent.LengthBits, msg.Position);
            return Assert.IsType<T>(received);
        }

        public static Packet Receive(NetIncomingMessage msg)
        {
            Opcodes opcode = (Opcodes)msg.ReadUInt16();
            Type type = typeof(PacketOpcodeAttribute).Assembly.GetTypes()
                .Single(t => t.GetCustomAttribute<PacketOpcodeAttribute>()?.Opcode == opcode);
            var pkt = (Packet)Activator.CreateInstance(type);
            pkt.Unserialize(msg);
            return pkt;
        }

        public static NetIncomingMessage Incoming(NetOutgoingMessage sent)
        {
            return new NetIncomingMessage(sent.Data, sent.LengthBits);
        }
    }
}
