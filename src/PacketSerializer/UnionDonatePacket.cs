/*
 * Donation message carrying a currency kind and an amount, written as one byte for the kind
 * followed by a 32-bit amount.
 */
using System;





using Lidgren.Network;



namespace Shared.PacketSerializer

{
	[PacketOpcode(Opcodes.CMSG_UNION_DONATE)]

	public sealed class UnionDonatePacket : PacketSerializer

	{

		public MoneyTypes moneyType ;

		public Int32 money ;



		protected override void SerializeInternal( NetOutgoingMessage msg )

		{

			msg.Write( (byte)moneyType );

			msg.Write( money ) ;

		}



		/// <summary>
		/// Reads the fields in the same order and widths they are written; changing either method
		/// alone misaligns the stream.
		/// </summary>
		protected override void UnserializeInternal( NetIncomingMessage msg )

		{

			moneyType = (MoneyTypes)msg.ReadByte();

			money = msg.ReadInt32();

		}

	}

}
