/*
 * Builds random or patterned matrices of any Matrix subtype TMatrix, either directly or on a
 * thread-pool thread through an F# async workflow. Most generators hand MatrixGenerator a curried
 * element function of row, column, a shared Random and avg, and it fills a dim by dim jagged
 * array. The linear-combination generators start from IdentityMatrix and repeatedly add scaled
 * vectors. The dominance generators build rows through
 * GenerateMatrixWithDDBasedOnDistributionArray from a per-row distribution array.
 * AsyncMatrixGenerate accepts any of these as genMethod and reports back through callbacks.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Collections;
using MaxtrixsAndVectors;

namespace NumericalData
{
    using System.Threading;

    [Serializable]
    public class MatrixGenerators<TMatrix> where TMatrix : Matrix, new()
    {
        /// <summary>
        /// Returns at once with the source that controls the started workflow. The result arrives
        /// later through exactly one of asyncSuccess, asyncFail or asyncCancel, and an exception
        /// thrown by genMethod is routed to asyncFail.
        /// </summary>
        public static CancellationTokenSource AsyncMatrixGenerate(int dim, double avg, Func<int, double, TMatrix> genMethod, Action<TMatrix> asyncSuccess, Action<Exception> asyncFail, Action<OperationCanceledException> asyncCancel)
        {
            var success = FuncConvert.FromAction(asyncSuccess);
            var fail = FuncConvert.FromAction(asyncFail);
            var cancel = FuncConvert.FromAction(asyncCancel);

            // Maps the (dim, avg) pair to a delayed async whose body calls genMethod, so no matrix
            // is built until the workflow invokes it after switching threads.
            var mReturnFunction = FuncConvert
                .FromFunc((Tuple<int, double> args) => ExtraTopLevelOperators.DefaultAsyncBuilder
                    .Delay(FuncConvert.FromFunc((Unit _) => ExtraTopLevelOperators.DefaultAsyncBuilder
                        .Return(genMethod(args.Item1, args.Item2)))));

            var builder = ExtraTopLevelOperators.DefaultAsyncBuilder;

            // SwitchToThreadPool moves the workflow off the caller's thread before genMethod runs,
            // so the call returns at once.
            FSharpAsync<TMatrix> generateTask = builder
                .Bind(FSharpAsync.SwitchToThreadPool(), FuncConvert.FromFunc((Unit _) => builder.ReturnFrom(mReturnFunction.Invoke(Tuple.Create(dim, avg)))));

            // This method keeps no reference to the source after returning it, so the caller owns
            // it, including disposing it.
            var tokenSource = new CancellationTokenSource();
            
            // The token is passed so that Cancel on the returned source reaches the workflow;
            // cancellation is only observed between async steps, so a running genMethod is not
            // interrupted, but its result is then dropped and only cancel is called.
            FSharpAsync.StartWithContinuations(generateTask, success, fail, cancel, FSharpOption<CancellationToken>.Some(tokenSource.Token));

            return tokenSource;
            
        }

        /// <summary>
        /// Evaluates elemGenerator(i)(j)(rnd)(avg) for each row i and column j in row-major order,
        /// with one Random shared by every element, so generators that draw several numbers per
        /// element still consume a single sequence. A dim of 0 yields an empty array, and a
        /// negative dim makes Enumerable.Range throw ArgumentOutOfRangeException.
        /// </summary>
        internal static TMatrix MatrixGenerator(int dim, double avg, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Random, FSharpFunc<double, double>>>> elemGenerator)
        {
            Random rnd = new Random();
            TMatrix matrToReturn = new TMatrix();

            matrToReturn.InnerArray = (from i in Enumerable.Range(0, dim)
                                       select (from j in Enumerable.Range(0, dim)
                                               select elemGenerator.Invoke(i).Invoke(j).Invoke(rnd).Invoke(avg)).ToArray()).ToArray();

            return matrToReturn;
        }


        //Метод создает единичную матрицу
        public static TMatrix IdentityMatrix(int dim)
        {
            // The element function ignores rnd and d, so the 0.0 passed as avg only fills the
            // slot; dim 2 gives [[1,0],[0,1]].
            return MatrixGenerator(dim, 0.0, FuncConvert
                .FromFunc((int i) => FuncConvert
                    .FromFunc((int j) => FuncConvert
                        .FromFunc((Random rnd) => FuncConvert
                            .FromFunc((double d) => (i != j) ? 0.0 : 1.0))))
            );
        }

        public static TMatrix GenerateSimpleMatrix(int dim, double avg)
        {
            // NextDouble is in [0, 1), so each element lies in [-avg/2, avg/2). For example, avg 4
            // and a draw of 0.75 give 3 - 2 = 1.
            return MatrixGenerator(dim, avg,
                FuncConvert.FromFunc((int i) => FuncConvert.FromFunc((int j) =>
                   FuncConvert.FromFunc((Random rnd) =>
                   FuncConvert.FromFunc((double d) => rnd.NextDouble() * d - d / 2)
                ))));
        }

        public static TMatrix GenerateZeroEnterMatrix(int dim, double avg)
        {
            return MatrixGenerator(dim, avg,
                FuncConvert.FromFunc((int i) => FuncConvert.FromFunc((int j) =>
                   FuncConvert.FromFunc((Random rnd) =>
                       FuncConvert.FromFunc((double d) =>
                       {
                           // Two draws per element: the first keeps the element with probability
                           // one half, and the second supplies its value in [-avg/2, avg/2).
                           // Otherwise the element is 0.
                           if (rnd.NextDouble() < 0.5)
                               return rnd.NextDouble() * d - d / 2;
                           return 0;
                       })))));
        }

        public static TMatrix GenerateZeroEnterOnDiagonalMatrix(int dim, double avg)
        {
            return MatrixGenerator(dim, avg,
                FuncConvert.FromFunc((int i) => FuncConvert.FromFunc((int j) =>
                   FuncConvert.FromFunc((Random rnd) =>
                       FuncConvert.FromFunc((double d) =>
                       {
                           // The random test is evaluated before i == j, so diagonal elements
                           // still consume that first draw. They always take a random value, while
                           // off-diagonal elements do so only with probability one half.
                           if (rnd.NextDouble() < 0.5 || i == j)
                               return rnd.NextDouble() * d - d / 2;
                           return 0;
                       })))));
        }

        /// <summary>
        /// Метод для создания диагональной матрицы
        /// </summary>
        public static TMatrix GenerateDiagonalMatrix(int dim, double avg)
        {
            return MatrixGenerator(dim, avg,
                FuncConvert.FromFunc((int i) => FuncConvert.FromFunc((int j) =>
                   FuncConvert.FromFunc((Random rnd) =>
                       FuncConvert.FromFunc((double d) =>
                       {
                           if (i == j)
                               //(2 * rnd.Next(0, 2) - 1) - выбираем с вероятностью
                               return rnd.NextDouble() * (2 * rnd.Next(0, 2) - 1) * d;
                           return 0;
                       })))));
        }


        public static TMatrix GeneratePositiveDiagonalMatrix(int dim, double avg)
        {
            return MatrixGenerator(dim, avg,
                FuncConvert.FromFunc((int i) => FuncConvert.FromFunc((int j) =>
                   FuncConvert.FromFunc((Random rnd) =>
                       FuncConvert.FromFunc((double d) =>
                       {
                           if (i == j)
                               return Math.Abs(rnd.NextDouble() * d);
                           return 0;
                       })))));
        }

        /// <summary>
        /// Метод генерирует матрицы с линейно зависимыми/независимыми векторами строк
        /// </summary>
        /// <param name="dim">Размерность матрицы</param>
        /// <param name="avg">Среднеарифметическое на матрице</param>
        public static TMatrix GenerateLinearFreeMatrix(int dim, double avg)
        {
            TMatrix matr = IdentityMatrix(dim); //Создаем единичную матрицу
            Random r = new Random(); //Создаем экземпляр класса рандом

            foreach (var i in Enumerable.Range(0, dim))
            {
                //Меняем строку на вектор
                var rowVector = matr.GetRowVector(i);

                foreach (var j in Enumerable.Range(0, 2 * dim + 1))
                {
                    int k = (int)(r.NextDouble() * dim);//Значение колонки
                    // d lies in [-avg/(2*dim), avg/(2*dim)). For example, avg 4, dim 2 and a draw
                    // of 0.25 give (1 - 2) / 2 = -0.5. k can equal i.
                    double d = (avg * r.NextDouble() - avg / 2) / dim; //Тот самый коэффициент

                    matr[k] = matr[k] + d * rowVector;
                }
            };

            return matr;
        }


        /// <summary>
        /// Метод генерирует матрицы с линейно зависимыми/независимыми векторами строк
        ///  с сильным преобладанием элементов на главной диагонали
        /// </summary>
        /// <param name="dim">Размерность матрицы</param>
        /// <param name="avg">Среднеарифметическое на матрице</param>
        public static TMatrix GenerateDominanceDiagonalLinearFreeMatrix(int dim, double avg)
        {
            TMatrix matr = IdentityMatrix(dim); //Создаем единичную матрицу
            Random r = new Random(); //Создаем экземпляр класса рандом

            foreach (var i in Enumerable.Range(0, dim))
            {
                //Меняем строку на вектор
                var rowVector = matr.GetRowVector(i);

                foreach (var j in Enumerable.Range(0, 2 * dim + 1))
                {
                    int k = (int)(r.NextDouble() * dim);//Значение колонки
                    // There is no -avg/2 shift here, so for positive avg d is in [0, avg/dim) and
                    // every added multiple is nonnegative.
                    double d = (avg * r.NextDouble()) / dim; //Тот самый коэффициент

                    matr[k] = matr[k] + d * rowVector;
                    // Index i also receives the same multiple on every step, and receives it twice
                    // when k equals i.
                    matr[i] = matr[i] + d * rowVector;
                }
            };

            return matr;
        }


        /// <summary>
        /// Метод генерирует матрицу с элементами на диагонали 
        /// больше, чем сумма абсолютных значений элементов в строке без 
        /// элемента на диагонали
        /// </summary>
        /// <param name="dim">Размерность матрицы</param>
        /// <param name="avg">Среднеарифметическое на матрице</param>
        public static TMatrix GenerateDiagonalDominateMatrix(int dim, double avg)
        {
            return MatrixGenerator(dim, avg, FuncConvert.FromFunc((int i) =>
                    FuncConvert.FromFunc((int j) =>
                        FuncConvert.FromFunc((Random rnd) =>
                            FuncConvert.FromFunc((double d) =>
                                { 
                                    // For positive avg, off-diagonal elements lie in [0, avg) and
                                    // diagonal ones in [avg*dim, avg*(dim+1)), mirrored for a
                                    // negative avg. The diagonal's absolute value therefore
                                    // exceeds the sum of the row's other dim - 1 absolute values.
                                    // For example, with dim 3 and avg 1 the two off-diagonals sum
                                    // below 2, while the diagonal is at least 3.
                                    if(i != j)
                                    {
                                        return rnd.NextDouble() * d;
                                    }
                                
                                    return d * dim + rnd.NextDouble() * d;
                                })))));
                
        }

        /// <summary>
        /// Первый и фиксированный способ генерации невырожденной матрицы 
        /// </summary>
        internal static TMatrix GenerateMatrixWithDDBasedOnDistributionArray(double avg, int[] distributionArray)
        {
            // One row per distributionArray entry. Each row starts as dim draws of
            // rnd.NextDouble() * avg passed through em. The element at dominantIndex becomes the
            // sum of the whole row plus |entry| * avg, because the sign test multiplies the entry
            // by its own sign. For example, avg 2, entry 1 and row [0.5, 1.2, 0.3] with i = 1 give
            // [0.5, 4.0, 0.3].
            int dim = distributionArray.Length;
            Random rnd = new Random();


            var matrToReturn = new TMatrix();

            // Array.IndexOf returns the first occurrence of str[i]. That is i unless an earlier
            // element holds the same value, in which case the earlier column receives the enlarged
            // value.
            matrToReturn.InnerArray = (from i in Enumerable.Range(0, dim)
                                       let str = ExtensionMethods.em((from j in Enumerable.Range(0, dim)
                                                                      select rnd.NextDouble() * avg).ToArray())
                                       let dominantIndex = Array.IndexOf(str, str[i])
                                       select (from k in Enumerable.Range(0, dim)
                                               let q =
                                (k == dominantIndex) ?
                                ((from p in Enumerable.Range(0, dim)
                                  select str[p]).Sum() + ((distributionArray[i] >= 0) ? +1 : -1) * distributionArray[i] * avg) :
                                str[k]
                                               select q).ToArray()).ToArray();
            return matrToReturn;
        }


        public static TMatrix GenerateMatrixWithImplicitDiagonalDominance(int dim, double avg)
        {
            var rnd = new Random();

            //Резервирование элементов для суммы двух векторов
            var ddListToSum = ExtensionMethods.em((from i in Enumerable.Range(0, dim)
                         select rnd.Next(0, 2)).ToArray());

            // Entries drawn by rnd.Next(0, 2) are 0 or 1 before em. For an entry of 0, no avg is
            // added, so that row's enlarged element is just its row sum.
            return GenerateMatrixWithDDBasedOnDistributionArray(avg, ddListToSum);
        }

        public static TMatrix GenerateMatrixWithDiagonalDominance(int dim, double avg)
        {
            //Вначале заполняем массив количеством резервов
            var ddList = (from i in Enumerable.Range(0, dim)
                          select 1).ToArray();

          
            // Every entry is 1, so when dominantIndex is i the diagonal is the row sum plus avg.
            // With positive avg it exceeds the other elements' sum by str[i] + avg.
            return GenerateMatrixWithDDBasedOnDistributionArray(avg, ddList);
        }
    }
}
