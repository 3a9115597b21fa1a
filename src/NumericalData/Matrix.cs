using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using NumericalData.Exceptions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
namespace NumericalData
{
    /// <summary>
    /// Класс матрицы размера (m x n).
    /// </summary>
    [Serializable]
    [AllowNullLiteralAttribute()]
    public partial class Matrix : IEnumerable
    {
        /// <summary>
        /// Внутренний набор одномерных векторов-строк, образующих матрицу.
        /// </summary>
        public Vector[] m_vecs;
        /// <summary>
        /// Количество строк матрицы.
        /// </summary>
        public int m_rows;
        /// <summary>
        /// Количество столбцов матрицы.
        /// </summary>
        public int m_cols;

        /// <summary>
        /// Пустой конструктор матрицы.
        /// </summary>
        public Matrix()
        {
            // A matrix built this way has no row storage, so InnerArray, Clone and enumeration
            // fail on it until InnerArray is assigned.
            m_vecs = null;
            m_rows = 0;
            m_cols = 0;
        }

        /// <summary>
        /// Конструктор матрицы по массиву строк; строки не копируются.
        /// </summary>
        /// <param name="mass">Двумерный массив строк одинаковой длины.</param>
        public Matrix(double[][] mass)
        {
            if (mass == null)
                throw new MatrixConstructorArrayIsNullException();
            if (!_hasSameDims(mass))
                throw new MatrixConstructorArrayHasDifferentInnerLengthsException();
            InnerArray = mass;
        }

        /// <summary>
        /// Конструктор, копирующий матрицу,
        /// указанная в качестве параметра.
        /// </summary>
        /// <param name="matr">Матрица для копирования.</param>
        public Matrix(Matrix matr)
        {
            // Clone copies each row's element array before building the new matrix. The copy
            // therefore starts with its own row data and does not reuse the source's rows.
            var m = matr.Clone();
            m_vecs = m.m_vecs;
            m_rows = m.m_rows;
            m_cols = m.m_cols;
        }

        /// <summary>
        /// Доступ к внутреннему массиву, содержащему данные о всех одномерных массивах матрицы.
        /// </summary>
        public double[][] InnerArray
        {
            get
            {
                // On a matrix made by the empty constructor, m_vecs is null, and Select throws
                // ArgumentNullException.
                return m_vecs.Select(vec => vec.InnerArray).ToArray();
            }

            set
            {
                // The check runs before any field is touched, so a jagged array leaves the matrix
                // unchanged. It reads value[0], so an empty or null array fails inside the check
                // rather than here.
                if (!_hasSameDims(value))
                {
                    throw new MatrixInnerArraySetterHasDifferentInnerLengthsException();
                }

                m_vecs = value.Select(item => new Vector(item)).ToArray();
                // Taking the column count from the first row is valid only because the check above
                // proved every row has that length.
                m_cols = value[0].Length;
                m_rows = value.Length;
                return;
            }
        }

        /// <summary>
        /// Количество строк.
        /// </summary>
        public int RowsNumber => m_rows;

        /// <summary>
        /// Количество столбцов.
        /// </summary>
        public int ColumnsNumber => m_cols;


