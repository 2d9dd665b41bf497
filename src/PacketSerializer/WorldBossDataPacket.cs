/*
 * World boss messages for requesting data, joining a battle, viewing damage statistics and player
 * details, and resurrecting, plus the update messages that answer them. UpdateWorldBossDataPkt
 * writes the server time and an entry count, then for each entry its scene, battle NPC, a
 * length-prefixed byte list of open hours, a length-prefixed Int32 reward list and a looted flag,
 * and reads them back in the same order. The statistics messages send a count followed by id and
 * value pairs. The detail request sends a count of player ids, which the reader checks against the
 * remaining bits.
 */
using System;



using Lidgren.Network;
using System.Collections.Generic ;



namespace Shared.PacketSerializer

{
	[PacketOpcode(Opcodes.CMSG_REQUEST_WORLDBOSS_DATA)]

	public sealed class RequestWorldBossDataPkt : PacketSerializer

	{

	}



	/// <summary>
	/// Plain data holder with no serialization of its own; UpdateWorldBossDataPkt writes and reads
	/// its fields inline.
	/// </summary>
	public sealed class WorldBossDataEntry

	{

		public Int32 scene;

		public Int32 battleEntryNpc;

		/// <summary>
		/// Each open hour goes out as one byte, with the array's length written before it as Int32.
		/// </summary>
		public byte[] openHours;

		public Int32[] rewards;

		public bool looted;

	}



	[PacketOpcode(Opcodes.SMSG_UPDATE_WORLDBOSS_DATA)]

	public sealed class UpdateWorldBossDataPkt : PacketSerializer

	{

		public Int64 serverTime;

		/// <summary>
		/// Starts empty so serializing a fresh packet writes a count of zero instead of
		/// dereferencing null.
		/// </summary>
		public WorldBossDataEntry[] worldBossData = new WorldBossDataEntry[0];



		protected override void SerializeInternal( NetOutgoingMessage msg )

		{

			msg.Write( serverTime );



			int len = worldBossData.Length;

			msg.Write( len );



			for( int i = 0 ; i < len ; i += 1 )

			{

				WorldBossDataEntry dataEntry = worldBossData[ i ];



				msg.Write( dataEntry.scene );

				msg.Write( dataEntry.battleEntryNpc );



				int j = 0;



				// Both openHours and rewards must be non-null for every entry, since their Length
				// is read here.
				msg.Write( dataEntry.openHours.Length );

				for( j = 0 ; j < dataEntry.openHours.Length ; j += 1 )

				{

					msg.Write( dataEntry.openHours[ j ] );

				}



				msg.Write( dataEntry.rewards.Length );

				for( j = 0 ; j < dataEntry.rewards.Length ; j += 1 )

				{

					msg.Write( dataEntry.rewards[ j ] );

				}



				msg.Write( dataEntry.looted );

			}



		}



		protected override void UnserializeInternal( NetIncomingMessage msg )

		{

			serverTime = msg.ReadInt64();



			int len = msg.ReadInt32();

			// A negative length read from the stream makes this allocation throw
			// OverflowException.
			worldBossData = new WorldBossDataEntry[len];



			for( int i = 0 ; i < len ; i += 1 )

			{

				WorldBossDataEntry dataEntry = new WorldBossDataEntry();

				// The entry is stored before its fields are read, so a read failure partway
				// through leaves a partly filled element in the array.
				worldBossData[ i ] = dataEntry;



				dataEntry.scene = msg.ReadInt32();

				dataEntry.battleEntryNpc = msg.ReadInt32();



				int j = 0;



				// Each count is read right before its array, mirroring the write order of hours
				// first, then rewards.
				int openHourCount = msg.ReadInt32();

				dataEntry.openHours = new byte[openHourCount];

				for( j = 0 ; j < openHourCount ; j += 1 )

				{

					dataEntry.openHours[ j ] = msg.ReadByte();

				}



				int rewardCount = msg.ReadInt32();

				dataEntry.rewards = new int[rewardCount];

				for( j = 0 ; j < rewardCount ; j += 1 )

				{

					dataEntry.rewards[ j ] = msg.ReadInt32();

				}



				dataEntry.looted = msg.ReadBoolean();

			}

		}

	}



	[PacketOpcode(Opcodes.CMSG_JOIN_WORLDBOSS_BATTLE)]

	public sealed class JoinWorldBossBattlePkt : PacketSerializer

	{

