/*
 * Defines a movement update packet and a float-only packet that has no serialization override. The
 * movement packet is written by hand as an 8-byte GUID, a movement-type byte and then a CVarList.
 * UnserializeInternal reads these fields in exactly the order SerializeInternal writes them.
 */
using System;
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    //////////////////////////////////////////////////////////////////////////
    // 服务器改变单位的移动类?=====================================================
    [PacketOpcode(Opcodes.SMSG_UPDATE_MOVEMENT)]
    public sealed class UpdateMovementPkt : PacketSerializer
    {
        public ulong Guid;
        /// <summary>
        /// Byte that goes on the wire; MovementType casts to and from it.
        /// </summary>
        byte movementType;
        public MovementTypes MovementType
        {
            get { return (MovementTypes)movementType; }
            set { movementType = (byte)value; }
        }
        public CVarList var;

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(Guid);
            msg.Write(movementType);
            // The CVarList encodes itself after the two fixed fields, so a new field must sit at
            // the same place in both methods.
            CVarList.Serialize(var, msg);
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            Guid = msg.ReadUInt64();
            MovementType = (MovementTypes)msg.ReadByte();
            var = CVarList.Unserialize(msg);
        }
    }

    //////////////////////////////////////////////////////////////////////////
    // server to client  =======================================================
    [PacketOpcode(Opcodes.SMSG_PLAYER_ARHP)]
    public sealed class PlayerARHpPkt : PacketSerializer
    {
        public float ARHp;
    }
}
