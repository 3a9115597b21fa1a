/*
 * Tests Matrix arithmetic, element and row or column access, reshaping and the typed exceptions,
 * reading results through InnerArray. Most error tests also read the exception's Data0 and Data1
 * to pin down which indexes or dimensions are reported. Several tests assert that a failed call
 * leaves the matrix unchanged.
 */
using System;
using System.Collections.Generic;
using NumericalData;
using NumericalData.Exceptions;
using Xunit;

namespace NumericalData.Tests
{
    public class MatrixTests
    {
        /// <summary>
        /// M builds a Matrix from row arrays and R packs doubles into one row, so M(R(1, 2), R(3,
        /// 4)) is [[1, 2], [3, 4]].
        /// </summary>
        static Matrix M(params double[][] rows) => new Matrix(rows);
        static double[] R(params double[] xs) => xs;

        [Fact]
        public void ArithmeticOfMatrices()
        {
            var a = M(R(1, 2), R(3, 4));
            var b = M(R(5, 6), R(7, 8));

            // Row times column: [1·5+2·7, 1·6+2·8; 3·5+4·7, 3·6+4·8] = [19, 22; 43, 50].
            Assert.Equal(new[] { R(19, 22), R(43, 50) }, (a * b).InnerArray);
            Assert.Equal(new[] { R(6, 8), R(10, 12) }, (a + b).InnerArray);
            Assert.Equal(new[] { R(-4, -4), R(-4, -4) }, (a - b).InnerArray);
            Assert.Equal(new[] { R(2, 4), R(6, 8) }, (a * 2).InnerArray);
            Assert.Equal(new[] { R(2, 4), R(6, 8) }, (2 * a).InnerArray);
            Assert.Equal(new[] { R(0.5, 1), R(1.5, 2) }, (a / 2).InnerArray);
            // The operators above return new matrices, so a must still hold its original values.
            Assert.Equal(new[] { R(1, 2), R(3, 4) }, a.InnerArray);

            // The factors 4, 0.5 and 1/2 multiply to one, so a ends where it started whether or
            // not these calls update it in place.
            Matrix.op_AtMultiply(a, 4);
            Matrix.op_AtMultiply(0.5, a);
            Matrix.op_AtDivide(a, 2);
            Assert.Equal(new[] { R(1, 2), R(3, 4) }, a.InnerArray);
        }

        [Fact]
        public void ArithmeticErrors()
        {
            var a = M(R(1, 2), R(3, 4));
            Assert.Throws<MatrixConstructorArrayIsNullException>(() => new Matrix((double[][])null));
            Assert.Throws<MatrixConstructorArrayHasDifferentInnerLengthsException>(() => M(R(1, 2), R(3)));
            var product = Assert.Throws<MatrixMultiplexionDimentionException>(() => a * M(R(1, 2)));
            // A 2×2 times a 1×2 reports (2, 1): the left operand's column count and the right
            // operand's row count.
            Assert.Equal((2, 1), (product.Data0, product.Data1));
            // Addition with mismatched shapes raises the same dimension exception type as
            // multiplication.
            Assert.Throws<MatrixMultiplexionDimentionException>(() => a + M(R(1, 2)));
            Assert.Throws<MatrixDivisionByZeroException>(() => a / 0);
            Assert.Throws<MatrixDivisionByZeroException>(() => Matrix.op_AtDivide(a, 0));
            Assert.Equal(new[] { R(1, 2), R(3, 4) }, a.InnerArray);
        }

        [Fact]
        public void StructureAccessAndReshaping()
        {
            var m = M(R(1, 2, 3), R(4, 5, 6));
            Assert.Equal((2, 3), (m.RowsNumber, m.ColumnsNumber));
            m[1, 2] = 7;
            Assert.Equal(7, m[1, 2]);
            Assert.Equal(R(4, 5, 7), m[1].InnerArray);

            Assert.Equal(new[] { R(1, 4), R(2, 5), R(3, 7) }, m.TransponMatrix().InnerArray);
            Assert.Equal(R(2, 5), m.GetColVector(1).InnerArray);
            var row = m.GetRowVector(0);
            row[0] = 100;
            // GetRowVector hands back a copy, so writing to it leaves m untouched.
            Assert.Equal(1, m[0, 0]);

            m.ReplaceRows(0, 1);
            m.ReplaceCols(0, 2);
            // Swapping rows 0 and 1 of [[1, 2, 3], [4, 5, 7]] gives [[4, 5, 7], [1, 2, 3]];
            // swapping columns 0 and 2 then gives [[7, 5, 4], [3, 2, 1]].
            Assert.Equal(new[] { R(7, 5, 4), R(3, 2, 1) }, m.InnerArray);

            var clone = m.Clone();
            var copy = new Matrix(m);
            clone[0, 0] = 100;
            copy[0, 0] = 100;
            // Neither Clone nor the copy constructor shares storage with m.
            Assert.Equal(7, m[0, 0]);

            var rows = new List<double[]>();
            foreach (Vector v in m)
            {
                rows.Add(v.InnerArray);
            }
            Assert.Equal(m.InnerArray, rows);

            // Assigning InnerArray can change the shape, and the dimensions then follow the new
            // rows.
            m.InnerArray = new[] { R(1, 2), R(3, 4) };
            Assert.Equal((2, 2), (m.RowsNumber, m.ColumnsNumber));
            SquareMatrix square = m.ToSquareMatrix();
            // The determinant of [[1, 2], [3, 4]] is 1·4 − 2·3 = −2.
            Assert.Equal(-2, square.Determinant);
            // A single-column matrix flattens to a vector of that column.
            Assert.Equal(R(1, 2), M(R(1), R(2)).ToVector().InnerArray);
        }

