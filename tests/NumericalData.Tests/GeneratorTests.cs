/*
 * Exercises the MatrixGenerators factories directly and through the callback-based
 * AsyncMatrixGenerate. GeneratorTests builds 5×5 matrices with average 2.0 and checks shape, zero
 * off-diagonal sums, strict or non-strict row dominance, and nonzero determinants.
 * AsyncGenerationTests passes a generator that can block on an event or throw. An Outcome records
 * every callback, and each test then checks that exactly one of success, fail or cancel fired.
 */
using System;
using System.Linq;
using System.Threading;
using NumericalData;
using Xunit;

namespace NumericalData.Tests
{
    public class GeneratorTests
    {
        const int Dim = 5;
        const double Avg = 2.0;

        /// <summary>
        /// Sum of the absolute values in row i without the diagonal entry; for row [4, -1, 2] and i
        /// = 0 it gives 3, the value that dominance is measured against.
        /// </summary>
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
            // A generator instantiated with plain Matrix must give exactly that type, not the
            // SquareMatrix subclass.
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
                // Zero off-diagonal sums alone do not tell the two generators apart, so the
                // positive one is also held to non-negative diagonal entries.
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
                    // Strict row dominance: |m[i,i]| must exceed the off-diagonal sum, so a row
                    // [3, 1, 2] fails while [4, 1, 2] passes.
                    Assert.True(Math.Abs(m[i, i]) > OffDiagonalSum(m, i));
                }
                // The implicit-dominance generator is held only to the non-strict form, so an
                // equal row such as [3, 1, 2] is accepted.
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

    public class AsyncGenerationTests
    {
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

        class Outcome
        {
            /// <summary>
            /// Per-outcome counters plus the total number of callbacks, updated through Interlocked
            /// so a callback arriving from another thread is counted reliably.
            /// </summary>
            public int Success, Fail, Cancel, Calls;
            public Matrix Matrix;
            public Exception Error;
            /// <summary>
            /// Done is set by the first callback of any kind and Again by any later one, which is
            /// how a duplicate callback becomes visible.
            /// </summary>
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
            public readonly ManualResetEventSlim Again = new ManualResetEventSlim();

            public void Called(ref int counter)
            {
                Interlocked.Increment(ref counter);
                (Interlocked.Increment(ref Calls) == 1 ? Done : Again).Set();
            }

            public void AssertCalledOnce(int success, int fail, int cancel)
            {
                // Waits up to ten seconds for the first callback, then gives a second one 200 ms
                // to appear before the counters are compared.
                Assert.True(Done.Wait(Timeout));
                Assert.False(Again.Wait(200));
                Assert.Equal((success, fail, cancel), (Success, Fail, Cancel));
            }
        }

        /// <summary>
        /// Starts a 3×3 generation with average 1.0 whose success, fail and cancel callbacks each
        /// record into o; the cancel test uses the returned token source.
        /// </summary>
        static CancellationTokenSource Start(Func<int, double, Matrix> genMethod, Outcome o) =>
            MatrixGenerators<Matrix>.AsyncMatrixGenerate(3, 1.0, genMethod,
                m => { o.Matrix = m; o.Called(ref o.Success); },
                e => { o.Error = e; o.Called(ref o.Fail); },
                c => o.Called(ref o.Cancel));

        [Fact]
        public void ReturnsAtOnceAndHandsOnTheMatrix()
        {
            var release = new ManualResetEventSlim();
            var o = new Outcome();
            int callerThread = Thread.CurrentThread.ManagedThreadId, genThread = callerThread;

            Start((dim, avg) =>
            {
                genThread = Thread.CurrentThread.ManagedThreadId;
                release.Wait(Timeout);
                return MatrixGenerators<Matrix>.GenerateSimpleMatrix(dim, avg);
            }, o);
            // The generator is still blocked on release here, so an unset Done shows that
            // AsyncMatrixGenerate returned before generation finished.
            Assert.False(o.Done.IsSet);
            release.Set();

            o.AssertCalledOnce(1, 0, 0);
            // The generator writes genThread before returning its matrix, so once Done is set it
            // holds the generating thread's id.
            Assert.NotEqual(callerThread, genThread);
            Assert.Equal((3, 3), (o.Matrix.RowsNumber, o.Matrix.ColumnsNumber));
        }

        [Fact]
        public void GeneratorErrorGoesToFail()
        {
            var o = new Outcome();
            var error = new InvalidOperationException("generator failed");
            Start((dim, avg) => throw error, o);

            o.AssertCalledOnce(0, 1, 0);
            Assert.Same(error, o.Error);
        }

        [Fact]
        public void CancelCallsCancelOnceAndNeverSuccess()
        {
            var release = new ManualResetEventSlim();
            var o = new Outcome();
            var source = Start((dim, avg) =>
            {
                release.Wait(Timeout);
                return MatrixGenerators<Matrix>.IdentityMatrix(dim);
            }, o);
            // Cancelling while the generator is still blocked and only then releasing it checks
            // that the identity matrix it returns never reaches the success callback.
            source.Cancel();
            release.Set();

            o.AssertCalledOnce(0, 0, 1);
        }
    }
}