        /// <summary>
        /// Перемножение двух матриц.
        /// </summary>
        /// <param name="m1">Первая матрица.</param>
        /// <param name="m2">Вторая матрица.</param>
        /// <returns>Перемноженные матрица.</returns>
        public static Matrix operator *(Matrix m1, Matrix m2)
        {
            if (m1.ColumnsNumber != m2.RowsNumber)
            {
                throw new MatrixMultiplexionDimentionException(m1.ColumnsNumber, m2.RowsNumber);
            }

            //перемножаем
            var prod_matr = new Matrix(Enumerable.Range(0, m1.RowsNumber)
                .Select(rowIndex => Enumerable.Range(0, m2.ColumnsNumber)
                    .Select(colIndex => Enumerable.Range(0, m1.ColumnsNumber)
                        .Sum(index => m1[rowIndex, index] * m2[index, colIndex]))
                    .ToArray())
                .ToArray());

            return prod_matr;
        }
        /// <summary>
        /// Сложение/вычитание двух матриц.
        /// </summary>
        /// <param name="operation">Операция сложения или вычитания матриц.</param>
        /// <param name="m1">Первая матрица.</param>
        /// <param name="m2">Вторая матрица.</param>
        /// <returns>Результирующая матрица.</returns>
        internal static Matrix MatrMatrOp(Func<double, Func<double, double>> operation, Matrix m1, Matrix m2)
        {
            //проверяем размерности
            var (c1, c2) = (m1.ColumnsNumber, m2.ColumnsNumber);//количество столбцов

            var (r1, r2) = (m1.RowsNumber, m2.RowsNumber);//количество строк

            // Both the row counts and the column counts must match, because the result has exactly
            // m1's shape.
            if (c1 != c2 || r1 != r2)
            {
                throw new MatrixMultiplexionDimentionException(c1 != c2 ? c1 : r1, c1 != c2 ? c2 : r2);
            }

            //получаем количество строк целевой матрицы
            var totalrows = m1.RowsNumber;

            //получаем количество столбцов целевой матрицы
            var totalcols = m1.ColumnsNumber;

            //новая матрица, получаемая поэлементным применением операции
            //к элементам первой и второй матриц
            var prodmatr = new Matrix(Enumerable.Range(0, totalrows)
                .Select(rowindex => Enumerable.Range(0, totalcols)
                    .Select(colindex => operation(m1[rowindex, colindex])(m2[rowindex, colindex])).ToArray()).ToArray());

            return prodmatr;
        }
        internal static Matrix MatrMatrOp(FSharpFunc<double, FSharpFunc<double, double>> operation, Matrix m1, Matrix m2) => MatrMatrOp(a => b => operation.Invoke(a).Invoke(b), m1, m2);
        /// <summary>
        /// Перегрузка оператора сложения матриц.
        /// </summary>
        /// <param name="m1">Первая матрица.</param>
        /// <param name="m2">Вторая матрица.</param>
        /// <returns>Сложенная матрица.</returns>
        public static Matrix operator +(Matrix m1, Matrix m2)
        {
            Func<double, Func<double, double>> operation = x => y => x + y;
            return MatrMatrOp(operation, m1, m2);
        }
        /// <summary>
        /// Перегрузка оператора вычитания матриц.
        /// </summary>
        /// <param name="m1">Первая матрица.</param>
        /// <param name="m2">Вторая матрица.</param>
        /// <returns>Вычтенная матрица.</returns>
        public static Matrix operator -(Matrix m1, Matrix m2)
        {
            Func<double, Func<double, double>> operation = x => y => x - y;
            return MatrMatrOp(operation, m1, m2);
        }
        /// <summary>
        /// Над каждым элементом массива матрицы выполняет одну из
        /// четырех операций с числом.
        /// </summary>
        /// <param name="operation">Одна из четырех операций сложения, вычитания, умножения или деления.</param>
        /// <param name="m">Матрица, над которой должна быть выполнена операция над числом.</param>
        /// <param name="c">Число, участвующее в вычислении.</param>
        internal static void DoubleOp(Func<double, Func<double, double>> operation, Matrix m, double c)
        {
            // This changes m in place. DoubleBinOp below leaves m untouched and builds a new
            // matrix.
            foreach (int rowindex in Enumerable.Range(0, m.RowsNumber))
                foreach (int colindex in Enumerable.Range(0, m.ColumnsNumber))
                    m[rowindex, colindex] = operation(m[rowindex, colindex])(c);
        }
        internal static void DoubleOp(FSharpFunc<double, FSharpFunc<double, double>> operation, Matrix m, double c) => DoubleOp(a => b => operation.Invoke(a).Invoke(b), m, c);
        /// <summary>
        /// Над каждым элементом матрицы выполняет одну из
        /// четырех операций с числом.
        /// </summary>
        /// <param name="operation">Одна из четырех операций сложения, вычитания, умножения или деления.</param>
        /// <param name="m">Матрица, та которой должна быть выполнена операция над числом.</param>
        /// <param name="c">Число, участвующее в вычислении.</param>
        internal static Matrix DoubleBinOp(Func<double, Func<double, double>> operation, Matrix m, double c) => new Matrix(Enumerable.Range(0, m.RowsNumber)
            .Select(rowindex => Enumerable.Range(0, m.ColumnsNumber)
                .Select(colindex => operation(m[rowindex, colindex])(c))
                .ToArray())
            .ToArray());
        internal static Matrix DoubleBinOp(FSharpFunc<double, FSharpFunc<double, double>> operation, Matrix m, double c) => DoubleBinOp(a => b => operation.Invoke(a).Invoke(b), m, c);
        /// <summary>
        /// Перегрузка оператора деления матрицы на число.
        /// </summary>
        /// <param name="m">Матрица.</param>
        /// <param name="c">Число.</param>
        public static Matrix operator /(Matrix m, double c)
        {
            // Only an exact zero is rejected, and -0.0 also compares equal here. A divisor that is
            // NaN, or very close to zero, passes and yields NaN or infinite elements.
            if (c == 0)
                throw new MatrixDivisionByZeroException();
            return DoubleBinOp(x => y => x / y, m, c);
        }
        /// <summary>
        /// Перегрузка оператора умнощения матрицы на число.
        /// </summary>
        /// <param name="m">Матрица.</param>
        /// <param name="c">Число.</param>
        public static Matrix operator *(Matrix m, double c) => DoubleBinOp(x => y => x * y, m, c);
        /// <summary>
        /// Перегрузка оператора умнощения числа на матрицу.
        /// </summary>
        /// <param name="m">Матрица.</param>
        /// <param name="c">Число.</param>
        public static Matrix operator *(double c, Matrix m) => DoubleBinOp(x => y => y * x, m, c);
        /// <summary>
        /// Перегрузка оператора присваивания деления матрицы на число.
        /// </summary>
        /// <param name="m">Матрица.</param>
        /// <param name="c">Число.</param>
        public static void op_AtDivide(Matrix m, double c)
        {
            // The check comes before DoubleOp, so a zero divisor leaves every element unchanged
            // rather than partly divided.
            if (c == 0)
                throw new MatrixDivisionByZeroException();
            DoubleOp(x => y => x / y, m, c);
        }
        /// <summary>
        /// Перегрузка оператора присваивания умнощения матрицы на число.
        /// </summary>
        /// <param name="m">Матрица.</param>
        /// <param name="c">Число.</param>
        public static void op_AtMultiply(Matrix m, double c) => DoubleOp(x => y => x * y, m, c);
        /// <summary>
        /// Перегрузка оператора присваивания умнощения матрицы на число.
        /// </summary>
        /// <param name="m">Матрица.</param>
        /// <param name="c">Число.</param>
        public static void op_AtMultiply(double c, Matrix m) => DoubleOp(x => y => y * x, m, c);

