using System;
using System.Linq;
using NumericalData;
using Xunit;

namespace NumericalData.Tests
{
    public class GeneratorTests
    {
        const int Dim = 5;
        const double Avg = 2.0;

        static double OffDiagonalSum(Matrix m, int i) =>
            Enumerable.Range(0, m.ColumnsNumber).Where(j => j != i).Sum(j => Math.Abs(m[i, j]));

        static void AssertSize(Matrix m)
        {
            Assert.Equal((Dim, Dim), (m.RowsNumber, m.ColumnsNumber));
        }

        [Fact]
        public void GeneratorsGiveMatricesOfTheAskedSize()
        {
            Matrix plain = MatrixGenerators<Matrix>.GenerateSimpleMatrix(Dim, Avg);
            Assert.IsNotType<SquareMatrix>(plain);
            AssertSize(plain);
            AssertSize(MatrixGenerators<SquareMatrix>.GenerateSimpleMatrix(Dim, Avg));
            AssertSize(MatrixGenerators<SquareMatrix>.GenerateZeroEnterMatrix(Dim, Avg));
            AssertSize(MatrixGenerators<SquareMatrix>.GenerateZeroEnterOnDiagonalMatrix(Dim, Avg));

            var identity = MatrixGenerators<SquareMatrix>.IdentityMatrix(Dim);
            for (int i = 0; i < Dim; i++)
                for (int j = 0; j < Dim; j++)
                    Assert.Equal(i == j ? 1.0 : 0.0, identity[i, j]);
        }

        [Fact]
        public void DiagonalGeneratorsLeaveZerosOffTheDiagonal()
        {
            var diagonal = MatrixGenerators<SquareMatrix>.GenerateDiagonalMatrix(Dim, Avg);
            var positive = MatrixGenerators<SquareMatrix>.GeneratePositiveDiagonalMatrix(Dim, Avg);
            AssertSize(diagonal);
            AssertSize(positive);
            for (int i = 0; i < Dim; i++)
            {
                Assert.Equal(0.0, OffDiagonalSum(diagonal, i));
                Assert.Equal(0.0, OffDiagonalSum(positive, i));
                Assert.True(positive[i, i] >= 0);
            }
        }

        [Fact]
        public void DominanceGeneratorsKeepTheirDiagonalsDominant()
        {
            var strict = new[]
            {
                MatrixGenerators<SquareMatrix>.GenerateDiagonalDominateMatrix(Dim, Avg),
                MatrixGenerators<SquareMatrix>.GenerateMatrixWithDiagonalDominance(Dim, Avg),
            };
            var weak = MatrixGenerators<SquareMatrix>.GenerateMatrixWithImplicitDiagonalDominance(Dim, Avg);
            AssertSize(weak);
            for (int i = 0; i < Dim; i++)
            {
                foreach (var m in strict)
                {
                    AssertSize(m);
                    Assert.True(Math.Abs(m[i, i]) > OffDiagonalSum(m, i));
                }
                Assert.True(Math.Abs(weak[i, i]) >= OffDiagonalSum(weak, i));
            }
        }

        [Fact]
        public void LinearFreeGeneratorsGiveNonZeroDeterminants()
        {
            var free = MatrixGenerators<SquareMatrix>.GenerateLinearFreeMatrix(Dim, Avg);
            var dominant = MatrixGenerators<SquareMatrix>.GenerateDominanceDiagonalLinearFreeMatrix(Dim, Avg);
            AssertSize(free);
            AssertSize(dominant);
            Assert.NotEqual(0.0, free.Determinant);
            Assert.NotEqual(0.0, dominant.Determinant);
        }
    }
}
