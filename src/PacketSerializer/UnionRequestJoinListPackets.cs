/*
 * Wire formats for a union's pending join requests. NetUnionRequestInfo writes a player id
 * followed by that player's base info. The init and add messages both send a union id, an Int32
 * count, then that many entries, while the remove message sends the union id, a count and bare
 * player ids. The approve message writes a flag, a count and ids, and on read rejects a count that
 * is negative or larger than the remaining bits can hold. The batch message carries only the flag.
 */
using System;







using Lidgren.Network;



namespace Shared.PacketSerializer

{
	/// <summary>
	/// Not itself tied to an opcode; the list messages call its public SerializeInternal and
	/// UnserializeInternal once per entry.
	/// </summary>
	public class NetUnionRequestInfo

	{

		public NetUnionRequestInfo()

		{

			// Created in the constructor so UnserializeInternal can call Read on it without first
			// allocating.
			BaseInfoObject = new PlayerBaseInfoObject() ;

		}

		public UInt64 PlayerGuid ;

		public PlayerBaseInfoObject BaseInfoObject ;



		public void SerializeInternal( NetOutgoingMessage msg )

		{

			// The guid must come before the base info, matching the read order in
			// UnserializeInternal.
			msg.Write( PlayerGuid );

			BaseInfoObject.Write( msg );

		}



		public void UnserializeInternal( NetIncomingMessage msg )

		{

			PlayerGuid = msg.ReadUInt64() ;

			BaseInfoObject.Read( msg );

		}

	}



	[PacketOpcode(Opcodes.SMSG_UNION_REQUEST_JOIN_LIST_INIT)]

	public sealed class UnionRequestJoinListInitPacket : PacketSerializer

	{

		public UInt64 UnionGuid;

		public NetUnionRequestInfo[] RequestInfoList ;



		protected override void SerializeInternal( NetOutgoingMessage msg )

		{

			msg.Write( UnionGuid ) ;

			// The length is written as Int32 so the reader knows how many entries follow; a null
			// list throws NullReferenceException here.
			msg.Write( RequestInfoList.Length ) ;



			foreach( var info in RequestInfoList )

			{

				info.SerializeInternal( msg );

			}

		}



		protected override void UnserializeInternal( NetIncomingMessage msg )

		{

			UnionGuid = msg.ReadUInt64() ;

			Int32 count = msg.ReadInt32() ;



			// A negative count read from the stream makes this allocation throw OverflowException.
			RequestInfoList = new NetUnionRequestInfo[count] ;

			for( int i = 0 ; i < count ; ++i )

			{

				// Each entry gets its own object, because the constructor also allocates that
				// entry's base info.
				NetUnionRequestInfo info = new NetUnionRequestInfo() ;

				info.UnserializeInternal( msg );



				RequestInfoList[i] = info ;

			}

		}

	}



	[PacketOpcode(Opcodes.SMSG_UNION_REQUEST_JOIN_LIST_ADD)]

	public sealed class UnionRequestJoinListAddPacket : PacketSerializer

	{

		public UInt64 UnionGuid;

		public NetUnionRequestInfo[] RequestInfoList ;



		protected override void SerializeInternal( NetOutgoingMessage msg )

		{

			msg.Write( UnionGuid ) ;



			// Same layout as the init message: union id, Int32 count, then each entry in order.
			msg.Write( RequestInfoList.Length ) ;

			foreach( var info in RequestInfoList )

			{

				info.SerializeInternal( msg );

			}

		}



		protected override void UnserializeInternal( NetIncomingMessage msg )

		{

			UnionGuid = msg.ReadUInt64() ;



			Int32 count = msg.ReadInt32() ;

			RequestInfoList = new NetUnionRequestInfo[count] ;



			for( int i = 0 ; i < count ; ++i )

			{

				NetUnionRequestInfo info = new NetUnionRequestInfo() ;

				info.UnserializeInternal( msg );

				RequestInfoList[i] = info ;

			}

		}

	}



	[PacketOpcode(Opcodes.SMSG_UNION_REQUEST_JOIN_LIST_REMOVE)]

	public sealed class UnionRequestJoinListRemovePacket : PacketSerializer

	{

		public UInt64 UnionGuid;

		public UInt64[] RemoveRequestInfoList ;



		protected override void SerializeInternal( NetOutgoingMessage msg )

		{

			msg.Write( UnionGuid ) ;



			msg.Write( RemoveRequestInfoList.Length ) ;

			foreach( var info in RemoveRequestInfoList )

			{

				msg.Write( info ) ;

			}

		}



		protected override void UnserializeInternal( NetIncomingMessage msg )

		{

			UnionGuid = msg.ReadUInt64() ;



			Int32 count = msg.ReadInt32() ;

			// Entries here are raw 64-bit ids, eight bytes each, with no base info.
			RemoveRequestInfoList = new UInt64[count] ;

			for( int i = 0 ; i < count ; ++i )

			{

				ulong info = msg.ReadUInt64();

				RemoveRequestInfoList[i] = info ;

			}

		}

	}



	[PacketOpcode(Opcodes.CMSG_UNION_REQUEST_JOIN_APPROVE)]

	public sealed class UnionRequestJoinApprovePacket : PacketSerializer

	{

		public bool IsApprove ;

		/// <summary>
		/// Starts empty so a packet built without a list still serializes a count of zero.
		/// </summary>
		public UInt64[] RequestList = new UInt64[0] ;

		protected override void SerializeInternal( NetOutgoingMessage msg )

		{

			msg.Write( IsApprove );



			msg.Write( RequestList.Length ) ;

			foreach( var id in RequestList )

			{

				msg.Write( id );

			}

		}

		protected override void UnserializeInternal( NetIncomingMessage msg )

		{

			IsApprove = msg.ReadBoolean() ;



			int count = msg.ReadInt32() ;

			// Each id needs 64 bits, so the count may not exceed the remaining bits divided by 64.
			// For example, 200 bits left allow at most 3 ids, and a count of 4 throws before any
			// allocation.
			if( count < 0 || count > ( msg.LengthBits - msg.Position ) / 64 )

				throw new NetException( "Invalid element count" );

			// On zero no array is allocated and RequestList keeps what it held, which is the empty
			// array for a fresh packet.
			if( count != 0 )

			{

				RequestList = new UInt64[count] ;

				for( int i = 0 ; i < count ; ++i )

				{

					UInt64 id = msg.ReadUInt64() ;

					RequestList[i] = id ;

				}

			}

		}

	}



	[PacketOpcode(Opcodes.CMSG_UNION_REQUEST_JOIN_APPROVE_BATCH)]

	public sealed class UnionRequestJoinApproveBatchPacket : PacketSerializer

	{

		/// <summary>
		/// Only this flag is written; no ids travel with this message.
		/// </summary>
		public bool IsApprove ;



		protected override void SerializeInternal( NetOutgoingMessage msg )

		{

			msg.Write( IsApprove );

		}



		protected override void UnserializeInternal( NetIncomingMessage msg )

		{

			IsApprove = msg.ReadBoolean();

		}

	}

}