        /// <summary>
        /// Доступ к элементу матрицы.
        /// </summary>
        /// <param name="i">Индекс строки.</param>
        /// <param name="j">Индекс столбца.</param>
        /// <returns>Элемент матрицы.</returns>
        public double this[int i, int j]
        {
            get
            {
                // Bounds are checked against m_rows and m_cols before m_vecs is touched. A bad
                // index therefore raises the matrix's own exception, carrying both indexes,
                // instead of an array exception.
                if (i >= 0 && i <= m_rows - 1 && j >= 0 && j <= m_cols - 1)
                    return m_vecs[i][j];
                {
                    throw new MatrixItemIndexIsOutOfRangeException(i, j);
                }
            }
            set
            {
                if (i >= 0 && i <= m_rows - 1 && j >= 0 && j <= m_cols - 1)
                    m_vecs[i][j] = value;
                else
                {
                    throw new MatrixItemIndexIsOutOfRangeException(i, j);
                }
            }
        }
        /// <summary>
        /// Доступ к вектору-строке матрицы.
        /// </summary>
        /// <param name="i">Индекс вектора-строки.</param>
        /// <returns>Вектор-строка матрицы.</returns>
        public Vector this[int i]
        {
            get
            {
                // This returns the stored row itself, not a copy. GetRowVector returns a clone.
                if (i >= 0 && i <= m_rows - 1)
                    return m_vecs[i];
                {
                    throw new MatrixItemIndexIsOutOfRangeException(i, 0);
                }
            }
            set
            {
                // Only the row index is checked here. The assigned vector's length is not compared
                // with m_cols.
                if (i >= 0 && i <= m_rows - 1)
                    m_vecs[i] = value;
                else
                {
                    throw new MatrixItemIndexIsOutOfRangeException(i, 0);
                }
            }
        }

