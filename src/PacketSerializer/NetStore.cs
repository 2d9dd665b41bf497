/*
 * NetContainer appends an owner guid, a 32-bit MaxCapacity and a one-byte ContainerGenre to the
 * NetGameObject format. NetStore and NetRecord have empty bodies, so both serialize exactly as
 * NetContainer.
 */
namespace Shared.PacketSerializer
{
    public class NetContainer : NetGameObject
    {
        public ulong OwnerGuid;

        public int MaxCapacity;

        public byte ContainerGenre;

        public override void Serialize(Lidgren.Network.NetOutgoingMessage msg)
        {
            base.Serialize(msg);

            msg.Write(OwnerGuid);
            msg.Write(MaxCapacity);
            msg.Write(ContainerGenre);
        }

        public override void Unserialize(Lidgren.Network.NetIncomingMessage msg)
        {
            base.Unserialize(msg);

            // 64-bit read matching the ulong written first.
            OwnerGuid = msg.ReadUInt64();
            MaxCapacity = msg.ReadInt32();
            ContainerGenre = msg.ReadByte();
        }
    }

    public class NetStore : NetContainer
    {
    }

    public class NetRecord : NetContainer
    {
    }
}
