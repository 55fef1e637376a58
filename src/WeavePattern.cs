/*
 * Keeps two sets of four related matrices, W, H, L and P, and recomputes them from whichever side
 * the flags mark as the source. Calculate derives set 1 from W1 when DrawFromWeave is true, and
 * otherwise rebuilds W1 from L1, P1 and H1. Set 2 copies set 1 unless UsePegplan and MakeThick are
 * both on, in which case P2 enters the product.
 */
using System;

namespace ReinforcedWeave
{
   [Serializable]
    public class WeavePattern
    {
        public bool DrawFromWeave;
        public bool UseSingleTreadling;
        bool makeThick;
        public bool UsePegplan;
        public int ThickCount;

        public BinaryMatrix matrixW1;
        public BinaryMatrix matrixH1;
        public BinaryMatrix matrixP1;
        public BinaryMatrix matrixL1;
        public BinaryMatrix matrixW2;
        public BinaryMatrix matrixH2;
        public BinaryMatrix matrixP2;
        public BinaryMatrix matrixL2;
        public bool MakeThick {
            get { return (makeThick); }
            // Turning it on rebuilds matrixP2 from H1's row count and the current ThickCount, so
            // ThickCount should be set first. Turning it off leaves matrixP2 as it is.
            set { if (value)
                {
                    makeThick = true;
                    RestoreMatrixP2();
                }

                else
                    makeThick = false;
                }}
        public WeavePattern(BinaryMatrix matrixW, bool makeDouble)
        {
            DrawFromWeave = true;
            UseSingleTreadling = true;
            UsePegplan = true;
            // Runs before ThickCount is set, and false skips the P2 rebuild.
            MakeThick = false;
            ThickCount = 1;
            matrixW1 = matrixW.Duplicate();
            matrixH1 = Algorithm.MakeMatrixH(matrixW1);
            matrixL1 = Algorithm.MakeMatrixL(matrixW1);
            matrixP1 = Algorithm.MakeMatrixPNormal(matrixH1, matrixL1, matrixW1);
            matrixH2 = matrixH1.Duplicate();
            matrixL2 = matrixL1.Duplicate();
            matrixP2 = matrixP1.Duplicate();
            matrixW2 = matrixW1.Duplicate();
        }
        public void RestoreMatrixP2()
        {
            matrixP2 = Algorithm.MakeMatrixPN(matrixH1.Rows, ThickCount);
        }
        public void Calculate()
        {
            if (UsePegplan)
            {
                if (DrawFromWeave)
                {
                    matrixW1 = matrixW1.Duplicate();
                    matrixH1 = Algorithm.MakeMatrixH(matrixW1);
                    matrixP1 = Algorithm.MakeMatrixP(matrixH1.Rows);
                    // W (rows by columns) times H transposed (columns by groups) times P1 gives
                    // rows by groups.
                    matrixL1 = matrixW1 * matrixH1.Transpose() * matrixP1;
                }
                else
                {
                    // P1 is its own transpose and inverse, so if set 1 is unchanged since the
                    // branch above, this rebuilds the same W1.
                    matrixW1 = matrixL1 * matrixP1.Transpose() * matrixH1;
                }
                if (MakeThick)
                {
                    if (DrawFromWeave)
                    {
                        // P2 is regenerated only when drawing from the weave; otherwise the
                        // existing P2 is kept.
                        matrixP2 = Algorithm.MakeMatrixPN(matrixH1.Rows, ThickCount);
                    }
                    matrixH2 = matrixH1.Duplicate();
                    matrixL2 = (matrixP2 * matrixP1 * matrixL1.Transpose()).Transpose();
                    matrixW2 = matrixL2 * matrixP1.Transpose() * matrixH2;
                }
                else
                {
                    matrixH2 = matrixH1.Duplicate();
                    matrixL2 = matrixL1.Duplicate();
                    matrixP2 = matrixP1.Duplicate();
                    matrixW2 = matrixW1.Duplicate();
                }
            }
            else
            {
                if (DrawFromWeave)
                {
                    matrixW1 = matrixW1.Duplicate();
                    matrixH1 = Algorithm.MakeMatrixH(matrixW1);
                    matrixL1 = Algorithm.MakeMatrixL(matrixW1);
                    matrixP1 = Algorithm.MakeMatrixPNormal(matrixH1, matrixL1, matrixW1);
                }
                else
                {
                    matrixW1 = matrixL1 * matrixP1.Transpose() * matrixH1;
                }

                matrixH2 = matrixH1.Duplicate();
                matrixL2 = matrixL1.Duplicate();
                matrixP2 = matrixP1.Duplicate();
                matrixW2 = matrixW1.Duplicate();
            }
        }
    }

    /// <summary>
    /// A pattern file holds a WeavePattern and its BinaryMatrix plans; File > Open refuses any
    /// other type before an object of it is built.
    /// </summary>
    class PatternBinder : System.Runtime.Serialization.SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Only the full type name is checked. assemblyName is ignored, and the type is looked
            // up in the assembly that defines WeavePattern.
            if (typeName != typeof(WeavePattern).FullName && typeName != typeof(BinaryMatrix).FullName)
            {
                throw (new System.Runtime.Serialization.SerializationException(typeName));
            }
            return (typeof(WeavePattern).Assembly.GetType(typeName));
        }
    }
}