        /// <summary>
        /// Транспонирует матрицу.
        /// </summary>
        /// <returns>Транспонированная матрица.</returns>
        public Matrix TransponMatrix() => new Matrix(Enumerable.Range(0, m_cols)
            .Select(colindex => m_vecs.Select(item => item[colindex]).ToArray())
            .ToArray());

        /// <summary>
        /// Приводит матрицу (m x n) к квадратной матрице (n x n).
        /// </summary>
        /// <returns>Квадратная матрица.</returns>
        public SquareMatrix ToSquareMatrix()
        {
            // Only an (n x n) matrix can be converted. The row data is passed on through
            // InnerArray.
            if (ColumnsNumber != RowsNumber)
                throw new MatrixSquareMatrixDimentionCastException(ColumnsNumber, RowsNumber);

            return new SquareMatrix(InnerArray);
        }

        /// <summary>
        /// Создает векотр-столбец из матрицы (n x 1).
        /// </summary>
        /// <returns>Вектор-столбец.</returns>
        public Vector ToVector()
        {
            //is Matrix viable for vector cast
            if (m_cols != 1)
                throw new MatrixToVectorDimentionsException(m_cols);

            // Valid only for an (n x 1) matrix. Element 0 of each row becomes one entry, so a 3x1
            // matrix gives a vector of length 3.
            return new Vector(Enumerable.Range(0, m_rows)
                .Select(index => m_vecs[index][0])
                .ToArray());
        }

        /// <summary>
        /// Получает вектор из матрицы.
        /// </summary>
        /// <param name="rowIndex">Индекс строки, из который будет дублирован вектор.</param>
        /// <returns>Вектор.</returns>
        public Vector GetRowVector(int rowIndex)
        {
            if (rowIndex >= 0 && rowIndex <= m_rows - 1)
                return m_vecs[rowIndex].Clone();

            {
                throw new MatrixRowIndexIsOutOfRangeException("GetRowVector", rowIndex);
            }
        }

        /// <summary>
        /// Получает столбец матрицы.
        /// </summary>
        /// <param name="colIndex">Индекс столбца, который будет получен.</param>
        /// <returns>Столбец матрицы.</returns>
        public Vector GetColVector(int colIndex)
        {
            if (colIndex >= 0 && colIndex <= m_cols - 1)
                return new Vector(Enumerable.Range(0, m_rows)
                    .Select(rowIndex => this[rowIndex, colIndex])
                    .ToArray());
            {
                throw new MatrixColumnIndexIsOutOfRangeException("GetColVector", colIndex);
            }
        }

        /// <summary>
        /// Меняет две строки местами.
        /// </summary>
        /// <param name="i1">Первая строка.</param>
        /// <param name="i2">Вторая строка.</param>
        public void ReplaceRows(int i1, int i2)
        {
            if (i1 >= 0 && i2 >= 0 && i1 <= m_rows-1 && i2 <= m_rows-1)
            {
                // Swapping a row with itself is a no-op, so the method returns early.
                if (i1 == i2)
                    return;
                // Only the two row references are exchanged, so the cost does not depend on the
                // column count.
                var temp = m_vecs[i1];
                m_vecs[i1] = m_vecs[i2];
                m_vecs[i2] = temp;
                return;
            }
            throw new MatrixReplaceRowsIndexesIsOutOfRangeException(i1, i2);
        }

