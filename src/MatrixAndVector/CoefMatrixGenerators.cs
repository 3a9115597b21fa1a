/*
 * Builds square coefficient matrices of doubles. Element generator closures take row i, column j,
 * a Random and a scale avg, and return one entry. GenerateRows and GenerateRow call such a
 * generator once per cell, row by row, and turn each row into an array. A second group of
 * FSharpFunc subclasses wraps a Func<int, double, TMatrix> so it can run as an F# async:
 * AsyncGenerate joins BeginGenerate and EndGenerate through FSharpAsync.FromBeginEnd, and
 * GenerateWorkflow binds that async to ReturnMatrix. The continuation classes turn C# Actions into
 * F# success, exception and cancellation functions that return Unit. One Random is passed to every
 * element call, so the order of enumeration decides which draws each cell gets.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using NumericalData;
using MaxtrixsAndVectors;

namespace MatrixAndVector
{
    internal static class CoefMatrixGenerators
    {
        /// <summary>
        /// Wraps an Action as an F# function from a matrix to Unit, so C# code can receive a
        /// finished matrix as a success continuation.
        /// </summary>
        internal class SuccessContinuation<TMatrix> : FSharpFunc<TMatrix, Unit> where TMatrix : Matrix, new()
        {
            public Action<TMatrix> asyncSuccess;

            internal SuccessContinuation(Action<TMatrix> asyncSuccess)
            {
                this.asyncSuccess = asyncSuccess;
            }

            public override Unit Invoke(TMatrix ans)
            {
                this.asyncSuccess(ans);
                // F# represents the unit value as a null reference, so null is the Unit result
                // here and in the other continuations.
                return null;
            }
        }

        /// <summary>
        /// Same wrapping for the exception path: the Action receives the exception the workflow
        /// ended with.
        /// </summary>
        internal class FailureContinuation : FSharpFunc<Exception, Unit>
        {
            public Action<Exception> asyncFail;

            internal FailureContinuation(Action<Exception> asyncFail)
            {
                this.asyncFail = asyncFail;
            }

            public override Unit Invoke(Exception exc)
            {
                this.asyncFail(exc);
                return null;
            }
        }

        /// <summary>
        /// Same wrapping for the cancellation path, taking the OperationCanceledException.
        /// </summary>
        internal class CancelContinuation : FSharpFunc<OperationCanceledException, Unit>
        {
            public Action<OperationCanceledException> asyncCancel;

            internal CancelContinuation(Action<OperationCanceledException> asyncCancel)
            {
                this.asyncCancel = asyncCancel;
            }

            public override Unit Invoke(OperationCanceledException exc)
            {
                this.asyncCancel(exc);
                return null;
            }
        }

        /// <summary>
        /// Begin half of a Begin/End pair. FromBeginEnd with two arguments passes them as a
        /// four-tuple together with its own callback and state.
        /// </summary>
        internal class BeginGenerate<TMatrix> : FSharpFunc<Tuple<int, double, AsyncCallback, object>, IAsyncResult> where TMatrix : Matrix, new()
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Func<int, double, TMatrix> genMethod;

            internal BeginGenerate(Func<int, double, TMatrix> genMethod)
            {
                this.genMethod = genMethod;
            }

            public override IAsyncResult Invoke(Tuple<int, double, AsyncCallback, object> tupledArg)
            {
                int dim = tupledArg.Item1;
                double avg = tupledArg.Item2;
                AsyncCallback callback = tupledArg.Item3;
                object state = tupledArg.Item4;
                // Starts genMethod asynchronously through the delegate's BeginInvoke. The returned
                // IAsyncResult is what EndGenerate later receives.
                return this.genMethod.BeginInvoke(dim, avg, callback, state);
            }
        }

        internal class EndGenerate<TMatrix> : FSharpFunc<IAsyncResult, TMatrix> where TMatrix : Matrix, new()
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Func<int, double, TMatrix> genMethod;

            internal EndGenerate(Func<int, double, TMatrix> genMethod)
            {
                this.genMethod = genMethod;
            }

            /// <summary>
            /// EndInvoke waits until genMethod finishes and returns its matrix. An exception thrown
            /// by genMethod surfaces here.
            /// </summary>
            public override TMatrix Invoke(IAsyncResult result)
            {
                return this.genMethod.EndInvoke(result);
            }
        }

        internal class AsyncGenerate<TMatrix> : FSharpFunc<Tuple<int, double>, FSharpAsync<TMatrix>> where TMatrix : Matrix, new()
        {
            public Func<int, double, TMatrix> genMethod;

            internal AsyncGenerate(Func<int, double, TMatrix> genMethod)
            {
                this.genMethod = genMethod;
            }

            /// <summary>
            /// Builds a fresh FSharpAsync on each call, without running anything yet. Generation
            /// starts only when the async is run.
            /// </summary>
            public override FSharpAsync<TMatrix> Invoke(Tuple<int, double> tupledArg)
            {
                int dim = tupledArg.Item1;
                double avg = tupledArg.Item2;
                // Begin and End are built from the same genMethod, because EndInvoke must be
                // called on the delegate that began the call.
                BeginGenerate<TMatrix> beginAction = new BeginGenerate<TMatrix>(this.genMethod);
                EndGenerate<TMatrix> endAction = new EndGenerate<TMatrix>(this.genMethod);
                // The final null stands for F# None, so no cancel action is supplied.
                return FSharpAsync.FromBeginEnd<int, double, TMatrix>(dim, avg, beginAction, endAction, null);
            }
        }

        /// <summary>
        /// Lifts an already generated matrix back into an async through builder.Return.
        /// GenerateWorkflow uses it as the continuation of Bind.
        /// </summary>
        [Serializable]
        internal class ReturnMatrix<TMatrix> : FSharpFunc<TMatrix, FSharpAsync<TMatrix>> where TMatrix : Matrix, new()
        {
            public FSharpAsyncBuilder builder;

            internal ReturnMatrix(FSharpAsyncBuilder builder)
            {
                this.builder = builder;
            }

            public override FSharpAsync<TMatrix> Invoke(TMatrix matrix)
            {
                return this.builder.Return<TMatrix>(matrix);
            }
        }

        /// <summary>
        /// Holds dim, avg and the async generator so that nothing starts until Invoke is called
        /// with unit.
        /// </summary>
        [Serializable]
        internal class GenerateWorkflow<TMatrix> : FSharpFunc<Unit, FSharpAsync<TMatrix>> where TMatrix : Matrix, new()
        {
            public int dim;

            public double avg;

            public FSharpFunc<Tuple<int, double>, FSharpAsync<TMatrix>> asyncGenerate;

            public FSharpAsyncBuilder builder;

            internal GenerateWorkflow(int dim, double avg, FSharpFunc<Tuple<int, double>, FSharpAsync<TMatrix>> asyncGenerate, FSharpAsyncBuilder builder)
            {
                this.dim = dim;
                this.avg = avg;
                this.asyncGenerate = asyncGenerate;
                this.builder = builder;
            }

            public override FSharpAsync<TMatrix> Invoke(Unit unitVar)
            {
                // Bind runs the generation async and passes its matrix to ReturnMatrix, so the
                // workflow's result is the generated matrix itself.
                return this.builder.Bind<TMatrix, TMatrix>(this.asyncGenerate.Invoke(new Tuple<int, double>(this.dim, this.avg)), new ReturnMatrix<TMatrix>(this.builder));
            }
        }

        /// Yields the elements of row i, one generator call per column
        internal static IEnumerable<double> GenerateRow(int dim, double avg, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Random, FSharpFunc<double, double>>>> elemGenerator, Random ran, int i)
        {
            // Row index i stays fixed while j walks the columns. A dim of zero or less yields an
            // empty row.
            for (int j = 0; j < dim; j++)
            {
                // InvokeFast applies the curried generator to i, j, ran and avg in one step. For
                // generators derived from OptimizedClosures, like the element classes below, it
                // reaches their four-argument Invoke directly.
                yield return FSharpFunc<int, int>.InvokeFast<Random, double, double>(elemGenerator, i, j, ran, avg);
            }
        }

        /// Yields every row of the matrix as an array
        internal static IEnumerable<double[]> GenerateRows(int dim, double avg, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Random, FSharpFunc<double, double>>>> elemGenerator, Random ran)
        {
            for (int i = 0; i < dim; i++)
            {
                // ToArray forces row i at once, so its random draws all happen before those of row
                // i+1. The outer sequence stays lazy, so rows are produced only as the caller
                // enumerates. For example, dim 3 gives three arrays of length 3.
                yield return SeqModule.ToArray<double>(GenerateRow(dim, avg, elemGenerator, ran, i));
            }
        }

        /// Unit matrix element
        [Serializable]
        internal class UnitElement : OptimizedClosures.FSharpFunc<int, int, Random, double, double>
        {
            internal UnitElement()
            {
            }

            public override double Invoke(int i, int j, Random ran, double avg)
            {
                // Ignores ran and avg and makes no draw: 1 on the diagonal, 0 elsewhere.
                if (i == j)
                {
                    return 1d;
                }
                return 0d;
            }
        }

        /// Uniformly distributed element in [-avg, avg)
        [Serializable]
        internal class UniformElement : OptimizedClosures.FSharpFunc<int, int, Random, double, double>
        {
            internal UniformElement()
            {
            }

            public override double Invoke(int i, int j, Random ran, double avg)
            {
                // NextDouble is in [0, 1). For example, avg 2 and a draw of 0.25 give 4 * 0.25 - 2
                // = -1.
                return avg * 2d * ran.NextDouble() - avg;
            }
        }

        /// Uniformly distributed element that is zero with a probability of about 20 percent
        [Serializable]
        internal class SparseElement : OptimizedClosures.FSharpFunc<int, int, Random, double, double>
        {
            internal SparseElement()
            {
            }

            public override double Invoke(int i, int j, Random ran, double avg)
            {
                double chance = ran.NextDouble();
                // A draw above 0.8 happens about one time in five. A zero element costs one draw,
                // a nonzero element costs two.
                if (chance > 0.8)
                {
                    return 0d;
                }
                return avg * 2d * ran.NextDouble() - avg;
            }
        }

        /// Uniformly distributed element whose diagonal may be zero
        [Serializable]
        internal class SparseDiagonalElement : OptimizedClosures.FSharpFunc<int, int, Random, double, double>
        {
            internal SparseDiagonalElement()
            {
            }

            public override double Invoke(int i, int j, Random ran, double avg)
            {
                if (i == j)
                {
                    double chance = ran.NextDouble();
                    if (chance > 0.8)
                    {
                        return 0d;
                    }
                    // Reuses chance as the value, and chance is at most 0.8 here, so a nonzero
                    // diagonal entry lies in [-avg, 0.6 avg]. For example, avg 1 and chance 0.5
                    // give 0.
                    return avg * 2d * chance - avg;
                }
                return avg * 2d * ran.NextDouble() - avg;
            }
        }

        /// Diagonal matrix element in [-avg, avg)
        [Serializable]
        internal class DiagonalElement : OptimizedClosures.FSharpFunc<int, int, Random, double, double>
        {
            internal DiagonalElement()
            {
            }

            public override double Invoke(int i, int j, Random ran, double avg)
            {
                if (i != j)
                {
                    // Off-diagonal zeros make no draw, so only dim draws are used for the whole
                    // matrix.
                    return 0d;
                }
                return avg * 2d * ran.NextDouble() - avg;
            }
        }

        /// Positive diagonal matrix element
        [Serializable]
        internal class PositiveDiagonalElement : OptimizedClosures.FSharpFunc<int, int, Random, double, double>
        {
            internal PositiveDiagonalElement()
            {
            }

            public override double Invoke(int i, int j, Random ran, double avg)
            {
                if (i != j)
                {
                    return 0d;
                }
                // The result lies in [0.1, avg + 0.1) for positive avg, so the diagonal is never
                // zero. For example, avg 2 and a draw of 0.5 give 1.1.
                return ran.NextDouble() * avg + 0.1;
            }
        }

        /// Element whose diagonal is scaled by the dimension
        [Serializable]
        internal class DominantDiagonalElement : OptimizedClosures.FSharpFunc<int, int, Random, double, double>
        {
            /// <summary>
            /// Dimension captured at construction. It scales only the diagonal entries.
            /// </summary>
            public int dim;

            internal DominantDiagonalElement(int dim)
            {
                this.dim = dim;
            }

            public override double Invoke(int i, int j, Random ran, double avg)
            {
                if (i != j)
                {
                    return avg * 2d * ran.NextDouble() - avg;
                }
                // Diagonal entries lie in [-avg, (2 dim - 1) avg) for positive avg. For example,
                // dim 4, avg 1 and a draw of 0.75 give 8 * 0.75 - 1 = 5. Off-diagonal entries stay
                // in [-avg, avg).
                return avg * this.dim * 2d * ran.NextDouble() - avg;
            }
        }

        /// Yields rows that hold their largest element at the index given by the distribution array
        internal static IEnumerable<double[]> GenerateDistributedRows(double avg, int[] distributionArray, Random ran, int dim)
        {
            // Each of the first dim entries of distributionArray must be a column index in [0,
            // dim), or the assignment below throws. The array must also hold at least dim entries.
            for (int i = 0; i < dim; i++)
            {
                int maxIndex = distributionArray[i];
                // maxElem lies in [0, dim * avg). For example, dim 3, avg 2 and a draw of 0.5 give
                // 3. It is passed to en and then written at column maxIndex.
                double maxElem = dim * ran.NextDouble() * avg;
                double[] randomArray = ExtensionMethods.en(dim, maxElem);
                randomArray[maxIndex] = maxElem;
                // Rows are yielded lazily, so the Random draws happen only as the caller
                // enumerates.
                yield return randomArray;
            }
        }

        /// Yields the indices 0 .. dim - 1
        internal static IEnumerable<int> IndexSequence(int dim)
        {
            // Lazy sequence 0, 1, ..., dim - 1. It is empty when dim is zero or negative.
            for (int i = 0; i < dim; i++)
            {
                yield return i;
            }
        }

        /// Yields the indices 0 .. dim - 1
        internal static IEnumerable<int> DistributionIndexSequence(int dim)
        {
            // Yields the same sequence as IndexSequence, lazily, and is empty for dim of zero or
            // less.
            for (int i = 0; i < dim; i++)
            {
                yield return i;
            }
        }
    }
}
