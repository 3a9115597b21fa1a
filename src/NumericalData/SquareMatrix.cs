/*
 * Restricts Matrix to square jagged arrays and adds square-only operations: a recursive cofactor
 * determinant, diagonal extraction, diagonal inversion and principal minors. The arithmetic
 * operators build curried F# functions and pass them to Matrix helpers, then convert the result
 * back with ToSquareMatrix. op_AtDivide and op_AtMultiply return nothing and only call
 * Matrix.DoubleOp on the given matrix. Errors are raised through Operators.Raise.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using NumericalData.Exceptions;

namespace NumericalData
{
    [Serializable]
    [AllowNullLiteral]
    public partial class SquareMatrix : Matrix
    {
        public SquareMatrix()
        {
        }

        public SquareMatrix(double[][] mass) : base(mass)
        {
            // Runs after the base constructor has received mass. If the base constructor accepts
            // an empty outer array, _isSquareArray fails on mass[0] with IndexOutOfRangeException.
            if (!_isSquareArray(mass))
            {
                Operators.Raise<Unit>(new SquareMatrixConstructorArrayDimentionsException());
            }
        }

        public int Dimention
        {
            get
            {
                return RowsNumber;
            }
        }

        //Вычисление определителя квадратной матрицы
        public double Determinant
        {
            get
            {
                // Declared as null first so the lambda can call itself recursively.
                Func<double[][], double> computeDeterminant = null;
                computeDeterminant = (arr) =>
                {
                // Laplace expansion along the first row: strToSum[i] times the minor without row 0
                // and column i, signed + for even i and - for odd i. The cost grows factorially.
                // For example, [[1,2,3],[0,1,4],[5,6,0]] gives 1*(-24) - 2*(-20) + 3*(-5) = 1.
                if (arr.Length == 1)
                {
                    return arr[0][0];
                }
                else if (arr.Length == 0)
                {
                    return 0.0;
                }
                else if (arr.Length == 2)
                {
                    return arr[0][0] * arr[1][1] - arr[0][1] * arr[1][0];
                }
                else
                {
                    double[] strToSum = arr[0];
                    // Rebinding arr changes only the lambda's parameter; Skip(1).ToArray builds a
                    // new outer array.
                    arr = arr.Skip(1).ToArray();

                    double sum = 0;

                    for (int i = 0; i < strToSum.Length; i++)
                    {
                        // The index filter builds new row arrays without column i, so the
                        // recursion never writes into InnerArray.
                        var s = arr.Select(l => l.Where((el, k) => k != i).ToArray()).ToArray();

                        if (i % 2 == 0)
                        {
                            sum += strToSum[i] * computeDeterminant(s);
                        }
                        else
                        {
                            sum += (-strToSum[i]) * computeDeterminant(s);
                        }
                    }

                    return sum;
                }
                };

                return computeDeterminant(this.InnerArray);
            }
        }

        public Vector DiagonalVector
        {
            get
            {
                var mass = from i in Enumerable.Range(0, Dimention)
                           select this[i, i];
                
                return new Vector(mass.ToArray());
            }
        }

        public static SquareMatrix operator *(SquareMatrix m1, SquareMatrix m2)
        {
            // The casts select the base Matrix product. Without them this operator would call
            // itself forever.
            return ((Matrix)m1 * (Matrix)m2).ToSquareMatrix();
        }

        internal static SquareMatrix MatrMatrOp(FSharpFunc<double, FSharpFunc<double, double>> operation, SquareMatrix m1, SquareMatrix m2)
        {
            return Matrix.MatrMatrOp(operation, m1, m2).ToSquareMatrix();
        }



        public static SquareMatrix operator +(SquareMatrix m1, SquareMatrix m2)
        { 
            FSharpFunc<double, FSharpFunc<double, double>> sum = FuncConvert.FromFunc((double a) => FuncConvert.FromFunc((double b) => a + b));

            return Matrix.MatrMatrOp(sum, m1, m2).ToSquareMatrix();        
        }

        public static SquareMatrix operator -(SquareMatrix m1, SquareMatrix m2)
        {

            FSharpFunc<double, FSharpFunc<double, double>> diff = FuncConvert.FromFunc((double a) => FuncConvert.FromFunc((double b) => a - b));

            return Matrix.MatrMatrOp(diff, m1, m2).ToSquareMatrix();
        }



        public static SquareMatrix operator /(SquareMatrix m, double c)
        {
            // The comparison is exact, so only 0.0 and -0.0 are refused. Raise throws, so
            // DoubleBinOp is not reached for zero.
            if (c == 0)
            {
                Operators.Raise<Unit>(new MatrixDivisionByZeroException());
            }

            FSharpFunc<double, FSharpFunc<double, double>> division = FuncConvert.FromFunc((double a) => FuncConvert.FromFunc((double b) => a / b));

            return Matrix.DoubleBinOp(division, m, c).ToSquareMatrix();

        }

        public static SquareMatrix operator *(SquareMatrix m, double c)
        {
            FSharpFunc<double, FSharpFunc<double, double>> multiplication = FuncConvert.FromFunc((double a) => FuncConvert.FromFunc((double b) => a * b));

            return Matrix.DoubleBinOp(multiplication, m, c).ToSquareMatrix();
        }

        /// <summary>
        /// Uses the same function and argument order as m * c, so both forms give identical
        /// results.
        /// </summary>
        public static SquareMatrix operator *(double c, SquareMatrix m)
        {
            FSharpFunc<double, FSharpFunc<double, double>> multiplication = FuncConvert.FromFunc((double a) => FuncConvert.FromFunc((double b) => a * b));

            return Matrix.DoubleBinOp(multiplication, m, c).ToSquareMatrix();
        }


        public static void op_AtDivide(SquareMatrix m, double c)
        {
            if (c == 0)
            {
                Operators.Raise<Unit>(new MatrixDivisionByZeroException());
            }

            FSharpFunc<double, FSharpFunc<double, double>> division = FuncConvert.FromFunc((double a) => FuncConvert.FromFunc((double b) => a / b));

            Matrix.DoubleOp(division, m, c);

        }

        public static void op_AtMultiply(SquareMatrix m, double c)
        {
            FSharpFunc<double, FSharpFunc<double, double>> multiplication = FuncConvert.FromFunc((double a) => FuncConvert.FromFunc((double b) => a * b));

            Matrix.DoubleOp(multiplication, m, c);
        }

        public static void op_AtMultiply(double c, SquareMatrix m)
        {
            FSharpFunc<double, FSharpFunc<double, double>> multiplication = FuncConvert.FromFunc((double a) => FuncConvert.FromFunc((double b) => a * b));

            Matrix.DoubleOp(multiplication, m, c);
        }


        public SquareMatrix Clone()
        {
            return new SquareMatrix(base.Clone().InnerArray);
        }

        public Matrix ToMatrix() => new Matrix(this.InnerArray);


        //Метод возвращает минор матрицы либо для строки, либо для столбца
        internal double[][] StringMinor(double[][] mass, int strIndex)
        {
            // Removes row and column strIndex together, giving the principal minor. On a 3 by 3
            // array, strIndex 1 keeps rows 0 and 2 and columns 0 and 2. An out-of-range index
            // removes nothing.
            return mass.Where((str, index) => index != strIndex)
                       .Select(str => str.Where((item, index) => index != strIndex).ToArray())
                       .ToArray();
        }

        /// <summary>
        /// Возвращает квадратную матрицу с обратными ненулевым элементам главной диагонали.
        /// </summary>
        /// <exception cref="NumericalData.Exceptions.SquareMatrixDiagonalMatrixDivisionByZeroException">When some of main diagonal elements is equal to zero</exception>
        public static SquareMatrix GetMatrixWithInversedDiagonal(SquareMatrix matr)
        {
            //Проверка существования деления на ноль
            var flag = matr.DiagonalVector.InnerArray.Any(el => el == 0);

            // The zero check runs before cloning, so nothing is built when a diagonal element is
            // exactly 0.
            if (flag)
            {
                Operators.Raise<Unit>(new SquareMatrixDiagonalMatrixDivisionByZeroException());
            }


            // Only the diagonal is replaced; diagonal [2, -4] becomes [0.5, -0.25].
            var matrToReturn = matr.Clone();

            for (int i = 0; i < matrToReturn.Dimention; i++)
            {
                matrToReturn[i, i] = 1 / matrToReturn[i, i];
            }

            return matrToReturn;
        }


        /// <summary>
        /// Возвращает квадратную матрицу с элементами главной диагонали исходной матрицы и нулями на позициях вне диагонали.
        /// </summary>
        public static SquareMatrix GetMatrixAsDiagonal(SquareMatrix matr)
        {
            var mass = (from i in Enumerable.Range(0, matr.Dimention)
                        select (from j in Enumerable.Range(0, matr.ColumnsNumber)
                                select (j == i) ? matr[i, i] : 0.0).ToArray());

            return new SquareMatrix(mass.ToArray());
        }



        internal static bool _isSquareArray(double[][] mass)
        {
            // Only the first row's length is compared with the row count; the other rows are left
            // to _hasSameDims.
            return (mass[0].Length == mass.Length) && _hasSameDims(mass);
        }
    }

}