        /// <summary>
        /// Меняет два столбца местами.
        /// </summary>
        /// <param name="i1">Первый столбец.</param>
        /// <param name="i2">Утрой столбец.</param>
        public void ReplaceCols(int i1, int i2)
        {
            if (i1 >= 0 && i2 >= 0 && i1 <= m_cols - 1 && i2 <= m_cols - 1)
            {
                if (i1 == i2)
                    return;
                // Columns are not stored as objects, so the two elements are swapped one row at a
                // time. This costs one swap per row.
                foreach (var index in Enumerable.Range(0, m_rows))
                {
                    var temp = this[index, i1];
                    this[index, i1] = this[index, i2];
                    this[index, i2] = temp;
                }
                return;
            }
            throw new MatrixReplaceColsIndexesIsOutOfRangeException(i1, i2);
        }

        /// <summary>
        /// Изменяет указанный столбец в матрице.
        /// </summary>
        /// <param name="operation">Операция.</param>
        /// <param name="columnindex">Индекс столбца.</param>
        /// <param name="value">Число.</param>
        internal void ChangeColumn(Func<double, Func<double, double>> operation, int columnindex, double value)
        {
            // The column index is validated once, before the loop, so an invalid index throws
            // without changing any element.
            if (columnindex >= 0 && columnindex <= m_cols - 1)
            {
                foreach (var index in Enumerable.Range(0, m_rows))
                    this[index, columnindex] = operation(this[index, columnindex])(value);
                return;
            }
            throw new MatrixColumnIndexIsOutOfRangeException("ChangeColumn", columnindex);
        }

        /// <summary>
        /// Применяет к указанной строке матрицы операцию
        /// с заданным числом.
        /// </summary>
        /// <typeparam name="T">Тип результата операции.</typeparam>
        /// <param name="operation">Операция над вектором-строкой и числом.</param>
        /// <param name="rowindex">Индекс строки.</param>
        /// <param name="value">Число.</param>
        /// <returns>Результат операции.</returns>
        internal T ChangeRow<T>(Func<Vector, Func<double, T>> operation, int rowindex, double value)
        {
            // The index is validated before the operation runs. This lets the row lambdas below
            // index m_vecs[rowIndex] directly without their own bounds check.
            if (rowindex >= 0 && rowindex <= m_rows - 1)
                return operation(m_vecs[rowindex])(value);
            throw new MatrixRowIndexIsOutOfRangeException("ChangeRow", rowindex);
        }

