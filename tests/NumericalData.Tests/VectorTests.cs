/*
 * Tests Vector arithmetic with vectors and scalars, the in-place op_At operators, indexing, min
 * and max search, swapping, equality, enumeration, conversion to matrices and random generation.
 * Error cases check the exception type and the index or length values held in Data0 and Data1.
 */
using System;
using System.IO;
using System.Linq;
using NumericalData;
using NumericalData.Exceptions;
using Xunit;

namespace NumericalData.Tests
{
    public class VectorTests
    {
        static Vector V(params double[] xs) => new Vector(xs);

        [Fact]
        public void ArithmeticGivesNewVectorsAndLeavesOperandsUnchanged()
        {
            var a = V(1, 2);
            var b = V(3, 5);

            Assert.Equal(new double[] { 4, 7 }, (a + b).InnerArray);
            Assert.Equal(new double[] { -2, -3 }, (a - b).InnerArray);
            // Dot product: 1·3 + 2·5 = 13.
            Assert.Equal(13.0, a * b);
            Assert.Equal(new double[] { 11, 12 }, (a + 10).InnerArray);
            Assert.Equal(new double[] { 11, 12 }, (10 + a).InnerArray);
            Assert.Equal(new double[] { -9, -8 }, (a - 10).InnerArray);
            // With the scalar on the left, each element is subtracted from it: 5 − [1, 2] = [4,
            // 3].
            Assert.Equal(new double[] { 4, 3 }, (5 - a).InnerArray);
            Assert.Equal(new double[] { 3, 6 }, (a * 3).InnerArray);
            Assert.Equal(new double[] { 3, 6 }, (3 * a).InnerArray);
            Assert.Equal(new double[] { 0.5, 1 }, (a / 2).InnerArray);
            Assert.Equal(new double[] { -1, -2 }, (-a).InnerArray);

            // Every operator above must leave both operands unchanged.
            Assert.Equal(new double[] { 1, 2 }, a.InnerArray);
            Assert.Equal(new double[] { 3, 5 }, b.InnerArray);
        }

        [Fact]
        public void ArithmeticErrors()
        {
            var sum = Assert.Throws<VectorsHaveDifferentLengthsException>(() => V(1, 2) + V(1, 2, 3));
            // Data0 and Data1 hold the left and right lengths in operand order, as the reversed
            // dot-product case confirms.
            Assert.Equal((2, 3), (sum.Data0, sum.Data1));
            var dot = Assert.Throws<VectorsHaveDifferentLengthsException>(() => V(1, 2, 3) * V(1));
            Assert.Equal((3, 1), (dot.Data0, dot.Data1));
            Assert.Throws<VectorDivisionByZeroException>(() => V(1) / 0);
            Assert.Throws<VectorConstructorArrayIsNullException>(() => new Vector((double[])null));
        }

        [Fact]
        public void InPlaceOperationsChangeTheVectorItself()
        {
            var v = V(1, 2);
            Vector.op_AtPlus(v, 1);
            Vector.op_AtPlus(1, v);
            // These calls change v itself: [1, 2] plus 1 twice gives [3, 4], minus 1 gives [2, 3],
            // and 10 − v gives [8, 7].
            Assert.Equal(new double[] { 3, 4 }, v.InnerArray);
            Vector.op_AtMinus(v, 1);
            Assert.Equal(new double[] { 2, 3 }, v.InnerArray);
            Vector.op_AtMinus(10, v);
            Assert.Equal(new double[] { 8, 7 }, v.InnerArray);
            Vector.op_AtMultiply(v, 2);
            Vector.op_AtMultiply(0.5, v);
            Vector.op_AtDivide(v, 2);
            // Multiplying by 2, then by 0.5, then dividing by 2 takes [8, 7] to [4, 3.5].
            Assert.Equal(new double[] { 4, 3.5 }, v.InnerArray);

            Assert.Throws<VectorDivisionByZeroException>(() => Vector.op_AtDivide(v, 0));
            // The failed division by zero leaves v as it was.
            Assert.Equal(new double[] { 4, 3.5 }, v.InnerArray);
        }

        [Fact]
        public void ElementsIndexesSwapsAndCopies()
        {
            var v = V(3, 7, 1, 7, 1);
            v[0] = 5;
            Assert.Equal(5, v[0]);
            // Ties go to the first occurrence: the maximum 7 sits at 1 and 3, and the minimum 1 at
            // 2 and 4.
            Assert.Equal(1, v.FindMaxIndex());
            Assert.Equal(2, v.FindMinIndex());

            // Swapping positions 0 and 4 of [5, 7, 1, 7, 1].
            v.ReplaceElements(0, 4);
            Assert.Equal(new double[] { 1, 7, 1, 7, 5 }, v.InnerArray);

            var clone = v.Clone();
            var copy = new Vector(v);
            // Equals compares elements, so the copies stay equal until one is written. Lengths
            // must also match, and two empty vectors are equal.
            Assert.True(clone.Equals(v) && copy.Equals(v));
            clone[0] = 100;
            copy[1] = 100;
            Assert.Equal(new double[] { 1, 7, 1, 7, 5 }, v.InnerArray);
            Assert.False(clone.Equals(v));
            Assert.False(V(1, 2).Equals(V(1, 3)));
            Assert.False(V(1, 2).Equals(V(1, 2, 3)));
            Assert.True(V().Equals(V()));

            var seen = new System.Collections.Generic.List<double>();
            foreach (double x in v)
            {
                seen.Add(x);
            }
            Assert.Equal(v.InnerArray, seen);
        }

        [Fact]
        public void ElementErrorsCarryTheirIndexes()
        {
            var v = V(1, 2);
            Assert.Equal(2, Assert.Throws<VectorItemIndexIsOutOfRangeException>(() => v[2]).Data0);
            Assert.Equal(-1, Assert.Throws<VectorItemIndexIsOutOfRangeException>(() => v[-1] = 0).Data0);
            var swap = Assert.Throws<VectorReplaceElementsIndexesIsOutOfRangeException>(() => v.ReplaceElements(0, 2));
            Assert.Equal((0, 2), (swap.Data0, swap.Data1));
        }

        [Fact]
        public void ConversionsToMatrixShareNoStorage()
        {
            var v = V(1, 2, 3);
            var column = v.ToMatrix();
            var asColumn = v.AsMatrixColumn();
            var row = v.AsMatrixRow();
            // v is changed after all three conversions, so matrices that still hold 1, 2, 3 show
            // that none of them shares v's array.
            v[0] = 100;

            Assert.Equal((3, 1), (column.RowsNumber, column.ColumnsNumber));
            Assert.Equal((3, 1), (asColumn.RowsNumber, asColumn.ColumnsNumber));
            // ToMatrix and AsMatrixColumn give an n×1 column, and AsMatrixRow gives a 1×n row.
            Assert.Equal((1, 3), (row.RowsNumber, row.ColumnsNumber));
            Assert.Equal(new double[] { 1, 2, 3 }, column.ToVector().InnerArray);
            Assert.Equal(new double[] { 1, 2, 3 }, asColumn.ToVector().InnerArray);
            Assert.Equal(new double[] { 1, 2, 3 }, row.GetRowVector(0).InnerArray);
        }

        [Fact]
        public void GenerateKeepsElementsAroundAverage()
        {
            var v = Vector.Generate(50, 10);
            Assert.Equal(50, v.Length);
            // All 50 elements must lie within 0.5 of the average 10.
            Assert.All(v.InnerArray, x => Assert.InRange(x, 9.5, 10.5));
        }
    }
}
