/*
 * Checks BinaryMatrix on its own: the Boolean product and transpose, resizing that keeps the
 * overlapping cells, silent out-of-range access, reading dark pixels of a picture, the weave
 * validity test, and drawing as a 10-pixel grid or as one pixel a cell.
 */
using System;
using System.Drawing;
using Xunit;
using static ReinforcedWeave.Tests.TestUtil;

namespace ReinforcedWeave.Tests
{
    public class BinaryMatrixTests
    {
        [Fact]
        public void ProductIsBooleanAndNeedsMatchingSizes()
        {
            // Each product row ORs the right factor's rows picked by the left row's ones: row 11
            // gives 011 OR 100 = 111.
            Assert.Equal("011|100|111", Str(M("10|01|11") * M("011|100")));
            Assert.ThrowsAny<Exception>(() => M("10|01") * M("10|01|11"));
        }

        [Fact]
        public void TransposeSwapsRowsAndColumns()
        {
            Assert.Equal("10|10|01", Str(M("110|001").Transpose()));
        }

        [Fact]
        public void ResizingKeepsTheOverlappingCells()
        {
            BinaryMatrix m = M("11|01");
            m.Rows = 3;
            Assert.Equal("11|01|00", Str(m));
            m.Columns = 1;
            Assert.Equal("1|0|0", Str(m));
            // Zero rows is refused without an exception, and the matrix stays 3 by 1.
            m.Rows = 0;
            Assert.Equal(3, m.Rows);
        }

        [Fact]
        public void CellsOutsideReadFalseAndTakeNoWrites()
        {
            BinaryMatrix m = M("11|11");
            // Row 2 is one past the last row and row -1 one before the first, and both read false.
            Assert.False(m.GetElement(2, 0));
            Assert.False(m.GetElement(-1, 0));
            m.SetElement(5, 5, true);
            Assert.Equal("11|11", Str(m));
        }

        [Fact]
        public void PictureCellsAreSetForOpaqueDarkPixels()
        {
            Bitmap picture = new Bitmap(3, 2);
            picture.SetPixel(0, 0, Color.Black);
            picture.SetPixel(1, 0, Color.FromArgb(100, 0, 0, 0));    // too transparent
            picture.SetPixel(2, 0, Color.FromArgb(190, 190, 130));   // sum 510
            picture.SetPixel(0, 1, Color.FromArgb(191, 0, 0));       // one channel too light
            picture.SetPixel(1, 1, Color.FromArgb(190, 190, 131));   // sum 511
            picture.SetPixel(2, 1, Color.DarkBlue);
            // In row 0, black and the sum-510 pixel are set and the translucent one is not; in row
            // 1 only dark blue is set, since 191 and the sum of 511 miss.
            Assert.Equal("101|001", Str(new BinaryMatrix(picture, 0, 0)));

            // With 2 as the first number the 3-wide picture is refused, and with 1 as the second
            // number its height of 2 is refused.
            Assert.ThrowsAny<Exception>(() => new BinaryMatrix(picture, 2, 0));
            Assert.ThrowsAny<Exception>(() => new BinaryMatrix(picture, 0, 1));
            // Even with zeros, a picture one pixel high is refused.
            Assert.ThrowsAny<Exception>(() => new BinaryMatrix(new Bitmap(3, 1), 0, 0));
        }

        [Fact]
        public void AValidWeaveInterlacesEveryRowAndColumn()
        {
            Assert.True(M("10|01").IsValidWeave);
            // Row 0 of 11|01 is all ones and column 1 of 10|10 is all zeros, so neither
            // interlaces.
            Assert.False(M("11|01").IsValidWeave);
            Assert.False(M("10|10").IsValidWeave);
        }

        [Fact]
        public void DrawMatrixDrawsTenPixelCellsInPlanColours()
        {
            BinaryMatrix m = M("10|01");
            Bitmap plain = m.DrawMatrix(null);
            // Two 10-pixel cells plus one grid line per edge: 2*10+1 = 21, with lines at 0, 10 and
            // 20.
            Assert.Equal(new Size(21, 21), plain.Size);
            Assert.Equal(Color.DarkBlue.ToArgb(), plain.GetPixel(5, 5).ToArgb());
            Assert.Equal(Color.LightGray.ToArgb(), plain.GetPixel(15, 5).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), plain.GetPixel(10, 5).ToArgb());

            // a cell missing from the comparison is pink
            Bitmap compared = m.DrawMatrix(M("00|01"));
            Assert.Equal(Color.HotPink.ToArgb(), compared.GetPixel(5, 5).ToArgb());
            Assert.Equal(Color.DarkBlue.ToArgb(), compared.GetPixel(15, 15).ToArgb());
            Assert.ThrowsAny<Exception>(() => m.DrawMatrix(M("1|0")));
        }

        [Fact]
        public void DrawMatrixAsPixelsDrawsOnePixelACell()
        {
            Bitmap pixels = M("10|01").DrawMatrixAsPixels(M("00|01"));
            Assert.Equal(new Size(2, 2), pixels.Size);
            Assert.Equal(Color.HotPink.ToArgb(), pixels.GetPixel(0, 0).ToArgb());
            // Clear cells are white here, not the light gray of the grid drawing.
            Assert.Equal(Color.White.ToArgb(), pixels.GetPixel(1, 0).ToArgb());
            Assert.Equal(Color.DarkBlue.ToArgb(), pixels.GetPixel(1, 1).ToArgb());
            Assert.ThrowsAny<Exception>(() => M("10|01").DrawMatrixAsPixels(M("10")));
        }
    }
}
