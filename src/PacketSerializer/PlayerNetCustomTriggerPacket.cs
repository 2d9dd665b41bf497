/*
 * Defines packets for doodad property lists and for client trigger and click requests. The two
 * doodad property packets pass their whole payload to the static CVarList.Serialize and
 * CVarList.Unserialize. The trigger and click packets only declare GUID and type fields.
 */
using System;
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_INIT_DOODAD_PRO)]
    public sealed class InitDoodadPropertyPkt : PacketSerializer
    {
        public CVarList var;
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            CVarList.Serialize(var, msg);
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            // Replaces the field with the list that CVarList.Unserialize returns, so any list held
            // before reading is dropped rather than merged.
            var = CVarList.Unserialize(msg);
        }
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_DOODAD_PRO)]
    public sealed class UpdateDoodadPropertyPkt : PacketSerializer
    {
        /// <summary>
        /// Same payload shape as InitDoodadPropertyPkt; only the opcode differs.
        /// </summary>
        public CVarList var;
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            CVarList.Serialize(var, msg);
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            var = CVarList.Unserialize(msg);
        }
    }

    [PacketOpcode(Opcodes.CMSG_TRIGGER_LOCALMOB)]
    public sealed class CustomTriggerLocalMobPkt : PacketSerializer
    {
        public ulong DoodadGuid;
        public ulong MobGuid;
        public byte TriggerType;
    }

    [PacketOpcode(Opcodes.CMSG_TRIGGER_PLAYER)]
    public sealed class CustomTriggerPlayerPkt : PacketSerializer
    {
        public ulong DoodadGuid;
        public byte TriggerType;
    }

    [PacketOpcode(Opcodes.CMSG_CLICK_NPC)]
    public sealed class CustomClickNpcPkt : PacketSerializer
    {
        public ulong Guid;
    }
}
