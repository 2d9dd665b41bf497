/*
 * Comparers for sorting NetUnion lists by a single field each. Rank sorts ascending, while level,
 * fund and member count sort descending by returning -1 when the first value is larger. Name and
 * chairman use string.Compare, which is culture-sensitive and orders null before any string. Equal
 * keys return 0, so ties have no guaranteed order under List.Sort.
 */
using System.Collections.Generic ;

using Shared ;



namespace Shared.PacketSerializer

{
	public class NetUnionCompareByRank : IComparer<NetUnion>

	{

		public int Compare( NetUnion a , NetUnion b )

		{

			if( a.Rank < b.Rank )

				return -1 ;



			if( a.Rank > b.Rank )

				return 1 ;



			return 0 ;

		}

	}



	public class NetUnionCompareByLevel : IComparer<NetUnion>

	{

		public int Compare( NetUnion a , NetUnion b )

		{

			// For example, levels 5 and 3 give -1, so the level-5 union sorts first.
			if( a.Level > b.Level )

				return -1 ;



			if( a.Level < b.Level )

				return 1 ;



			return 0 ;

		}

	}



	public class NetUnionCompareByName : IComparer<NetUnion>

	{

		public int Compare( NetUnion a , NetUnion b )

		{

			return string.Compare( a.Name , b.Name ) ;

		}

	}



	public class NetUnionCompareByChairman : IComparer<NetUnion>

	{

		public int Compare( NetUnion a , NetUnion b )

		{

			return string.Compare( a.ChariManName , b.ChariManName ) ;

		}

	}



	public class NetUnionCompareByFund : IComparer<NetUnion>

	{

		public int Compare( NetUnion a , NetUnion b )

		{

			if( a.Fund > b.Fund )

				return -1 ;



			if( a.Fund < b.Fund )

				return 1 ;



			return 0 ;

		}

	}

	public class NetUnionCompareByMemberCount : IComparer<NetUnion>

	{

		public int Compare( NetUnion a , NetUnion b )

		{

			if( a.UnionMemberCount > b.UnionMemberCount )

				return -1 ;



			if( a.UnionMemberCount < b.UnionMemberCount )

				return 1 ;



			return 0 ;

		}

	}

}
