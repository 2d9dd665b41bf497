/*
 * Writes and reads one relationship update record. The record is an 8-byte target GUID followed by
 * four single bytes, 12 bytes in all. Read must take the fields in the same order that Write emits
 * them, or every later field in the message shifts.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    public class NetRelationshipUpdate
    {
        public ulong TargetGuid;
        public byte RelationshipType;

        public byte GardenTotemRechargeCount;
        public byte GardenFarmStolenCount;
        public byte StageBlessCount;

        public void Write(NetOutgoingMessage msg)
        {
            msg.Write(TargetGuid);
            msg.Write(RelationshipType);

            msg.Write(GardenTotemRechargeCount);
            msg.Write(GardenFarmStolenCount);
            msg.Write(StageBlessCount);
        }

        public void Read(NetIncomingMessage msg)
        {
            TargetGuid = msg.ReadUInt64();
            RelationshipType = msg.ReadByte();

            GardenTotemRechargeCount = msg.ReadByte();
            GardenFarmStolenCount = msg.ReadByte();
            StageBlessCount = msg.ReadByte();
        }
    }
}
