/*
 * Wraps a double array as a numeric vector with element-wise arithmetic, dot product, search,
 * swapping, printing and conversion to one-row or one-column Matrix values. Binary operators build
 * a curried F# function and pass it to one of three helpers: binOperator for two vectors,
 * DoubleOpNew for a vector and a scalar returning a new Vector, and DoubleOp, which the op_At
 * methods use to overwrite the vector in place through the bounds-checked indexer. Length
 * mismatches, zero divisors and bad indexes are reported with the library's own exception types,
 * thrown through ExceptionDispatchInfo. All state is the public m_vec array, which a Vector built
 * from an array shares with its caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System.Runtime.CompilerServices;

using NumericalData.Exceptions;

namespace NumericalData 
{
    [AllowNullLiteral()]
    [Serializable()]
    public partial class Vector : IEnumerable
    {
        /// <summary>
        /// Backing storage. It is null after the parameterless constructor, and until it is set,
        /// Length, the indexer and the operators fail with NullReferenceException.
        /// </summary>
        public double[] m_vec = null;
        public Vector()
        {
            this.m_vec = null;
        }
        /// <summary>
        /// Keeps the given array itself, not a copy. A null array throws
        /// VectorConstructorArrayIsNullException.
        /// </summary>
        public Vector(double[] vec)
        {
            if (vec == null)
            {
                ExceptionDispatchInfo.Capture(new VectorConstructorArrayIsNullException()).Throw();
            }
            this.m_vec = vec;
        }
        /// <summary>
        /// Copies the other vector's elements through Clone, so later changes to either one do not
        /// affect the other.
        /// </summary>
        public Vector(Vector vec)
        {
            m_vec = vec.Clone().InnerArray;
        }

        public double[] InnerArray
        {
            get
            {
                return this.m_vec;
            }
        }
        public int Length 
        {
            get
            {
                return this.m_vec.Length;
            }
        }

        /// <summary>
        /// Element-wise sum: [1, 2] + [3, 4] gives [4, 6].
        /// </summary>
        public static Vector operator +(Vector v1, Vector v2)
        {
            Microsoft.FSharp.Core.FSharpFunc<double, Microsoft.FSharp.Core.FSharpFunc<double, double>> operation =
                FuncConvert.FromFunc<double, double, double>((double x, double y) => x + y);

            return NumericalData.Vector.binOperator(operation, v1, v2);
        }
        public static Vector operator -(Vector v1, Vector v2)
        {
            Microsoft.FSharp.Core.FSharpFunc<double, Microsoft.FSharp.Core.FSharpFunc<double, double>> operation =
                FuncConvert.FromFunc<double, double, double>((double x, double y) => x - y);
            return NumericalData.Vector.binOperator(operation, v1, v2);
        }
        /// <summary>
        /// Checks the lengths first, then fills a fresh array with operation(v1[i])(v2[i]) for each
        /// index. Neither input is modified.
        /// </summary>
        internal static Vector binOperator(FSharpFunc<double, FSharpFunc<double, double>> operation, Vector v1, Vector v2)
        {
            var len1 = v1.Length;
            var len2 = v2.Length;
            if (len1 != len2)
            {
                ExceptionDispatchInfo.Capture(new VectorsHaveDifferentLengthsException(v1.Length, v2.Length)).Throw();
            }

            var resultArr = Enumerable.Range(0, v1.Length).Select(i => operation.Invoke(v1[i]).Invoke(v2[i])).ToArray();
            return new Vector(resultArr);
        }
        /// <summary>
        /// Dot product: multiplies element pairs into a temporary array, then sums it left to
        /// right. [1, 2, 3] * [4, 5, 6] = 4 + 10 + 18 = 32, and two empty vectors give 0.
        /// </summary>
        public static double operator *(Vector v1, Vector v2)
        {
            var len1 = v1.Length;
            var len2 = v2.Length;
            if (len1 != len2)
            {
                ExceptionDispatchInfo.Capture(new VectorsHaveDifferentLengthsException(v1.Length, v2.Length)).Throw();
            }
            var arr = ArrayModule.MapIndexed(FuncConvert.FromFunc<int, double, double>((i, el) => el * v2.InnerArray[i]), v1.InnerArray);
            var sum = 0.0;
            for (var i = 0; (i < arr.Length); i = (i + 1))
            {
                sum = (sum + arr[i]);
            }
            return sum;
        }
        /// <summary>
        /// True when v is a Vector of the same length whose elements match pairwise by
        /// Double.Equals, so NaN matches NaN. Null or other types give false.
        /// </summary>
        public override bool Equals(object v)
        {
            var matr = v as Vector;
            if (null != matr)
            {
                var cmpOp = FuncConvert.FromFunc<int, bool>((int i) => this.m_vec[i].Equals(matr.m_vec[i]));
                if ((this.Length != matr.Length))
                {
                    return false;
                }
                else
                {
                    return Enumerable.Range(0, this.Length).All(i => cmpOp.Invoke(i));
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Negates a copy by dividing each element by -1 in place, so v itself is unchanged: [2,
        /// -3] gives [-2, 3].
        /// </summary>
        public static Vector operator -(Vector v)
        {
            var res = v.Clone();
            op_AtDivide(res, -1);
            return res;       
        }
        /// <summary>
        /// Maps each element x to operation(x)(c) in a new array and leaves the source vector
        /// untouched.
        /// </summary>
        internal static Vector DoubleOpNew(FSharpFunc<double, FSharpFunc<double, double>> operation, Vector v, double c)
        {
            var dbarr = v.m_vec.Select(el => operation.Invoke(el).Invoke(c)).ToArray();
            return new Vector(dbarr);
        }
        /// <summary>
        /// In-place counterpart of DoubleOpNew. It writes operation(v[i])(c) back into v through
        /// the indexer.
        /// </summary>
        internal static void DoubleOp(FSharpFunc<double, FSharpFunc<double, double>> operation, Vector v, double c)
        {
            
            for (int i = 0; i <= v.Length - 1; i = i + 1)
            {
                v[i] = operation.Invoke(v[i]).Invoke(c);
            }
        }
        
        public static Vector operator +(Vector v1, double c)
        {
            var operation = FuncConvert.FromFunc<double, double, double>((x, y)=> x + y);
            return NumericalData.Vector.DoubleOpNew(operation, v1, c);        
        }
        public static Vector operator +(double c, Vector v1)
        {
            var operation = FuncConvert.FromFunc<double, double, double>((x, y) => x + y);
            return NumericalData.Vector.DoubleOpNew(operation, v1, c);       
        }
        public static Vector operator -(Vector v1, double c)
        {
            var operation = FuncConvert.FromFunc<double, double, double>((x, y) => x - y);
            return NumericalData.Vector.DoubleOpNew(operation, v1, c);        
        }
        /// <summary>
        /// The lambda swaps its arguments because DoubleOpNew passes the element first, so 10 - [1,
        /// 4] gives [9, 6].
        /// </summary>
        public static Vector operator -(double c, Vector v1)
        {
            var operation = FuncConvert.FromFunc<double, double, double>((x, y) => y - x);
            return NumericalData.Vector.DoubleOpNew(operation, v1, c);
        }
        public static Vector operator *(Vector v1, double c)
        {
            var operation = FuncConvert.FromFunc<double, double, double>((x, y) => x * y);
            return NumericalData.Vector.DoubleOpNew(operation, v1, c);
        }
        public static Vector operator *(double c, Vector v1)
        {
            var operation = FuncConvert.FromFunc<double, double, double>((x, y) => x * y);
            return NumericalData.Vector.DoubleOpNew(operation, v1, c);
        }
        /// <summary>
        /// Only an exact zero divisor throws. Other values, however small, divide normally.
        /// </summary>
        public static Vector operator /(Vector v, double c)
        {
            if (c == 0)
            {
                ExceptionDispatchInfo.Capture(new VectorDivisionByZeroException()).Throw();
            }
            var operation = FuncConvert.FromFunc<double, double, double>((x, y) => x / y);
            return NumericalData.Vector.DoubleOpNew(operation, v, c);
        }

        /// <summary>
        /// The op_At methods change v1's own array and return nothing, so every holder of that
        /// array sees the new values.
        /// </summary>
        [SpecialName()]
        public static void op_AtPlus(Vector v1, double c)
        {
            var operation = FuncConvert.FromFunc<double, double, double>((x, y) => x + y);
            NumericalData.Vector.DoubleOp(operation, v1, c);         
        }
        [SpecialName()]
        public static void op_AtPlus(double c, Vector v1)
        {
            var operation = FuncConvert.FromFunc<double, double, double>((x, y) => x + y);
            NumericalData.Vector.DoubleOp(operation, v1, c);           
        }
        [SpecialName()]
        public static void op_AtMinus(Vector v1, double c)
        {
            var operation = FuncConvert.FromFunc<double, double, double>((x, y) => x - y);
            NumericalData.Vector.DoubleOp(operation, v1, c);          
        }
        /// <summary>
        /// As with the binary c - v operator, each element becomes c minus that element and is
        /// stored back into v1.
        /// </summary>
        [SpecialName()]
        public static void op_AtMinus(double c, Vector v1)
        {
            var operation = FuncConvert.FromFunc<double, double, double>((x, y) => y - x);
            NumericalData.Vector.DoubleOp(operation, v1, c);       
        }
        [SpecialName()]
        public static void op_AtMultiply(Vector v1, double c)
        {
            var operation = FuncConvert.FromFunc<double, double, double>((x, y) => x * y);
            NumericalData.Vector.DoubleOp(operation, v1, c);           
        }
        [SpecialName()]
        public static void op_AtMultiply(double c, Vector v1)
        {
            var operation = FuncConvert.FromFunc<double, double, double>((x, y) => x * y);
            NumericalData.Vector.DoubleOp(operation, v1, c);           
        }
        /// <summary>
        /// The zero check runs before any element is touched, so a failing call leaves v unchanged.
        /// </summary>
        [SpecialName()]
        public static void op_AtDivide(Vector v, double c)
        {
            if (c == 0)
            {
                ExceptionDispatchInfo.Capture(new VectorDivisionByZeroException()).Throw();
            }
            var operation = FuncConvert.FromFunc<double, double, double>((x, y) => x / y);
            NumericalData.Vector.DoubleOp(operation, v, c);           
        }
        
        /// <summary>
        /// Valid indexes run from 0 to Length - 1. Anything else throws
        /// VectorItemIndexIsOutOfRangeException carrying the bad index.
        /// </summary>
        public double this[int idx]
        {
            get
            {
                if (idx >= 0 && idx <= Length - 1)
                {
                    return this.m_vec[idx];
                }
                else
                {
                    throw new VectorItemIndexIsOutOfRangeException(idx);
                }
            }
            set
            {
                if (idx >= 0 && idx <= Length - 1)
                {
                    this.m_vec[idx] = value;
                }
                else
                {
                    ExceptionDispatchInfo.Capture(new VectorItemIndexIsOutOfRangeException(idx)).Throw();
                }
            }
        }
        
        /// <summary>
        /// Scans from index 1 and moves the candidate when cmpOp(v[i], v[candidate]) is true, so
        /// with a strict comparison the first of equal extremes wins. For [3, 7, 7, 1] with &gt;,
        /// the result is 1. An empty or one-element vector returns 0 without reading any element.
        /// </summary>
        public static int FindIndex(FSharpFunc<double, FSharpFunc<double, bool>> cmpOp, Vector v)
        {
            var maxindex = 0;
            for (var i = 1; (i <= v.Length - 1); i = (i + 1))
            {
                if (cmpOp.Invoke(v[i]).Invoke(v[maxindex]))
                {
                    maxindex = i;
                }
            }
            return maxindex;
        }
        public int FindMaxIndex()
        {
            return NumericalData.Vector.FindIndex(FuncConvert.FromFunc<double, double, bool>((x, y) => x > y), this);
        }
        public int FindMinIndex()
        {
            return NumericalData.Vector.FindIndex(FuncConvert.FromFunc<double, double, bool>((x, y) => x < y), this);
        }
        
        /// <summary>
        /// Swaps two elements in place. Equal indexes do nothing, and an out-of-range pair throws
        /// with both indexes before anything changes.
        /// </summary>
        public void ReplaceElements(int i1, int i2)
        {
            if (i1 >= 0 && i2 >= 0 && i1 < this.Length && i2 < this.Length)
            {
                if (i1 == i2)
                {
                    return;
                }
                else
                {
                    var toSave = this[i1];
                    this[i1] = this[i2];
                    this[i2] = toSave;
                }
            }
            else
            {
                ExceptionDispatchInfo.Capture(new VectorReplaceElementsIndexesIsOutOfRangeException(i1, i2)).Throw();
            }
        }
        /// <summary>
        /// Turns each element into its own one-element row, giving a Length-by-1 column matrix, the
        /// same result AsMatrixColumn builds.
        /// </summary>
        public NumericalData.Matrix ToMatrix()
        {
            var arrOf1Row = this.m_vec.Select(x => new double[1] { x }).ToArray();
            return new NumericalData.Matrix(arrOf1Row);
        }
        /// <summary>
        /// Builds a single-row matrix from a copy of the elements, so the matrix does not share
        /// m_vec.
        /// </summary>
        public NumericalData.Matrix AsMatrixRow()
        {
            return new NumericalData.Matrix(new double[1][]
            {
                this.Clone().InnerArray
            });
        }
        public NumericalData.Matrix AsMatrixColumn()
        {
            var arrOf1Row = this.m_vec.Select(x => new double[1] { x }).ToArray();
            return new NumericalData.Matrix(arrOf1Row);
        }    
        /// <summary>
        /// Each element is avg plus a uniform offset in [-0.5, 0.5): dim = 3 and avg = 10 give
        /// three values in [9.5, 10.5).
        /// </summary>
        public static Vector Generate(int dim, double avg)
        {
            var gen = new Random();
            var arr = Enumerable.Range(0, dim).Select(x => avg + (gen.NextDouble() - 0.5)).ToArray();
            return new Vector(arr);
        }
        /// <summary>
        /// Prints each element as Matrix.SPrint does, in the invariant culture. [1, 2] becomes
        /// "  [|    1.000000;   2.000000;|]".
        /// </summary>
        public string SPrint()
        {
            return ArrayModule.Fold(FuncConvert.FromFunc<string, double, string>((x, y) => x + string.Format(CultureInfo.InvariantCulture, "   {0:F6};", y)), "  [| ", this.m_vec) + "|]";
        }    
        /// <summary>
        /// Writes the SPrint text, followed by a newline, to the console through F# printf
        /// formatting.
        /// </summary>
        public void Print()
        {
            FSharpFunc<string, Unit> PrintFormatLine = ExtraTopLevelOperators.PrintFormatLine<FSharpFunc<string, Unit>>(new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>("%s"));
            PrintFormatLine.Invoke(this.SPrint());
        }
        /// <summary>
        /// Double is a value type, so cloning the array gives a fully independent copy of the
        /// elements.
        /// </summary>
        public Vector Clone()
        {
            return new Vector((double[])this.m_vec.Clone());
        }
        /// <summary>
        /// Casts to IEnumerable to reach the explicit implementation below, which enumerates m_vec
        /// directly.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return ((IEnumerable)this).GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.m_vec.GetEnumerator();
        }
    }
}
