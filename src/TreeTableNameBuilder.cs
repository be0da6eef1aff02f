/*
 * Turns a team-draw table's position into a display label. The label depends on the tree number,
 * the table number within the tree, the table size and the number of tables in the tree.
 * BuildLongName dispatches on the elimination format string to one function per format. Single
 * elimination names tables from the tree and size alone. Every other format looks up a jagged
 * array indexed by tree, then table. In tree 0, only the last few tables have fixed names, and any
 * earlier tables are labelled "Table of N" from their size.
 */
using FencingTime.Common;
using FencingTime.Api.v1;

namespace FTDTUtil
{
	static class TreeTableNameBuilder
	{
		/// <summary>
		/// Unpacks the table's numbers into the general overload.
		/// </summary>
		public static string BuildLongName(TeamDrawTreeTable table, string elimType)
		{
			return BuildLongName(table.TreeNum, table.TableNum, table.TableSize, table.NumTreeTables, elimType);
		}

		public static string BuildLongName(int treeNum, int tableNum, int tableSize, int numTables, string elimType)
		{
			// The format names are compared exactly and are case-sensitive; any other value yields
			// an empty string.
			switch (elimType)
			{
				case "SingleElim":
					return GetSingleElimTableLongName(treeNum, tableSize);
				case "Rep64":
					return GetRep64TableLongName(treeNum, tableNum, tableSize, numTables);
				case "Rep32":
					return GetRep32TableLongName(treeNum, tableNum, tableSize, numTables);
				case "Rep16":
					return GetRep16TableLongName(treeNum, tableNum, tableSize, numTables);
				case "APF16":
					return GetAPF16TableLongName(treeNum, tableNum, tableSize, numTables);
				case "APF8":
					return GetAPF8TableLongName(treeNum, tableNum, tableSize, numTables);
				default:
					return "";
			}
		}

		static string GetSingleElimTableLongName(int treeNum, int tableSize)
		{
			// Tree 1 is always the third-place fence-off whatever its size. Other trees are named
			// by size: 2 gives "Finals", 4 gives "Semifinals" and 16 gives "Table of 16".
			if (treeNum == 1)
				return "Fence-off for third place";

			if (tableSize == 2)
				return "Finals";

			if (tableSize == 4)
				return "Semifinals";

			return $"Table of {tableSize}";
		}

		/// <summary>
		/// Rows are tree numbers and entries are table numbers. Row 0 holds only the last two
		/// tables of tree 0.
		/// </summary>
		private static string[][] kRep64LongNames = new string[][] {
			new [] { "T64 1/2 (A)", "T64 2/2 (B)" },
			new [] { "T64 Rep 1/2 (C)" },
			new [] { "T64 Rep 2/2 (D)" },
			new [] { "T32 1/3 (E)", "T32 2/3 (F)", "T32 3/3 (G)" },
			new [] { "T32 Rep 1/4 (H)" },
			new [] { "T32 Rep 2/4 (I)", "T32 Rep 3/4 (J)" },
			new [] { "T32 Rep 4/4 (K)" },
			new [] { "Quarterfinals", "Semifinals", "Finals" },
			new [] { "Bronze" },
		};

		static string GetRep64TableLongName(int treeNum, int tableNum, int tableSize, int numTables)
		{
			// With 5 tables in tree 0, tables 0 to 2 give "Table of N". Table 3 maps to index
			// 3-(5-2)=1, which is "T64 2/2 (B)".
			if (treeNum == 0 && numTables > 2)
			{
				if (tableNum < numTables - 2)
				{
					return $"Table of {tableSize}";
				}
				return kRep64LongNames[0][tableNum - (numTables - 2)];
			}
			// Other trees, and tree 0 with two or fewer tables, index the array directly. A
			// position outside the array throws IndexOutOfRangeException.
			return kRep64LongNames[treeNum][tableNum];
		}

		/// <summary>
		/// Row 0 names the last three tables of tree 0; the other rows are trees 1 to 5.
		/// </summary>
		private static string[][] kRep32LongNames = new string[][] {
			new [] { "T32 1/3 (A)", "T32 2/3 (B)", "T32 3/3 (C)" },
			new [] { "T32 Rep 1/4 (D)" },
			new [] { "T32 Rep 2/4 (E)", "T32 Rep 3/4 (F)" },
			new [] { "T32 Rep 4/4 (G)" },
			new [] { "Quarterfinals", "Semifinals", "Finals" },
			new [] { "Bronze" }
		};