        /// <summary>
        /// Добавляет ко всем элементам столбца заданное число.
        /// </summary>
        /// <param name="colIndex">Индекс столбца.</param>
        /// <param name="v">Число.</param>
        public void AddToColumn(int colIndex, double v) => ChangeColumn(x => y => x + y, colIndex, v);
        /// <summary>
        /// Вычитает из всех элементов столбца заданное число.
        /// </summary>
        /// <param name="colIndex">Индекс столбца.</param>
        /// <param name="v">Число.</param>
        public void SubtractFromColumn(int colIndex, double v) => ChangeColumn(x => y => x - y, colIndex, v);
        /// <summary>
        /// Умножает все элементы столбца на заданное число.
        /// </summary>
        /// <param name="colIndex">Индекс столбца.</param>
        /// <param name="v">Число.</param>
        public void MultiplyColumn(int colIndex, double v) => ChangeColumn(x => y => x * y, colIndex, v);
        /// <summary>
        /// Делит все елементы столбца на заданное число.
        /// </summary>
        /// <param name="colIndex">Индекс столбца.</param>
        /// <param name="v">Число.</param>
        public void DivideColumn(int colIndex, double v)
        {
            // This is the same exact-zero check as for the whole matrix. It runs before any
            // element of the column is divided.
            if (v == 0)
            {
                throw new MatrixColumnDivisionByZeroException();
            }
            ChangeColumn(x => y => x / y, colIndex, v);
        }
        /// <summary>
        /// Добавляет ко всем элементам строки заданное число.
        /// </summary>
        /// <param name="rowIndex">Индекс строки.</param>
        /// <param name="v">Число.</param>
        public void AddToRow(int rowIndex, double v) => ChangeRow<Vector>(x => y => m_vecs[rowIndex] += y, rowIndex, v);
        /// <summary>
        /// Вычитает из всех элементов строки заданное число.
        /// </summary>
        /// <param name="rowIndex">Индекс строки.</param>
        /// <param name="v">Число.</param>
        public void SubtractFromRow(int rowIndex, double v) => ChangeRow<Vector>(x => y => m_vecs[rowIndex] -= y, rowIndex, v);
        /// <summary>
        /// Умножает все элементы строки на заднное число.
        /// </summary>
        /// <param name="rowIndex">Индекс строки.</param>
        /// <param name="v">Число.</param>
        public void MultiplyRow(int rowIndex, double v) => ChangeRow<Vector>(x => y => m_vecs[rowIndex] *= y, rowIndex, v);
        /// <summary>
        /// Делит все элементы строки на заданное число.
        /// </summary>
        /// <param name="rowIndex">Индекс строки.</param>
        /// <param name="v">Число.</param>
        public void DivideRow(int rowIndex, double v)
        {
            // The zero check runs before ChangeRow, so a zero divisor never reaches the row and
            // the row stays unchanged.
            if (v == 0)
            {
                throw new MatrixRowDivisionByZeroException();
            }
            ChangeRow<Vector>(x => y => m_vecs[rowIndex] /= y, rowIndex, v);
        }

        /// <summary>
        /// Форматная печать матрицы в строку.
        /// </summary>
        /// <returns>Форматная строка.</returns>
        public string SPrint()
        {
            var str = new StringBuilder();
            // Each row is printed as its own bracketed line, between an opening line and a closing
            // line. A matrix with no rows prints only those two lines.
            str.AppendLine($"  [|");
            foreach (var rowindex in Enumerable.Range(0, m_rows))
            {
                str.Append($"    [|");
                foreach (var colindex in Enumerable.Range(0, m_cols))
                    str.Append(string.Format(CultureInfo.InvariantCulture, "   {0:F6};", this[rowindex, colindex]));
                str.AppendLine($"|]");
            }
            str.AppendLine($"  |]");
            return str.ToString();
        }

        /// <summary>
        /// Форматная печать матрицы в консоль.
        /// </summary>
        public void Print() => Console.Write(SPrint());

        /// <summary>
        /// Проверяет наличие векторов-строк в матрице,
        /// имеющих одинаковый размер.
        /// </summary>
        /// <param name="mass">Внутренний двумерный массив.</param>
        /// <returns>Истина, если все строки имеют одинаковую длину.</returns>
        internal static bool _hasSameDims(double[][] mass)
        {
            // mass[0] is read outside the try block, so an empty outer array throws
            // IndexOutOfRangeException to the caller instead of returning false. A single row
            // always passes.
            var len1 = mass[0].Length;
            Func<double[], bool> pred = item => item.Length != len1;

            try
            {
                // Throwing is how the loop stops at the first row whose length differs from the
                // first row's length. The catch below turns that into false.
                Action<double[]> action = item => { if (pred(item)) throw new Exception(); };

                for (var i = 0; i <= mass.Length - 1; ++i)
                    action(mass[i]);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Создет копию данного объекта.
        /// </summary>
        /// <returns>Копия текущего объекта.</returns>
        public Matrix Clone() => new Matrix(InnerArray.Select(item => item.ToArray()).ToArray());
        /// <summary>
        /// Создет перечислитель набора векторов-строк.
        /// </summary>
        /// <returns>Перечислитель.</returns>
        IEnumerator IEnumerable.GetEnumerator() => m_vecs.GetEnumerator();
    }
}
