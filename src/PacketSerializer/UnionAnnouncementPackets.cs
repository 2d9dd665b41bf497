/*
 * Three union announcement message types, each bound to its opcode by the PacketOpcode attribute.
 * One carries new announcement text, one carries a union id to query, and one pairs a union id
 * with its announcement text.
 */
using System;



using Lidgren.Network;



namespace Shared.PacketSerializer

{
	//设置联盟公告

	[PacketOpcode(Opcodes.CMSG_UNION_ANNOUNCEMENT_SET)]

	public sealed class UnionAnnouncementSetPacket : PacketSerializer

	{

		public string Announcement ;



	}



	//查看联盟公告

	[PacketOpcode(Opcodes.CMSG_UNION_ANNOUNCEMENT_SHOW)]

	public sealed class UnionAnnouncementRequestPacket : PacketSerializer

	{

		public UInt64 UnionGuid;

	}



	[PacketOpcode(Opcodes.SMSG_UNION_ANNOUNCEMENT_SHOW)]

	public sealed class UnionAnnouncementPacket : PacketSerializer

	{

		public UInt64 UnionGuid;

		public string Announcement ;

	}

}
