/*
 * Tests SquareMatrix arithmetic, its diagonal helpers, the determinant for sizes 1 to 4, and its
 * errors, comparing results through InnerArray.
 */
using System;
using NumericalData;
using NumericalData.Exceptions;
using Xunit;

namespace NumericalData.Tests
{
    public class SquareMatrixTests
    {
        static SquareMatrix S(params double[][] rows) => new SquareMatrix(rows);
        static double[] R(params double[] xs) => xs;

        [Fact]
        public void SquareMatrixOperations()
        {
            var a = S(R(1, 2), R(3, 4));
            var b = S(R(0, 1), R(1, 0));
            Assert.Equal(2, a.Dimention);
            Assert.Equal(R(1, 4), a.DiagonalVector.InnerArray);

            SquareMatrix sum = a + b, diff = a - b, prod = a * b, times = a * 2, times2 = 2 * a, div = a / 2;
            Assert.Equal(new[] { R(1, 3), R(4, 4) }, sum.InnerArray);
            Assert.Equal(new[] { R(1, 1), R(2, 4) }, diff.InnerArray);
            // Multiplying on the right by [[0, 1], [1, 0]] swaps columns, so [[1, 2], [3, 4]]
            // becomes [[2, 1], [4, 3]].
            Assert.Equal(new[] { R(2, 1), R(4, 3) }, prod.InnerArray);
            Assert.Equal(new[] { R(2, 4), R(6, 8) }, times.InnerArray);
            Assert.Equal(times.InnerArray, times2.InnerArray);
            Assert.Equal(new[] { R(0.5, 1), R(1.5, 2) }, div.InnerArray);

            SquareMatrix.op_AtMultiply(a, 4);
            SquareMatrix.op_AtMultiply(0.5, a);
            SquareMatrix.op_AtDivide(a, 2);
            Assert.Equal(new[] { R(1, 2), R(3, 4) }, a.InnerArray);
            Assert.Throws<MatrixDivisionByZeroException>(() => a / 0);
            Assert.Throws<MatrixDivisionByZeroException>(() => SquareMatrix.op_AtDivide(a, 0));

            var inversed = SquareMatrix.GetMatrixWithInversedDiagonal(S(R(4, 2), R(3, 0.5)));
            // Only the diagonal entries become reciprocals, 4 → 0.25 and 0.5 → 2, while the
            // off-diagonal 2 and 3 stay.
            Assert.Equal(new[] { R(0.25, 2), R(3, 2) }, inversed.InnerArray);
            // GetMatrixAsDiagonal keeps the diagonal 1 and 4 and zeroes the rest.
            Assert.Equal(new[] { R(1, 0), R(0, 4) }, SquareMatrix.GetMatrixAsDiagonal(a).InnerArray);

            var clone = a.Clone();
            clone[0, 0] = 100;
            Matrix plain = a.ToMatrix();
            Assert.IsNotType<SquareMatrix>(plain);
            Assert.Equal(new[] { R(1, 2), R(3, 4) }, plain.InnerArray);
        }

        /// <summary>
        /// The 3×3 case is 1(50−48) − 2(40−42) + 3(32−35) = −3. In the 4×4 case rows 1 and 2 hold
        /// only 3 and 4, which leaves 12·(2·5 − 1·1) = 108.
        /// </summary>
        [Theory]
        [InlineData(1, new double[] { 5 }, 5)]
        [InlineData(2, new double[] { 1, 2, 3, 4 }, -2)]
        [InlineData(3, new double[] { 1, 2, 3, 4, 5, 6, 7, 8, 10 }, -3)]
        [InlineData(4, new double[] { 2, 0, 0, 1, 0, 3, 0, 0, 0, 0, 4, 0, 1, 0, 0, 5 }, 108)]
        public void DeterminantExpandsAlongTheFirstRow(int n, double[] flat, double expected)
        {
            // The flat data is cut into n rows of n, with row i taking elements i·n through i·n +
            // n − 1.
            var rows = new double[n][];
            for (int i = 0; i < n; i++)
            {
                rows[i] = new double[n];
                Array.Copy(flat, i * n, rows[i], 0, n);
            }
            Assert.Equal(expected, new SquareMatrix(rows).Determinant, 9);
        }

        [Fact]
        public void SquareMatrixErrors()
        {
            Assert.Throws<SquareMatrixConstructorArrayDimentionsException>(() => S(R(1, 2)));
            Assert.Throws<SquareMatrixDiagonalMatrixDivisionByZeroException>(
                () => SquareMatrix.GetMatrixWithInversedDiagonal(S(R(1, 2), R(3, 0))));

            // Diagonal entries of 1e-200 are tiny but nonzero, so no exception is thrown, and the
            // reciprocal 1e200 is checked with an absolute tolerance of 1e186.
            var tiny = SquareMatrix.GetMatrixWithInversedDiagonal(S(R(1e-200, 0), R(0, 1e-200)));
            Assert.Equal(1e200, tiny[1, 1], 1e186);
        }
    }
}
