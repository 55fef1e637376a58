/*
 * Checks Algorithm's plan builders: repeated drawdown columns share one threading shaft and
 * repeated rows share one treadle, inputs under 2x2 throw, and peg plans come back as
 * anti-diagonal bands.
 */
using System;
using Xunit;
using static ReinforcedWeave.Tests.TestUtil;

namespace ReinforcedWeave.Tests
{
    public class AlgorithmTests
    {
        [Fact]
        public void EqualColumnsShareAThreadingRowAndEqualRowsATreadlingColumn()
        {
            // columns A,B,A give shafts 0,1,0
            Assert.Equal("101|010", Str(Algorithm.MakeMatrixH(M("101|010"))));
            // rows A,B,A give treadles 0,1,0
            Assert.Equal("10|01|10", Str(Algorithm.MakeMatrixL(M("10|01|10"))));
        }

        [Fact]
        public void WeavesUnder2x2AreRejected()
        {
            // First one row, then one column: each is below the 2x2 minimum.
            Assert.ThrowsAny<Exception>(() => Algorithm.MakeMatrixH(new BinaryMatrix(1, 4)));
            Assert.ThrowsAny<Exception>(() => Algorithm.MakeMatrixL(new BinaryMatrix(4, 1)));
        }

        [Fact]
        public void PegPlansAreAntiDiagonalBands()
        {
            Assert.Equal("001|010|100", Str(Algorithm.MakeMatrixP(3)));
            // The second diagonal holds the cells whose row plus column is 1 mod 3, as in row 2,
            // column 2 (4 mod 3 = 1).
            Assert.Equal("011|110|101", Str(Algorithm.MakeMatrixP2(3)));
            // the band of thickness 2 wraps in the last column (row -1 becomes row 3)
            Assert.Equal("0011|0110|1100|1001", Str(Algorithm.MakeMatrixPN(4, 2)));
            // Thickness 0 leaves the bare anti-diagonal.
            Assert.Equal("0001|0010|0100|1000", Str(Algorithm.MakeMatrixPN(4, 0)));
        }
    }
}
