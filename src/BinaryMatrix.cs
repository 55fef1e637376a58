/*
 * Holds a rectangular boolean grid and supplies what the weave code needs: bounds-tolerant element
 * access, resizing, transposing, a boolean matrix product, row and column equality, and bitmap
 * conversion. GetElement and SetElement never throw on a bad index, while CompareRows,
 * CompareColumns and IsValidWeave index the array directly. Bitmap import turns dark, opaque
 * pixels into true. The two drawing methods paint true cells dark blue, or hot pink where a
 * compared matrix of equal size holds false.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace ReinforcedWeave
{
   [Serializable]
    public class BinaryMatrix
    {
        /// <summary>
        /// Indexed [row, column]; every constructor leaves it at least 1 by 1.
        /// </summary>
        bool[,] internalMatrix;
        public BinaryMatrix()
        {
            internalMatrix = new bool[1, 1];
            internalMatrix[0, 0] = false;
        }
        public BinaryMatrix(int rows, int columns)
        {
            // Zero or negative sizes throw, which keeps Rows and Columns at least 1.
            if (rows < 1 || columns < 1)
            {
                throw (new Exception());
            }
            internalMatrix = new bool[rows, columns];
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < columns; j++)
                {
                    internalMatrix[i, j] = false;
                }
            }
        }
        public BinaryMatrix Duplicate()
        {
            // Copies the values into a new array, so changes to the copy leave this matrix
            // untouched.
            BinaryMatrix _result = new BinaryMatrix(Rows, Columns);
            for (int x = 0; x < Rows; x++)
                for (int y = 0; y < Columns; y++)
                    _result.internalMatrix[x, y] = internalMatrix[x, y];

            return (_result);
        }


        public int Rows
        {
            get
            {
                return (internalMatrix.GetLength(0));

            }
            set
            {
                // Values below 1 or equal to the current size are ignored. Otherwise the grid is
                // rebuilt at the new height, keeping the overlapping rows and leaving added rows
                // false.
                if (value >= 1 && value != Rows)
                {
                    BinaryMatrix _temp = new BinaryMatrix(value, Columns);
                    for (int i = 0; i < (Rows < value ? Rows : value); i++)
                    {
                        for (int j = 0; j < Columns; j++)
                        {
                            _temp.SetElement(i, j, GetElement(i, j));
                        }
                    }
                    internalMatrix = _temp.internalMatrix;
                }
            }
        }
        public int Columns
        {
            get
            {
                return (internalMatrix.GetLength(1));

            }
            set
            {
                // As with Rows, the overlapping columns are kept and added ones start false.
                if (value >= 1 && value != Columns)
                {
                    BinaryMatrix _temp = new BinaryMatrix(Rows, value);
                    for (int i = 0; i < Rows; i++)
                    {
                        for (int j = 0; j < (Columns < value ? Columns : value); j++)
                        {
                            _temp.SetElement(i, j, GetElement(i, j));
                        }
                    }
                    internalMatrix = _temp.internalMatrix;
                }
            }
        }
        public bool GetElement(int i, int j)
        {
            // Out-of-range indices are caught and read as false, so callers may probe outside the
            // grid.
            try
            {
                return (internalMatrix[i, j]);
            }
            catch
            {
                return (false);
            }
        }
        public void SetElement(int i, int j, bool value)
        {
            // Writes outside the grid are dropped without error.
            try
            {
                internalMatrix[i, j] = value;
            }
            catch
            { }
        }
        public BinaryMatrix Transpose()
        {
            BinaryMatrix _temp = new BinaryMatrix(Columns, Rows);
            for (int i = 0; i < _temp.Rows; i++)
            {
                for (int j = 0; j < _temp.Columns; j++)
                {
                    _temp.SetElement(i, j, GetElement(j, i));
                }
            }
            return (_temp);
        }

        public static BinaryMatrix operator *(BinaryMatrix left, BinaryMatrix right)
        {
            BinaryMatrix _result;
            // Cell (i, j) is the OR over m of left[i, m] AND right[m, j]; mismatched inner sizes
            // throw. Example: row 1 0 times column 0 1 gives false, since no m is true in both.
            if (left.Columns != right.Rows)
                throw (new Exception());
            _result = new BinaryMatrix(left.Rows, right.Columns);
            for (int i = 0; i < _result.Rows; i++)
                for (int j = 0; j < _result.Columns; j++)
                    for (int m = 0; m < left.Columns; m++)
                        _result.internalMatrix[i, j] |= (left.internalMatrix[i, m] & right.internalMatrix[m, j]);
            return (_result);
        }
        public bool CompareColumns(int i, int j)
        {
            // Indexes the array directly, so an out-of-range column throws, unlike GetElement.
            for (int k = 0; k < Rows; k++)
            {
                if (internalMatrix[k, i] != internalMatrix[k, j])
                {
                    return (false);
                }
            }
            return (true);
        }
        public bool CompareRows(int i, int j)
        {
            for (int k = 0; k < Columns; k++)
            {
                if (internalMatrix[i, k] != internalMatrix[j, k])
                {
                    return (false);
                }
            }
            return (true);
        }
        public Bitmap DrawMatrix(BinaryMatrix compareMatrix)
        {
            if (compareMatrix != null)
            {
                if (Rows != compareMatrix.Rows || Columns != compareMatrix.Columns)
                {
                    throw (new Exception());
                }
            }


            // Each cell takes 10 pixels, and the extra pixel closes the last border, so a 3 by 2
            // matrix gives a 31 by 21 bitmap.
            Bitmap _result = new Bitmap(Columns * 10 + 1, Rows * 10 + 1);
            Graphics _g = Graphics.FromImage(_result);
            // One pen draws every cell border; the pen and the Graphics are disposed at the end.
            Pen _p = new Pen(Color.Black);
            _p.Width = 1;
            for (int i = 0; i < Columns; i++)
            {
                for (int j = 0; j < Rows; j++)
                {
                    bool value = GetElement(j, i);
                    // With no compare matrix, compare stays true, so no cell is drawn hot pink.
                    bool compare = true;

                    if (compareMatrix != null)
                    {
                        compare = compareMatrix.GetElement(j, i);
                    }

                    Brush _b;
                    // Hot pink marks cells true here but false in compareMatrix. Cells false here
                    // are light gray whatever compareMatrix holds.
                    if (value && !compare)
                        _b = Brushes.HotPink;
                    else if (value)
                        _b = Brushes.DarkBlue;
                    else
                        _b = Brushes.LightGray;

                    _g.DrawRectangle(_p, i * 10, j * 10, 10, 10);
                    // The fill starts one pixel inside the 10-pixel outline, leaving a 1-pixel
                    // border line between cells.
                    _g.FillRectangle(_b, i * 10 + 1, j * 10 + 1, 9, 9);
                }
            }
            _p.Dispose();
            _g.Dispose();
            return (_result);
        }
        public Bitmap DrawMatrixAsPixels(BinaryMatrix compareMatrix)
        {
            if (compareMatrix != null)
            {
                if (Rows != compareMatrix.Rows || Columns != compareMatrix.Columns)
                {
                    throw (new Exception());
                }
            }
            // One pixel per cell, with x for column and y for row; false cells are white here
            // rather than light gray.
            Bitmap _result = new Bitmap(Columns, Rows);
            for (int i = 0; i < Columns; i++)
            {
                for (int j = 0; j < Rows; j++)
                {
                    bool value = GetElement(j, i);
                    bool compare = true;

                    if (compareMatrix != null)
                    {
                        compare = compareMatrix.GetElement(j, i);
                    }

                    if (value && !compare)
                        _result.SetPixel(i, j, Color.HotPink);
                    else if (value)
                        _result.SetPixel(i, j, Color.DarkBlue);
                    else
                        _result.SetPixel(i, j, Color.White);
                    
                }
            }
            return (_result);
        }
        private static bool ConvertColorToBool(Color c)
        {
            byte alpha = c.A;
            byte red = c.R;
            byte green = c.G;
            byte blue = c.B;

            // Pixels more than half transparent read as false.
            if (alpha < 127)
                return (false);
            // Any channel at 191 or above reads as false, so only dark, opaque pixels count as
            // true.
            if (red >= 191 || green >= 191 || blue >= 191)
                return (false);
            // Catches colors whose channels are each below 191 but have a large sum, such as 180,
            // 180 and 160, which total 520.
            if (red + green + blue > 510)
                return (false);
            return (true);
        }

        public BinaryMatrix(Bitmap bit, int maxWidth, int maxHeight)
        {
            // A limit of 0 or less turns off the check for that side. Images below 2 by 2 throw.
            if (maxWidth > 0 && bit.Width > maxWidth)
                throw (new Exception());
            if (maxHeight > 0 && bit.Height > maxHeight)
                throw (new Exception());
            if (bit.Height < 2 || bit.Width < 2)
                throw (new Exception());

            internalMatrix = new bool[bit.Height, bit.Width];
            for (int i = 0; i < bit.Height; i++)
            {
                for (int j = 0; j < bit.Width; j++)
                {
                    // GetPixel takes (x, y), so column j and row i appear swapped relative to the
                    // array.
                    internalMatrix[i,j] = ConvertColorToBool(bit.GetPixel(j, i));
                }
            }
        }
        public bool IsValidWeave
        {
            get
            {
                // all rows contain at least 1 over and 1 under
                // all columns contain at least 1 over and 1 under
                bool _result = true;
                // A single-row or single-column matrix fails, since a one-cell line can't hold
                // both values.
                for (int i = 0; i < Rows; i++)
                {
                    int under = 0;
                    int over = 0;
                    for (int j = 0; j < Columns; j++)
                    {
                        if (internalMatrix[i, j])
                            over++;
                        else
                            under++;
                    }
                    if (under == 0 || over == 0)
                    {
                        _result = false;
                        break;
                    }
                }
                for (int i = 0; i < Columns; i++)
                {
                    int under = 0;
                    int over = 0;
                    for (int j = 0; j < Rows; j++)
                    {
                        if (internalMatrix[j, i])
                            over++;
                        else
                            under++;
                    }
                    if (under == 0 || over == 0)
                    {
                        _result = false;
                        break;
                    }
                }
                return (_result);
            }
        }
    }
}
