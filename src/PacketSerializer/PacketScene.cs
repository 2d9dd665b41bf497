/*
 * Declares a scene load command carrying a scene GUID and entry, plus an empty packet for the
 * character scene. Neither overrides serialization.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
	//////////////////////////////////////////////////////////////////////////
	// internal =================================================================
	[PacketOpcode(Opcodes.SMSG_LOAD_SCENE)]
	public sealed class LoadSceneCommandPkt : PacketSerializer
	{
		public ulong    SceneGuid;
		public int      SceneEntry;
	}

    [PacketOpcode(Opcodes.SMSG_LOAD_CHARS_SCENE)]
    public sealed class LoadCharsScenePkt : PacketSerializer
    {
        
    }
}
