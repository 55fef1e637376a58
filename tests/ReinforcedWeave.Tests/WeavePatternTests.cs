/*
 * Checks WeavePattern.Calculate on fixed 4x4 drafts. In peg-plan and tie-up modes the threading,
 * plan and treadling are derived from the weave; with DrawFromWeave off, the weave is rebuilt from
 * the plans; and reinforcement widens the band of the peg plan.
 */
using Xunit;
using static ReinforcedWeave.Tests.TestUtil;

namespace ReinforcedWeave.Tests
{
    public class WeavePatternTests
    {
        /// <summary>
        /// A checkerboard: alternate cells are set, and each row is the opposite of the one above.
        /// </summary>
        const string PlainWeave = "1010|0101|1010|0101";
        const string Twill = "1100|0110|0011|1001";

        [Fact]
        public void PegPlanModeTakesAnAntiDiagonalPlanAndDerivesTheTreadling()
        {
            WeavePattern data = new WeavePattern(M(PlainWeave), false);
            data.Calculate();
            Assert.Equal("1010|0101", Str(data.matrixH1));
            Assert.Equal("01|10", Str(data.matrixP1));
            // The weave is treadling times peg plan times threading: weft 0 takes treadle row 01,
            // which picks peg row 1 = 10, and shaft 0 carries warps 1010.
            Assert.Equal("01|10|01|10", Str(data.matrixL1));
            Assert.Equal(PlainWeave, Str(data.matrixW2));
        }

        [Fact]
        public void TieUpModeDerivesTheTieUpFromThreadingAndTreadling()
        {
            WeavePattern data = new WeavePattern(M(PlainWeave), false);
            data.UsePegplan = false;
            data.ThickCount = 1;
            data.MakeThick = true;
            data.Calculate();
            Assert.Equal("10|01|10|01", Str(data.matrixL1));
            Assert.Equal("10|01", Str(data.matrixP1));
            // reinforcement applies to peg plans only
            Assert.Equal(PlainWeave, Str(data.matrixW2));
        }

        [Fact]
        public void WithoutDrawFromWeaveThePlansRebuildTheWeave()
        {
            WeavePattern data = new WeavePattern(M(PlainWeave), false);
            data.UsePegplan = false;
            data.Calculate();
            data.matrixP1 = M("11|01");
            data.DrawFromWeave = false;
            data.Calculate();
            // In tie-up mode the tie-up's columns are treadles: weft 1 takes treadle 1, whose
            // column 1,1 lifts both shafts, so row 1 is 1111, while row 0 keeps 1010.
            Assert.Equal("1010|1111|1010|1111", Str(data.matrixW1));

            data.UsePegplan = true;
            data.matrixP1 = M("01|10");
            data.Calculate();
            // The swapped peg plan shifts every weft by one warp.
            Assert.Equal("0101|1010|0101|1010", Str(data.matrixW1));
        }

        [Fact]
        public void ReinforcementWidensThePegPlanBand()
        {
            WeavePattern data = new WeavePattern(M(Twill), false);
            data.ThickCount = 2;
            data.MakeThick = true;
            data.Calculate();
            Assert.Equal("0011|0110|1100|1001", Str(data.matrixP2));
            Assert.Equal("1110|0111|1011|1101", Str(data.matrixW2));
            Assert.Equal(Twill, Str(data.matrixW1));

            // an edited reinforced plan is kept when the weave is rebuilt from the plans
            data.matrixP2 = Algorithm.MakeMatrixP(4);
            data.DrawFromWeave = false;
            data.Calculate();
            // With P2 back to a single diagonal, the reinforced weave equals the twill, which
            // shows that the edited plan was used rather than a new band.
            Assert.Equal(Twill, Str(data.matrixW2));
        }
    }
}