        [Fact]
        public void StructureErrorsCarryTheirIndexes()
        {
            var m = M(R(1, 2, 3), R(4, 5, 6));
            var item = Assert.Throws<MatrixItemIndexIsOutOfRangeException>(() => m[2, 0]);
            Assert.Equal((2, 0), (item.Data0, item.Data1));
            item = Assert.Throws<MatrixItemIndexIsOutOfRangeException>(() => m[0, 3] = 1);
            Assert.Equal((0, 3), (item.Data0, item.Data1));
            Assert.Equal(-1, Assert.Throws<MatrixItemIndexIsOutOfRangeException>(() => m[-1]).Data0);
            Assert.Equal(2, Assert.Throws<MatrixRowIndexIsOutOfRangeException>(() => m.GetRowVector(2)).Data1);
            Assert.Equal(3, Assert.Throws<MatrixColumnIndexIsOutOfRangeException>(() => m.GetColVector(3)).Data1);
            var rows = Assert.Throws<MatrixReplaceRowsIndexesIsOutOfRangeException>(() => m.ReplaceRows(0, 2));
            Assert.Equal((0, 2), (rows.Data0, rows.Data1));
            var cols = Assert.Throws<MatrixReplaceColsIndexesIsOutOfRangeException>(() => m.ReplaceCols(3, 0));
            Assert.Equal((3, 0), (cols.Data0, cols.Data1));

            Assert.Throws<MatrixInnerArraySetterHasDifferentInnerLengthsException>(() => m.InnerArray = new[] { R(1), R(1, 2) });
            // The rejected ragged assignment leaves the old rows in place.
            Assert.Equal(new[] { R(1, 2, 3), R(4, 5, 6) }, m.InnerArray);
            var cast = Assert.Throws<MatrixSquareMatrixDimentionCastException>(() => m.ToSquareMatrix());
            // Casting a 2×3 matrix reports (3, 2), columns before rows.
            Assert.Equal((3, 2), (cast.Data0, cast.Data1));
            // ToVector on a 3-column matrix reports that column count.
            Assert.Equal(3, Assert.Throws<MatrixToVectorDimentionsException>(() => m.ToVector()).Data0);
        }

        [Fact]
        public void RowAndColumnOperations()
        {
            var m = M(R(1, 2), R(3, 4));
            m.AddToRow(0, 1);
            m.SubtractFromRow(1, 1);
            m.MultiplyRow(0, 3);
            m.DivideRow(1, 2);
            // Row 0: [1, 2] + 1 gives [2, 3], and × 3 gives [6, 9]. Row 1: [3, 4] − 1 gives [2,
            // 3], and ÷ 2 gives [1, 1.5].
            Assert.Equal(new[] { R(6, 9), R(1, 1.5) }, m.InnerArray);

            m.AddToColumn(0, 1);
            m.SubtractFromColumn(1, 1);
            m.MultiplyColumn(0, 2);
            m.DivideColumn(1, 0.5);
            // Column 0: [6, 1] + 1 gives [7, 2], and × 2 gives [14, 4]. Column 1: [9, 1.5] − 1
            // gives [8, 0.5], and ÷ 0.5 gives [16, 1].
            Assert.Equal(new[] { R(14, 16), R(4, 1) }, m.InnerArray);
        }

        [Fact]
        public void RowAndColumnErrorsChangeNothing()
        {
            var m = M(R(1, 2), R(3, 4));
            Assert.Throws<MatrixRowDivisionByZeroException>(() => m.DivideRow(0, 0));
            Assert.Throws<MatrixColumnDivisionByZeroException>(() => m.DivideColumn(0, 0));
            Assert.Equal(2, Assert.Throws<MatrixRowIndexIsOutOfRangeException>(() => m.AddToRow(2, 1)).Data1);
            Assert.Equal(-1, Assert.Throws<MatrixColumnIndexIsOutOfRangeException>(() => m.MultiplyColumn(-1, 1)).Data1);
            // Zero divisors and bad indexes throw before any element changes.
            Assert.Equal(new[] { R(1, 2), R(3, 4) }, m.InnerArray);
        }
    }
}
