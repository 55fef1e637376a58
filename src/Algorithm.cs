/*
 * Builds the matrices that factor a BinaryMatrix pattern W and the square matrices that join them.
 * MakeMatrixH groups identical columns of W and MakeMatrixL groups identical rows, each marking
 * every column (H) or row (L) with a single true in the slot of its group. MakeMatrixPNormal
 * multiplies H, W transposed and L into a grid linking column groups to row groups. The three
 * MakeMatrixP variants build count-by-count patterns from the anti-diagonal.
 */
using System;

namespace ReinforcedWeave
{
    public class Algorithm
    {
        public static BinaryMatrix MakeMatrixH(BinaryMatrix matrixW)
        {
            // Count of distinct column groups so far; column 0 always opens group 0, set just
            // below.
            int matrixH_rows = 1;
            if (matrixW.Rows < 2 || matrixW.Columns < 2)
            {
                throw(new Exception());
            }
            // Sized for every column being distinct; the unused rows are cut away at the end.
            BinaryMatrix matrixH = new BinaryMatrix(matrixW.Columns, matrixW.Columns);
            matrixH.SetElement(0, 0, true);
            int i, j, k;
            bool foundDupe;
            for (i = 1; i < matrixW.Columns; i++)
            {
                foundDupe = false;
                for (j = 0; j < i; j++)
                {
                    // Column i equals an earlier column j, so it joins j's group by marking the
                    // row that holds j's single true. Example: with c2 equal to c0, column 1 opens
                    // row 1 and column 2 reuses row 0, giving rows 1 0 1 and 0 1 0.
                    if (matrixW.CompareColumns(i, j))
                    {
                        k = -1;
                        for (int l = 0; l < matrixH_rows; l++)
                        {
                            if (matrixH.GetElement(l, j))
                            {
                                k = l;
                                break;
                            }
                        }
                        matrixH.SetElement(k, i, true);
                        foundDupe = true;
                        break;
                    }
                }
                // No earlier column matched, so column i opens the next row as a new group.
                if (!foundDupe)
                {
                    matrixH.SetElement(matrixH_rows, i, true);
                    matrixH_rows++;
                }
            }
            // Copies only the used rows into a matrix of exact height.
            BinaryMatrix _h = new BinaryMatrix(matrixH_rows, matrixW.Columns);
            for (int l = 0; l < _h.Rows; l++)
            {
                for (int m = 0; m < _h.Columns; m++)
                {
                    _h.SetElement(l, m, matrixH.GetElement(l, m));
                }
            }
            return _h;
        }
        public static BinaryMatrix MakeMatrixP(int count)
        {
            // Column i is true only in row count-1-i, so for count 3 the trues are (2,0), (1,1)
            // and (0,2).
            BinaryMatrix _result = new BinaryMatrix(count, count);
            for (int i = 0; i < count; i++)
                _result.SetElement(count - 1 - i, i, true);

            return _result;
        }
        public static BinaryMatrix MakeMatrixP2(int count)
        {
            BinaryMatrix _result = new BinaryMatrix(count, count);
            for (int i = 0; i < count; i++)
                _result.SetElement(count - 1 - i, i, true);
            // Adds the diagonal just above the anti-diagonal, then the bottom-right corner so the
            // last column also has two trues.
            for (int i = 0; i < count - 1; i++)
                _result.SetElement(count - 2 - i, i, true);
            _result.SetElement(count - 1, count - 1, true);
            return (_result);
        }
        public static BinaryMatrix MakeMatrixPN(int count, int thickness)
        {
            if (thickness < 1)
                thickness = 1;
            BinaryMatrix _m = new BinaryMatrix(count, count);
            int row;
            for (int i = 0; i < count; i++)
            {
                for (int j = 0; j < thickness; j++)
                {
                    // Column i gets thickness trues from row count-1-i upward, wrapping to the
                    // bottom. C# % keeps the sign, so negatives are raised by count. With count 4
                    // and thickness 2, column 3 gets row 0 and, from -1, row 3.
                    row = (count - 1 - i - j) % count;
                    if (row < 0) row += count;
                    _m.SetElement(row, i, true);
                }
            }
            if (thickness != 1)
                _m.SetElement(count - 1, count - 1, true);
            return (_m);
        }

        public static BinaryMatrix MakeMatrixPNormal(BinaryMatrix matrixH, BinaryMatrix matrixL, BinaryMatrix matrixW)
        {
            // Groups by columns, columns by rows and rows by groups give a column-group by
            // row-group result, true where W is true for that pair.
            return (matrixH * matrixW.Transpose() * matrixL);
        }
        public static BinaryMatrix MakeMatrixL(BinaryMatrix matrixW)
        {
            // Mirrors MakeMatrixH with rows and columns swapped, giving one true per row in the
            // column of its group.
            int matrixL_columns = 1;
            if (matrixW.Rows < 2 || matrixW.Columns < 2)
            {
                throw (new Exception());
            }
            BinaryMatrix matrixL = new BinaryMatrix(matrixW.Rows, matrixW.Rows);
            matrixL.SetElement(0, 0, true);
            int i, j, k;
            bool foundDupe;
            for (i = 1; i < matrixW.Rows; i++)
            {
                foundDupe = false;
                for (j = 0; j < i; j++)
                {
                    if (matrixW.CompareRows(i, j))
                    {
                        k = -1;
                        for (int l = 0; l < matrixL_columns; l++)
                        {
                            if (matrixL.GetElement(j, l))
                            {
                                k = l;
                                break;
                            }
                        }
                        matrixL.SetElement(i, k, true);
                        foundDupe = true;
                        break;
                    }
                }
                if (!foundDupe)
                {
                    matrixL.SetElement(i, matrixL_columns, true);
                    matrixL_columns++;
                }
            }
            BinaryMatrix _l = new BinaryMatrix(matrixW.Rows, matrixL_columns);
            for (int l = 0; l < _l.Rows; l++)
            {
                for (int m = 0; m < _l.Columns; m++)
                {
                    _l.SetElement(l, m, matrixL.GetElement(l, m));
                }
            }
            return _l;
        }
    }
}
