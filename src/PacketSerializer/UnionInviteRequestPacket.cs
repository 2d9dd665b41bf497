using Lidgren.Network;




using Shared ;



namespace Shared.PacketSerializer

{
	//邀请加入联盟邀请

	[PacketOpcode(Opcodes.CMSG_UNION_INVITE)]

	public sealed class UnionInviteRequestPacket : PacketSerializer

	{

	}

}
