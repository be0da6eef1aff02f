/*
 * These tests check the names that TreeTableNameBuilder.BuildLongName returns for a tree number,
 * table number, table size, table count and elimination type.
 */
using System;
using FTDTUtil;
using Xunit;

namespace FTDTUtil_T
{
    public class TreeTableNameBuilderTests
    {
        /// <summary>
        /// Each row gives the elimination type first, while the call takes it last. A type without
        /// tables, such as "Pools", gets an empty name.
        /// </summary>
        [Theory]
        [InlineData("SingleElim", 1, 0, 4, 1, "Fence-off for third place")]
        [InlineData("SingleElim", 0, 3, 2, 4, "Finals")]
        [InlineData("SingleElim", 0, 2, 4, 4, "Semifinals")]
        [InlineData("SingleElim", 0, 0, 16, 4, "Table of 16")]
        [InlineData("Rep64", 0, 1, 128, 4, "Table of 128")]
        [InlineData("Rep64", 0, 3, 64, 4, "T64 2/2 (B)")]
        [InlineData("Rep64", 8, 0, 2, 1, "Bronze")]
        [InlineData("Rep32", 0, 2, 32, 5, "T32 1/3 (A)")]
        [InlineData("Rep32", 2, 1, 8, 2, "T32 Rep 3/4 (F)")]
        [InlineData("Rep16", 0, 1, 16, 2, "T16 2/2 (B)")]
        [InlineData("Rep16", 3, 1, 4, 3, "Semifinals")]
        [InlineData("APF16", 0, 2, 16, 6, "Table of 16")]
        [InlineData("APF16", 1, 2, 2, 3, "Table of 2 (Pl. 9-10)")]
        [InlineData("APF8", 0, 3, 2, 4, "Gold medal")]
        [InlineData("APF8", 3, 0, 2, 1, "Table of 2 (Pl. 7-8)")]
        [InlineData("Pools", 0, 0, 8, 1, "")]
        public void EachFormatNamesItsTables(string elimType, int treeNum, int tableNum, int tableSize, int numTables, string name)
        {
            Assert.Equal(name, TreeTableNameBuilder.BuildLongName(treeNum, tableNum, tableSize, numTables, elimType));
        }

        [Fact]
        public void APositionOutsideTheFormatThrows()
        {
            // Tree 9 lies outside what Rep64 provides, so the call throws IndexOutOfRangeException
            // instead of returning a name.
            Assert.Throws<IndexOutOfRangeException>(() => TreeTableNameBuilder.BuildLongName(9, 0, 2, 1, "Rep64"));
        }
    }
}
