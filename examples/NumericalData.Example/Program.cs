/*
 * A short console demo of the library: it sums two vectors and takes their dot product, multiplies
 * two matrices, prints a 3×3 determinant, and prints a generated 4×4 diagonally dominant matrix.
 */
using System;
using NumericalData;

var v1 = new Vector(new double[] { 1, 2, 3 });
var v2 = new Vector(new double[] { 4, 5, 6 });
Console.WriteLine("v1 + v2:");
(v1 + v2).Print();
// The dot product here is 1·4 + 2·5 + 3·6 = 32.
Console.WriteLine("v1 * v2 = {0}", v1 * v2);

var m1 = new Matrix(new[] { new double[] { 1, 2 }, new double[] { 3, 4 } });
var m2 = new Matrix(new[] { new double[] { 5, 6 }, new double[] { 7, 8 } });
Console.WriteLine("m1 * m2:");
(m1 * m2).Print();

var sq = new SquareMatrix(new[] { new double[] { 1, 2, 3 }, new double[] { 4, 5, 6 }, new double[] { 7, 8, 10 } });
Console.WriteLine("det = {0}", sq.Determinant);

Console.WriteLine("4 x 4 matrix with diagonal dominance:");
MatrixGenerators<SquareMatrix>.GenerateMatrixWithDiagonalDominance(4, 1.0).Print();
