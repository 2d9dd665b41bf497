/*
 * Carries one relationship entry for another player: scalar fields followed by a nested
 * PlayerBaseInfoObject. Write and Read walk the same order, so the receiving side rebuilds it
 * field for field.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{ 
    public class NetRelationshipInit
    {
        public PlayerBaseInfoObject BaseInfoObject;
        public ulong TargetGuid;
        public ulong TargetMarketGuid;
        public string TargetSignature;
        public byte RelationshipType;
        public byte GardenTotemRechargeCount;
        public byte GardenFarmStolenCount;
        public byte StageBlessCount;

        /// <summary>
        /// Creating BaseInfoObject up front lets Read fill it in place; without it, Read would
        /// dereference null.
        /// </summary>
        public NetRelationshipInit()
        {
            BaseInfoObject = new PlayerBaseInfoObject();
        }

        public void Write(NetOutgoingMessage msg)
        {
            msg.Write(TargetGuid);
            msg.Write(TargetMarketGuid);
            msg.Write(TargetSignature);
            msg.Write(RelationshipType);
            msg.Write(GardenTotemRechargeCount);
            msg.Write(GardenFarmStolenCount);
            msg.Write(StageBlessCount);
            // Written last, so Read must also read it last.
            BaseInfoObject.Write(msg);
        }

        public void Read(NetIncomingMessage msg)
        {
            TargetGuid = msg.ReadUInt64();
            TargetMarketGuid = msg.ReadUInt64();
            TargetSignature = msg.ReadString();
            RelationshipType = msg.ReadByte();
            GardenTotemRechargeCount = msg.ReadByte();
            GardenFarmStolenCount = msg.ReadByte();
            StageBlessCount = msg.ReadByte();
            BaseInfoObject.Read(msg);
        }
    }
}