		static string GetRep32TableLongName(int treeNum, int tableNum, int tableSize, int numTables)
		{
			// With 4 tables in tree 0, table 0 gives "Table of N" and table 1 maps to index 0,
			// which is "T32 1/3 (A)".
			if (treeNum == 0 && numTables > 3)
			{
				if (tableNum < numTables - 3)
				{
					return $"Table of {tableSize}";
				}
				return kRep32LongNames[0][tableNum - (numTables - 3)];
			}
			return kRep32LongNames[treeNum][tableNum];
		}

		private static string[][] kRep16LongNames = new string[][] {
			new [] { "T16 1/2 (A)", "T16 2/2 (B)" },
			new [] { "T16 Rep 1/2 (C)" },
			new [] { "T16 Rep 2/2 (D)" },
			new [] { "Quarterfinals", "Semifinals", "Finals" },
			new [] { "Bronze" },
		};

		static string GetRep16TableLongName(int treeNum, int tableNum, int tableSize, int numTables)
		{
			// Same scheme as Rep64, with two named tables at the end of tree 0.
			if (treeNum == 0 && numTables > 2)
			{
				if (tableNum < numTables - 2)
				{
					return $"Table of {tableSize}";
				}
				return kRep16LongNames[0][tableNum - (numTables - 2)];
			}
			return kRep16LongNames[treeNum][tableNum];
		}

		/// <summary>
		/// Row 0 names the last four tables of tree 0; rows 1 to 7 are the placement trees.
		/// </summary>
		private static string[][] kAPF16LongNames = new string[][] {
			new [] { "Table of 16", "Table of 8", "Semifinals", "Gold medal" },
			new [] { "Table of 8 (Pl. 9-16)", "Table of 4 (Pl. 9-12)", "Table of 2 (Pl. 9-10)" },
			new [] { "Bronze medal" },
			new [] { "Table of 4 (Pl. 5-8)", "Table of 2 (Pl. 5-6)" },
			new [] { "Table of 2 (Pl. 7-8)" },
			new [] { "Table of 2 (Pl. 11-12)" },
			new [] { "Table of 4 (Pl. 13-16)", "Table of 2 (Pl. 13-14)" },
			new [] { "Table of 2 (Pl. 15-16)" },
		};

		static string GetAPF16TableLongName(int treeNum, int tableNum, int tableSize, int numTables)
		{
			// With 6 tables in tree 0, table 5 maps to index 5-(6-4)=3, which is "Gold medal".
			if (treeNum == 0 && numTables > 4)
			{
				if (tableNum < numTables - 4)
				{
					return $"Table of {tableSize}";
				}
				return kAPF16LongNames[0][tableNum - (numTables - 4)];
			}
			return kAPF16LongNames[treeNum][tableNum];
		}

		/// <summary>
		/// Row 0 names the last three tables of tree 0; rows 1 to 3 are the placement trees.
		/// </summary>
		private static string[][] kAPF8LongNames = new string[][] {
			new [] { "Table of 8", "Semifinals", "Gold medal" },
			new [] { "Table of 4 (Pl. 5-8)", "Table of 2 (Pl. 5-6)" },
			new [] { "Bronze medal" },
			new [] { "Table of 2 (Pl. 7-8)" },
		};

		static string GetAPF8TableLongName(int treeNum, int tableNum, int tableSize, int numTables)
		{
			// With 4 tables in tree 0, table 3 maps to index 3-(4-3)=2, which is "Gold medal", and
			// table 0 gives "Table of N".
			if (treeNum == 0 && numTables > 3)
			{
				if (tableNum < numTables - 3)
				{
					return $"Table of {tableSize}";
				}
				return kAPF8LongNames[0][tableNum - (numTables - 3)];
			}
			// Direct lookup for placement trees, and for tree 0 when it has three or fewer tables.
			return kAPF8LongNames[treeNum][tableNum];
		}
	}
}
