/*
 * Two union messages: a building upgrade request whose building kind travels as a single byte, and
 * a join-panel toggle holding one open flag.
 */
using Lidgren.Network;




namespace Shared.PacketSerializer

{
	[PacketOpcode(Opcodes.CMSG_UNION_BUILDING_UPGRADE)]

	public sealed class UnionBuildingUpgradePacket : PacketSerializer

	{

		public UnionBuildingTypes BuildingType;



		protected override void SerializeInternal( NetOutgoingMessage msg )

		{

			// Writes one byte on the wire, which UnserializeInternal reads back at the same width.
			msg.Write( (byte)BuildingType );

		}

		protected override void UnserializeInternal( NetIncomingMessage msg )

		{

			BuildingType = (UnionBuildingTypes)msg.ReadByte();

		}

	}



	[PacketOpcode(Opcodes.CMSG_UNION_JOIN_PANEL_STATE_CHANGE)]

	public sealed class UnionJoinPanelStateChangePacket : PacketSerializer

	{

		public bool IsOpen;

	}

}