		public Int32 scene;

	}



	[PacketOpcode(Opcodes.CMSG_REQUEST_WORLDBOSS_STATISTICS)]

	public sealed class RequestWorldBossStatisticsPkt : PacketSerializer

	{

		public Int32 scene;

	}



	[PacketOpcode(Opcodes.SMSG_UPDATE_WORLDBOSS_STATISTICS)]

	public sealed class UpdateWorldBossStaticsPkt : PacketSerializer

	{

		public float totalHp;

		/// <summary>
		/// Keyed by a 64-bit id, with one float per key.
		/// </summary>
		public Dictionary<UInt64,float> damageStatistics = new Dictionary<ulong, float>() ;



		protected override void SerializeInternal( NetOutgoingMessage msg )

		{

			msg.Write( totalHp );



			msg.Write( damageStatistics.Count );



			foreach( var pair in damageStatistics )

			{

				msg.Write( pair.Key );

				msg.Write( pair.Value );

			}

		}



		protected override void UnserializeInternal( NetIncomingMessage msg )

		{

			totalHp = msg.ReadFloat();



			int count = msg.ReadInt32();

			// Entries are added to the dictionary the field already holds, and Add throws
			// ArgumentException if a key appears twice in the stream.
			for( int i = 0 ; i < count ; ++i )

			{

				UInt64 entry = msg.ReadUInt64();

				float score = msg.ReadFloat();



				damageStatistics.Add( entry ,score );

			}

		}

	}



	[PacketOpcode(Opcodes.CMSG_REQUEST_WORLDBOSS_STATISTICS_DETAIL)]

	public sealed class RequestWorldBossStaticsDetailPkt : PacketSerializer

	{

		public UInt64[] players = new UInt64[0];



		protected override void SerializeInternal( NetOutgoingMessage msg )

		{

			msg.Write( players.Length );



			for( int i = 0 ; i < players.Length ; ++i )

			{

				msg.Write( players[i] );

			}

		}



		protected override void UnserializeInternal( NetIncomingMessage msg )

		{

			int count = msg.ReadInt32();

			// Same bound as the approve message: with 130 bits left at most 2 ids fit, so a count
			// of 3 throws.
			if( count < 0 || count > ( msg.LengthBits - msg.Position ) / 64 )

				throw new NetException( "Invalid element count" );

			players = new UInt64[count];



			for( int i = 0 ; i < count ; ++i )

			{

				players[i] = msg.ReadUInt64();

			}

		}

	}



	[PacketOpcode(Opcodes.SMSG_UPDATE_WORLDBOSS_STATICS_DETAIL)]

	public sealed class UpdateWorldBossStatisticsDetailPkt : PacketSerializer

	{

		public Dictionary<UInt64, MiniPlayerInfo> detailData = new Dictionary<ulong, MiniPlayerInfo>() ;



		protected override void SerializeInternal( NetOutgoingMessage msg )

		{

			// Each entry is written as id, vip, then name. The reader takes vip as one byte, so
			// the value written here must be one byte wide to keep the stream aligned.
			msg.Write( detailData.Count );

			foreach( var pair in detailData )

			{

				msg.Write( pair.Key );

				msg.Write( pair.Value.vip );

				msg.Write( pair.Value.name );

			}

		}



		protected override void UnserializeInternal( NetIncomingMessage msg )

		{

			int count = msg.ReadInt32();



			for( int i = 0 ; i < count ; ++i )

			{

				UInt64 entry = msg.ReadUInt64();

				MiniPlayerInfo info = new MiniPlayerInfo();

				info.vip = msg.ReadByte();

				info.name = msg.ReadString();



				// Indexer assignment, unlike Add, lets a repeated id overwrite the earlier entry
				// instead of throwing.
				detailData[entry] = info;

			}

		}

	}



	[PacketOpcode(Opcodes.SMSG_SHOW_WORLDBOSS_HP_PANEL)]

	public sealed class ShowWorldBossHpPanelPkt : PacketSerializer

	{

		public UInt64 worldBossGuid;

	}



	[PacketOpcode(Opcodes.CMSG_WORLDBOSS_RESURRECT_NOW)]

	public sealed class WorldBossResurrectNowPkt : PacketSerializer

	{

	}



	[PacketOpcode(Opcodes.SMSG_WORLDBOSS_LEAVE_SCENE)]

	public sealed class WorldBossLeaveScenePkt : PacketSerializer

	{

	}

}
