/*
 * Defines five exception types for matrix operations, each comparing by content through
 * IStructuralEquatable rather than by reference. The one holding two integers compares and hashes
 * on both of them. The other four carry no data, so any two instances of the same type are equal
 * and all hash to 0. In each type, Equals(object) narrows its argument to Exception and hands off
 * to Equals(Exception), and GetHashCode() delegates to the comparer overload with the F# generic
 * equality comparer. The classes are marked serializable and keep the protected
 * (SerializationInfo, StreamingContext) constructor the runtime uses to rebuild them.
 */
using System;
using System.Runtime.Serialization;

namespace NumericalData.Exceptions
{
    /// <summary>
    /// Raised with two integer values held in Data0 and Data1. Two instances are equal exactly when
    /// both pairs match, whatever their messages or stack traces.
    /// </summary>
    [Serializable()]
    public class MatrixReplaceColsIndexesIsOutOfRangeException : Exception, System.Collections.IStructuralEquatable
    {
        /// <summary>
        /// First constructor argument. It stays 0 when the parameterless constructor is used.
        /// </summary>
        int data0;
        int data1;
        /// <summary>
        /// Stores both values and leaves the base Exception with its default message.
        /// </summary>
        public MatrixReplaceColsIndexesIsOutOfRangeException(int data0, int data1) : base()
        {
            this.data0 = data0;
            this.data1 = data1;
        }
        /// <summary>
        /// Leaves Data0 and Data1 at 0, so this instance equals any other built with (0, 0).
        /// </summary>
        public MatrixReplaceColsIndexesIsOutOfRangeException() : base()
        {
        }
        /// <summary>
        /// Deserialization constructor. data0 and data1 are not read from info here, so both come
        /// back as 0 after a round trip.
        /// </summary>
        protected MatrixReplaceColsIndexesIsOutOfRangeException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        public int Data0
        {
            get
            {
                return this.data0;
            }
        }
        public int Data1
        {
            get
            {
                return this.data1;
            }
        }
        /// <summary>
        /// The comparer argument is not consulted. Only Data1 and then Data0 feed the hash, in that
        /// order, so equal pairs always hash alike, which matches Equals, while swapping the two
        /// values generally gives a different hash.
        /// </summary>
        public virtual int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (null != this)
            {
                var hash = 0;
                // With hash starting at 0 the shift terms vanish. For Data1 = 3 the result is
                // hash = -1640531527 + 3.
                hash = -1640531527 + (this.Data1 + ((hash << 6) + (hash >> 2)));
                // Mixes Data0 into the running value: hash becomes
                // -1640531527 + Data0 + (hash << 6) + (hash >> 2).
                // Arithmetic is unchecked, so overflow wraps silently instead of throwing.
                hash = -1640531527 + (this.Data0 + ((hash << 6) + (hash >> 2)));
                return hash;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Routes through the comparer overload so both hash entry points give the same number.
        /// </summary>
        public override int GetHashCode()
        {
            return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Ignores comp. obj must be an Exception that passes the F# type test for this class,
        /// which also admits derived types, before Data0 and then Data1 are compared. A null or
        /// non-exception obj gives false.
        /// </summary>
        public virtual bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (null != this)
            {
                var exception = obj as Exception;
                if (null != exception)
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<MatrixReplaceColsIndexesIsOutOfRangeException>(exception))
                    {
                        if (this.Data0 == ((MatrixReplaceColsIndexesIsOutOfRangeException)exception).Data0)
                        {
                            return this.Data1 == ((MatrixReplaceColsIndexesIsOutOfRangeException)exception).Data1;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }
        /// <summary>
        /// Runs the same test as the comparer overload and is the target of Equals(object).
        /// Instances built with (1, 2) and (1, 2) compare true, while (1, 2) against (2, 1) fails
        /// at the Data0 check and returns false.
        /// </summary>
        public bool Equals(Exception obj)
        {
            if (null != this)
            {
                if (null != obj)
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<MatrixReplaceColsIndexesIsOutOfRangeException>(obj))
                    {
                        if (this.Data0 == ((MatrixReplaceColsIndexesIsOutOfRangeException)obj).Data0)
                        {
                            return this.Data1 == ((MatrixReplaceColsIndexesIsOutOfRangeException)obj).Data1;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }
        /// <summary>
        /// The as cast sends null and non-Exception arguments to the false branch, so only
        /// exceptions reach the typed comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            var exception = obj as Exception;
            if (null != exception)
            {
                return this.Equals(exception);
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Carries no data, so equality reduces to the type test and any two instances are equal.
    /// </summary>
    [Serializable()]
    public class MatrixColumnDivisionByZeroException : Exception, System.Collections.IStructuralEquatable
    {
        public MatrixColumnDivisionByZeroException() : base()
        {
        }
        protected MatrixColumnDivisionByZeroException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        /// <summary>
        /// Always 0, which stays consistent with Equals because every instance of this type equals
        /// every other.
        /// </summary>
        public virtual int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (null != this)
            {
                return 0;
            }
            else
            {
                return 0;
            }
        }
        public override int GetHashCode()
        {
            return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// comp is unused. The outcome depends only on whether obj is an Exception that passes the
        /// type test for this class.
        /// </summary>
        public virtual bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (null != this)
            {
                var exception = obj as Exception;
                if (null != exception)
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<MatrixColumnDivisionByZeroException>(exception))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }
        /// <summary>
        /// Any non-null exception of this type, or of a derived type, counts as equal, since there
        /// are no fields to compare.
        /// </summary>
        public bool Equals(Exception obj)
        {
            if (null != this)
            {
                if (null != obj)
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<MatrixColumnDivisionByZeroException>(obj))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }
        /// <summary>
        /// Non-exception and null arguments give false. Exceptions are forwarded to the typed
        /// overload.
        /// </summary>
        public override bool Equals(object obj)
        {
            var exception = obj as Exception;
            if (null != exception)
            {
                return this.Equals(exception);
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Same shape as MatrixColumnDivisionByZeroException: no fields, and equality by type alone.
    /// </summary>
    [Serializable()]
    public class MatrixRowDivisionByZeroException : Exception, System.Collections.IStructuralEquatable
    {
        public MatrixRowDivisionByZeroException() : base()
        {
        }
        protected MatrixRowDivisionByZeroException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        /// <summary>
        /// Constant hash, consistent with every instance being equal to every other.
        /// </summary>
        public virtual int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (null != this)
            {
                return 0;
            }
            else
            {
                return 0;
            }
        }
        public override int GetHashCode()
        {
            return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// comp is not used. A MatrixColumnDivisionByZeroException passed here fails the type test
        /// and gives false, even though it carries the same (empty) data.
        /// </summary>
        public virtual bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (null != this)
            {
                var exception = obj as Exception;
                if (null != exception)
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<MatrixRowDivisionByZeroException>(exception))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }
        /// <summary>
        /// Typed equality: true for any non-null instance that passes the type test for this class.
        /// </summary>
        public bool Equals(Exception obj)
        {
            if (null != this)
            {
                if (null != obj)
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<MatrixRowDivisionByZeroException>(obj))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }
        public override bool Equals(object obj)
        {
            var exception = obj as Exception;
            if (null != exception)
            {
                return this.Equals(exception);
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// A data-free exception, equal to any other instance of the same type, with a constant hash.
    /// </summary>
    [Serializable()]
    public class SquareMatrixConstructorArrayDimentionsException : Exception, System.Collections.IStructuralEquatable
    {
        public SquareMatrixConstructorArrayDimentionsException() : base()
        {
        }
        protected SquareMatrixConstructorArrayDimentionsException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        /// <summary>
        /// Returns 0 for every instance, so hashed collections place all of them in one bucket and
        /// fall back to Equals, which treats them as the same key.
        /// </summary>
        public virtual int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (null != this)
            {
                return 0;
            }
            else
            {
                return 0;
            }
        }
        public override int GetHashCode()
        {
            return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// The comparer argument plays no part. Only the runtime type of obj decides the result.
        /// </summary>
        public virtual bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (null != this)
            {
                var exception = obj as Exception;
                if (null != exception)
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<SquareMatrixConstructorArrayDimentionsException>(exception))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }
        /// <summary>
        /// Typed equality used by Equals(object): the type test alone decides the result.
        /// </summary>
        public bool Equals(Exception obj)
        {
            if (null != this)
            {
                if (null != obj)
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<SquareMatrixConstructorArrayDimentionsException>(obj))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }
        public override bool Equals(object obj)
        {
            var exception = obj as Exception;
            if (null != exception)
            {
                return this.Equals(exception);
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Another field-free exception, compared by type only and hashed to 0.
    /// </summary>
    [Serializable()]
    public class SquareMatrixDiagonalMatrixDivisionByZeroException : Exception, System.Collections.IStructuralEquatable
    {
        public SquareMatrixDiagonalMatrixDivisionByZeroException() : base()
        {
        }
        protected SquareMatrixDiagonalMatrixDivisionByZeroException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        /// <summary>
        /// Constant 0 hash, matching the type-only equality below.
        /// </summary>
        public virtual int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (null != this)
            {
                return 0;
            }
            else
            {
                return 0;
            }
        }
        public override int GetHashCode()
        {
            return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Ignores comp. The result is true only for an Exception that passes the type test for
        /// this class.
        /// </summary>
        public virtual bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (null != this)
            {
                var exception = obj as Exception;
                if (null != exception)
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<SquareMatrixDiagonalMatrixDivisionByZeroException>(exception))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }
        /// <summary>
        /// No fields to compare, so success of the type test is the whole result.
        /// </summary>
        public bool Equals(Exception obj)
        {
            if (null != this)
            {
                if (null != obj)
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<SquareMatrixDiagonalMatrixDivisionByZeroException>(obj))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return obj == null;
            }
        }
        /// <summary>
        /// Arguments that are not exceptions, including null, return false before the typed
        /// overload is reached.
        /// </summary>
        public override bool Equals(object obj)
        {
            var exception = obj as Exception;
            if (null != exception)
            {
                return this.Equals(exception);
            }
            else
            {
                return false;
            }
        }
    }
}
