using System;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace NumericalData
{
    [Serializable]
    public class Rates
    {   

        /// <summary>
        /// Первая норма (Норма Фробениуса)
        /// </summary>
        internal static double FrobeniusRate(double[][] mass)
        {
            // Square root of the sum of squares of all elements; for [[3,0],[0,4]] this gives 5.
            return Math.Sqrt(ArrayModule.Parallel.Map(FuncConvert.FromFunc((double[] x) => x.Aggregate(0.0, (acc, el) => acc + Math.Pow(el, 2))), mass).Sum());
        }

        /// <summary>
        /// Вторая норма, добавление матрицы вектор-столбцом
        /// притом она является максимальной по всем строкам
        /// </summary>
        internal static double MRate(double[][] mass)
        {
            // This is the maximum absolute row sum; for [[1,-2],[3,0]] the rows give 3 and 3, so
            // the result is 3. An empty array makes Max throw.
            return ArrayModule.Parallel.Map(FuncConvert.FromFunc((double[] x) => x.Aggregate(0.0, (acc, el) => acc + Math.Abs(el))), mass).Max();
        }
    }
}
