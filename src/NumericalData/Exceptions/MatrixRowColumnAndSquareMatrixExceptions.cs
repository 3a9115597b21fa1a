using System;
using System.Runtime.Serialization;

namespace NumericalData.Exceptions
{
    /// <summary>
    /// Exception carrying two integers, compared by value through IStructuralEquatable rather than
    /// by reference.
    /// </summary>
    [Serializable()]
    public class MatrixReplaceColsIndexesIsOutOfRangeException : Exception, System.Collections.IStructuralEquatable
    {
        /// <summary>
        /// Backing field for Data0. It is set only by the two-argument constructor and stays 0
        /// otherwise.
        /// </summary>
        int ef;
        /// <summary>
        /// Backing field for Data1. It is set only by the two-argument constructor and stays 0
        /// otherwise.
        /// </summary>
        int eg;
        public MatrixReplaceColsIndexesIsOutOfRangeException(int data0, int data1) : base()
        {
            this.ef = data0;
            this.eg = data1;
        }
        /// <summary>
        /// Parameterless form leaves both values at 0, so it equals any instance built with (0, 0).
        /// </summary>
        public MatrixReplaceColsIndexesIsOutOfRangeException() : base()
        {
        }
        /// <summary>
        /// Deserialization constructor. ef and eg are not read from info here, so both come back as
        /// 0 after a round trip.
        /// </summary>
        protected MatrixReplaceColsIndexesIsOutOfRangeException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        public int Data0
        {
            get
            {
                return this.ef;
            }
        }
        public int Data1
        {
            get
            {
                return this.eg;
            }
        }
        /// <summary>
        /// Folds Data1 first, then Data0, into one hash. The order matters: swapping the two values
        /// gives a different hash. The comparer is accepted but never consulted.
        /// </summary>
        public virtual int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            // For an instance method this test always passes, so the 0 branch is reached only
            // through unusual invocation.
            if (null != (object)this)
            {
                var tmp0_ = 0;
                var tmp1_ = -1640531527;
                var comp0_ = comp;
                // With t starting at 0 the shift terms vanish. For Data1 = 3 the result is t = K +
                // 3, where K is the constant above.
                tmp0_ = tmp1_ + (this.Data1 + ((tmp0_ << 6) + (tmp0_ >> 2)));
                var tmp2_ = -1640531527;
                var comp1_ = comp;
                // Mixes Data0 into the running value: t becomes K + Data0 + (t << 6) + (t >> 2).
                // Arithmetic is unchecked, so overflow wraps silently instead of throwing.
                tmp0_ = tmp2_ + (this.Data0 + ((tmp0_ << 6) + (tmp0_ >> 2)));
                return tmp0_;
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
        /// Structural equality: true only for another instance of this exact exception type with
        /// the same Data0 and Data1. The comparer is ignored.
        /// </summary>
        public virtual bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (null != ((object)this))
            {
                var tmp0_ = obj as Exception;
                if (null != (object)tmp0_)
                {
                    var other = tmp0_;
                    // The type test includes subclasses, so a derived exception with equal values
                    // also compares equal.
                    if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<MatrixReplaceColsIndexesIsOutOfRangeException>(((object)other)))
                    {
                        var comp0_ = comp;
                        if (this.Data0 == ((MatrixReplaceColsIndexesIsOutOfRangeException)other).Data0)
                        {
                            var comp1_ = comp;
                            return this.Data1 == ((MatrixReplaceColsIndexesIsOutOfRangeException)other).Data1;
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
                // Reached only when this is null, where equality means obj is null too.
                return obj == null;
            }
        }
        /// <summary>
        /// Same rule as the structural overload, taking an Exception directly. Null gives false.
        /// </summary>
        public bool Equals(Exception obj)
        {
            if (null != ((object)this))
            {
                if (null != (object)obj)
                {
                    var other = obj;
                    if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<MatrixReplaceColsIndexesIsOutOfRangeException>(((object)other)))
                    {
                        if (this.Data0 == ((MatrixReplaceColsIndexesIsOutOfRangeException)other).Data0)
                        {
                            return this.Data1 == ((MatrixReplaceColsIndexesIsOutOfRangeException)other).Data1;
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
        /// Non-Exception arguments, including null, are always unequal. Anything else is forwarded
        /// to Equals(Exception).
        /// </summary>
        public override bool Equals(object obj)
        {
            var tmp0_ = obj as Exception;
            if (null != (object)tmp0_)
            {
                return this.Equals(tmp0_);
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Payload-free exception. Every instance equals every other instance and hashes to 0, so
    /// instances are indistinguishable in sets and dictionaries.
    /// </summary>
    [Serializable()]
    public class MatrixColumnDivisionByZeroException : Exception, System.Collections.IStructuralEquatable
    {
        public MatrixColumnDivisionByZeroException() : base()
        {
        }
        /// <summary>
        /// Deserialization constructor. There is no extra state to restore.
        /// </summary>
        protected MatrixColumnDivisionByZeroException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        /// <summary>
        /// A constant 0 stays consistent with Equals, which treats all instances of this type as
        /// equal.
        /// </summary>
        public virtual int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (null != (object)this)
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
        /// True for any non-null object that is this type or derives from it.
        /// </summary>
        public virtual bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (null != ((object)this))
            {
                var tmp0_ = obj as Exception;
                if (null != (object)tmp0_)
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<MatrixColumnDivisionByZeroException>(((object)tmp0_)))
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
        public bool Equals(Exception obj)
        {
            if (null != ((object)this))
            {
                if (null != (object)obj)
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<MatrixColumnDivisionByZeroException>(((object)obj)))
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
        /// Non-Exception arguments are unequal. Otherwise only the type is checked.
        /// </summary>
        public override bool Equals(object obj)
        {
            var tmp0_ = obj as Exception;
            if (null != (object)tmp0_)
            {
                return this.Equals(tmp0_);
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Payload-free exception. All instances are equal and hash to 0.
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
        /// A constant hash matches the type-only equality below.
        /// </summary>
        public virtual int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (null != (object)this)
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
        /// True for any non-null object of this type or a subtype.
        /// </summary>
        public virtual bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (null != ((object)this))
            {
                var tmp0_ = obj as Exception;
                if (null != (object)tmp0_)
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<MatrixRowDivisionByZeroException>(((object)tmp0_)))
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
        public bool Equals(Exception obj)
        {
            if (null != ((object)this))
            {
                if (null != (object)obj)
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<MatrixRowDivisionByZeroException>(((object)obj)))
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
        /// Non-Exception arguments, including null, are unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var tmp0_ = obj as Exception;
            if (null != (object)tmp0_)
            {
                return this.Equals(tmp0_);
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Payload-free exception. All instances are equal and hash to 0, so it does not record which
    /// dimensions were involved.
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
        /// A constant hash matches the type-only equality below.
        /// </summary>
        public virtual int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (null != (object)this)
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
        /// True for any non-null object of this type or a subtype.
        /// </summary>
        public virtual bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (null != ((object)this))
            {
                var tmp0_ = obj as Exception;
                if (null != (object)tmp0_)
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<SquareMatrixConstructorArrayDimentionsException>(((object)tmp0_)))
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
        public bool Equals(Exception obj)
        {
            if (null != ((object)this))
            {
                if (null != (object)obj)
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<SquareMatrixConstructorArrayDimentionsException>(((object)obj)))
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
        /// Non-Exception arguments, including null, are unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var tmp0_ = obj as Exception;
            if (null != (object)tmp0_)
            {
                return this.Equals(tmp0_);
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Payload-free exception. All instances are equal and hash to 0.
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
        /// A constant hash matches the type-only equality below.
        /// </summary>
        public virtual int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (null != (object)this)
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
        /// True for any non-null object of this type or a subtype.
        /// </summary>
        public virtual bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (null != ((object)this))
            {
                var tmp0_ = obj as Exception;
                if (null != (object)tmp0_)
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<SquareMatrixDiagonalMatrixDivisionByZeroException>(((object)tmp0_)))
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
        public bool Equals(Exception obj)
        {
            if (null != ((object)this))
            {
                if (null != (object)obj)
                {
                    if (Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<SquareMatrixDiagonalMatrixDivisionByZeroException>(((object)obj)))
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
        /// Non-Exception arguments, including null, are unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var tmp0_ = obj as Exception;
            if (null != (object)tmp0_)
            {
                return this.Equals(tmp0_);
            }
            else
            {
                return false;
            }
        }
    }
}
