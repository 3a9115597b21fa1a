/*
 * Defines seven exception types for matrix and vector operations, each carrying zero, one or two
 * values that the thrower passes to the constructor (ints, or a string followed by an int). Every
 * type implements IStructuralEquatable, so two instances compare by a type test plus their stored
 * values rather than by reference, and GetHashCode folds the same values so that equal instances
 * hash alike. Equals(object) narrows its argument to Exception and hands off to Equals(Exception),
 * and the comparer-taking overloads repeat the same checks. Message, stack trace and inner
 * exception never take part in equality or hashing.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using Microsoft.FSharp.Core;

namespace NumericalData.Exceptions
{
    /// <summary>
    /// Carries no data, so every instance of this type (or of a type derived from it) equals every
    /// other. The CompilationMapping attribute from FSharp.Core marks the class as an F# exception
    /// definition for F# callers.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Exception)]
    public class MatrixDivisionByZeroException : Exception, IStructuralEquatable
    {
        /// <summary>
        /// Parameterless constructor; the exception message stays the default one from Exception.
        /// </summary>
        public MatrixDivisionByZeroException() {}
        /// <summary>
        /// Serialization constructor that only restores the base Exception state; the class has no
        /// fields of its own to read back.
        /// </summary>
        protected MatrixDivisionByZeroException(SerializationInfo info, StreamingContext context) : base(info, context) {}
        /// <summary>
        /// Always returns 0, whatever comparer is given; this agrees with Equals, under which all
        /// instances are equal.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            return 0;
        }
        /// <summary>
        /// Routes through the comparer overload with F#'s generic equality comparer, so both hash
        /// entry points give the same value.
        /// </summary>
        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Structural equality used by F# and by IStructuralEquatable consumers; only an Exception
        /// that passes the type test below yields true.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            // When the receiver reference is null, the result is true only if obj is null as well.
            if (!object.ReferenceEquals(this, null))
            {
                // A null or non-Exception argument fails this cast and falls through to false.
                var exception = obj as Exception;
                if (!(exception == null))
                {
                    // The is test also accepts subclasses, so an instance of a derived type counts
                    // as equal here.
                    if (exception is MatrixDivisionByZeroException)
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
                // Reached only when the receiver reference itself is null.
                return object.ReferenceEquals(obj, null);
            }
        }
        /// <summary>
        /// Typed overload that Equals(object) delegates to; with no payload, equality reduces to a
        /// null check and a type test.
        /// </summary>
        public bool Equals(Exception obj)
        {
            // A null receiver equals only a null argument.
            if (object.ReferenceEquals(this, null))
            {
                return object.ReferenceEquals(obj, null);
            }
            // A null argument never equals a non-null receiver.
            if (!object.ReferenceEquals(obj, null))
            {
                if (obj is MatrixDivisionByZeroException)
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
        /// <summary>
        /// Anything that is not an Exception, including null, gives false without reaching the
        /// typed overload.
        /// </summary>
        public override bool Equals(object obj)
        {
            var exception = obj as Exception;
            // Here the cast result is non-null, so Equals(Exception) sees a real instance.
            if (!(exception == null))
            {
                return Equals(exception);
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Carries one int in data0; two instances are equal only when both pass the type test and
    /// their Data0 values match.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Exception)]
    public class MatrixToVectorDimentionsException : Exception, IStructuralEquatable
    {
        /// <summary>
        /// Set once by the one-argument constructor and never written again; it stays 0 when the
        /// parameterless or serialization constructor is used.
        /// </summary>
        internal int data0;
        /// <summary>
        /// Stores the int given at the throw site, which Data0 then exposes.
        /// </summary>
        public MatrixToVectorDimentionsException(int data0)
        {
            this.data0 = data0;
        }
        /// <summary>
        /// Leaves data0 at 0, so such an instance equals one built with the value 0.
        /// </summary>
        public MatrixToVectorDimentionsException() {}
        protected MatrixToVectorDimentionsException(SerializationInfo info, StreamingContext context) : base(info, context) {}
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public int Data0
        {
            get
            {
                return data0;
            }
        }
        /// <summary>
        /// Mixes Data0 into a seed of 0, so for one field the result is -1640531527 + Data0; for
        /// Data0 = 3 that is -1640531524.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (!object.ReferenceEquals(this, null))
            {
                int result = 0;
                // With result still 0, both shift terms are 0, so only the constant and Data0
                // contribute.
                result = -1640531527 + (this.Data0 + ((result << 6) + (result >> 2)));
                return result;
            }
            else
            {
                return 0;
            }
        }
        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Same result as Equals(Exception): a type test followed by a comparison of the single int
        /// payload.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (!object.ReferenceEquals(this, null))
            {
                var exception = obj as Exception;
                if (!(exception == null))
                {
                    if (exception is MatrixToVectorDimentionsException)
                    {
                        // The cast cannot fail because the is test above has already passed.
                        return this.Data0 == ((MatrixToVectorDimentionsException)exception).Data0;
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
                return object.ReferenceEquals(obj, null);
            }
        }
        /// <summary>
        /// Compares Data0 after the null and type checks; equal payloads give equal hashes, since
        /// the hash depends on Data0 alone.
        /// </summary>
        public bool Equals(Exception obj)
        {
            if (!object.ReferenceEquals(this, null))
            {
                if (!object.ReferenceEquals(obj, null))
                {
                    if (obj is MatrixToVectorDimentionsException)
                    {
                        return this.Data0 == ((MatrixToVectorDimentionsException)obj).Data0;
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
                return object.ReferenceEquals(obj, null);
            }
        }
        /// <summary>
        /// Non-Exception arguments return false; everything else is handled by the typed overload.
        /// </summary>
        public override bool Equals(object obj)
        {
            var exception = obj as Exception;
            if (!(exception == null))
            {
                return Equals(exception);
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Carries two ints; equality needs the type test to pass and both Data0 and Data1 to match.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Exception)]
    public class MatrixItemIndexIsOutOfRangeException : Exception, IStructuralEquatable
    {
        /// <summary>
        /// First payload value, stored by the two-argument constructor.
        /// </summary>
        internal int data0;
        internal int data1;
        /// <summary>
        /// Stores both values in the order given; the order matters because equality compares them
        /// position by position.
        /// </summary>
        public MatrixItemIndexIsOutOfRangeException(int data0, int data1)
        {
            this.data0 = data0;
            this.data1 = data1;
        }
        /// <summary>
        /// Both fields stay 0, so such an instance equals one built with (0, 0).
        /// </summary>
        public MatrixItemIndexIsOutOfRangeException() {}
        protected MatrixItemIndexIsOutOfRangeException(SerializationInfo info, StreamingContext context) : base(info, context) {}
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public int Data0
        {
            get
            {
                return data0;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public int Data1
        {
            get
            {
                return data1;
            }
        }
        /// <summary>
        /// Folds Data1 first and Data0 second, each step computing constant + value + (result
        /// &lt;&lt; 6) + (result &gt;&gt; 2). For Data0 = 2 and Data1 = 5, step one gives
        /// -1640531522, and step two wraps, in the default unchecked context, to 329500586.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (!object.ReferenceEquals(this, null))
            {
                int result = 0;
                // First fold; result is 0 here, so this yields -1640531527 + Data1.
                result = -1640531527 + (this.Data1 + ((result << 6) + (result >> 2)));
                // Second fold; the shifts spread the first result's bits, so swapping the two
                // values usually changes the hash.
                result = -1640531527 + (this.Data0 + ((result << 6) + (result >> 2)));
                return result;
            }
            else
            {
                return 0;
            }
        }
        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Short-circuits on Data0, so Data1 is compared only when Data0 already matches.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (!object.ReferenceEquals(this, null))
            {
                var exception = obj as Exception;
                if (!(exception == null))
                {
                    if (exception is MatrixItemIndexIsOutOfRangeException)
                    {
                        // The cast is valid because the is test above has passed.
                        if (this.Data0 == ((MatrixItemIndexIsOutOfRangeException)exception).Data0)
                        {
                            return this.Data1 == ((MatrixItemIndexIsOutOfRangeException)exception).Data1;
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
                return object.ReferenceEquals(obj, null);
            }
        }
        /// <summary>
        /// Typed overload that does the real work for Equals(object); the result matches the
        /// comparer overload in every case.
        /// </summary>
        public bool Equals(Exception obj)
        {
            if (!object.ReferenceEquals(this, null))
            {
                if (!object.ReferenceEquals(obj, null))
                {
                    if (obj is MatrixItemIndexIsOutOfRangeException)
                    {
                        if (this.Data0 == ((MatrixItemIndexIsOutOfRangeException)obj).Data0)
                        {
                            return this.Data1 == ((MatrixItemIndexIsOutOfRangeException)obj).Data1;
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
                return object.ReferenceEquals(obj, null);
            }
        }
        public override bool Equals(object obj)
        {
            var exception = obj as Exception;
            if (!(exception == null))
            {
                return Equals(exception);
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Carries two ints with the same equality and hashing scheme as
    /// MatrixItemIndexIsOutOfRangeException; only the type test differs, so instances of the two
    /// types never compare equal.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Exception)]
    public class MatrixSquareMatrixDimentionCastException : Exception, IStructuralEquatable
    {
        internal int data0;
        internal int data1;
        /// <summary>
        /// Stores the two ints in order; equality and hashing read them back through Data0 and
        /// Data1.
        /// </summary>
        public MatrixSquareMatrixDimentionCastException(int data0, int data1)
        {
            this.data0 = data0;
            this.data1 = data1;
        }
        public MatrixSquareMatrixDimentionCastException() {}
        protected MatrixSquareMatrixDimentionCastException(SerializationInfo info, StreamingContext context) : base(info, context) {}
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public int Data0
        {
            get
            {
                return data0;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public int Data1
        {
            get
            {
                return data1;
            }
        }
        /// <summary>
        /// Same two-step fold as the other two-int types, Data1 first and Data0 second; equal
        /// payloads always give equal hashes.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (!object.ReferenceEquals(this, null))
            {
                int result = 0;
                // With result at 0, this step depends only on Data1.
                result = -1640531527 + (this.Data1 + ((result << 6) + (result >> 2)));
                result = -1640531527 + (this.Data0 + ((result << 6) + (result >> 2)));
                return result;
            }
            else
            {
                return 0;
            }
        }
        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Returns false for non-Exception arguments and for exceptions of any unrelated type, even
        /// when their payloads hold the same numbers.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (!object.ReferenceEquals(this, null))
            {
                var exception = obj as Exception;
                if (!(exception == null))
                {
                    if (exception is MatrixSquareMatrixDimentionCastException)
                    {
                        if (this.Data0 == ((MatrixSquareMatrixDimentionCastException)exception).Data0)
                        {
                            return this.Data1 == ((MatrixSquareMatrixDimentionCastException)exception).Data1;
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
                return object.ReferenceEquals(obj, null);
            }
        }
        /// <summary>
        /// Null receiver and null argument give true; a null argument alone gives false; otherwise
        /// both ints must match.
        /// </summary>
        public bool Equals(Exception obj)
        {
            if (!object.ReferenceEquals(this, null))
            {
                if (!object.ReferenceEquals(obj, null))
                {
                    if (obj is MatrixSquareMatrixDimentionCastException)
                    {
                        if (this.Data0 == ((MatrixSquareMatrixDimentionCastException)obj).Data0)
                        {
                            return this.Data1 == ((MatrixSquareMatrixDimentionCastException)obj).Data1;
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
                return object.ReferenceEquals(obj, null);
            }
        }
        /// <summary>
        /// Narrows to Exception so that the typed overload does all the comparing.
        /// </summary>
        public override bool Equals(object obj)
        {
            var exception = obj as Exception;
            if (!(exception == null))
            {
                return Equals(exception);
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Carries a string followed by an int; the string is compared by ordinal value and may be
    /// null.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Exception)]
    public class MatrixRowIndexIsOutOfRangeException : Exception, IStructuralEquatable
    {
        /// <summary>
        /// May be null, for example after the parameterless constructor; hashing and equality both
        /// allow for that.
        /// </summary>
        internal string data0;
        internal int data1;
        /// <summary>
        /// Stores the string and the int in order; no check is made on either value.
        /// </summary>
        public MatrixRowIndexIsOutOfRangeException(string data0, int data1)
        {
            this.data0 = data0;
            this.data1 = data1;
        }
        public MatrixRowIndexIsOutOfRangeException() {}
        protected MatrixRowIndexIsOutOfRangeException(SerializationInfo info, StreamingContext context) : base(info, context) {}
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public string Data0
        {
            get
            {
                return data0;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public int Data1
        {
            get
            {
                return data1;
            }
        }
        public int GetHashCode(IEqualityComparer comp)
        {
            if (!object.ReferenceEquals(this, null))
            {
                int result = 0;
                result = -1640531527 + (this.Data1 + ((result << 6) + (result >> 2)));
                // A null Data0 contributes 0 to the fold, so an instance with a null string hashes
                // as if the string's hash were 0.
                result = -1640531527 + ((this.Data0 != null ? this.Data0.GetHashCode() : 0) + ((result << 6) + (result >> 2)));
                return result;
            }
            else
            {
                return 0;
            }
        }
        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Checks the string before the int; when the strings differ, the int is never compared.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (!object.ReferenceEquals(this, null))
            {
                var exception = obj as Exception;
                if (!(exception == null))
                {
                    if (exception is MatrixRowIndexIsOutOfRangeException)
                    {
                        // The static string.Equals treats two null strings as equal and a null
                        // against a non-null string as unequal, so no null check is needed first.
                        if (string.Equals(this.Data0, ((MatrixRowIndexIsOutOfRangeException)exception).Data0))
                        {
                            return this.Data1 == ((MatrixRowIndexIsOutOfRangeException)exception).Data1;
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
                return object.ReferenceEquals(obj, null);
            }
        }
        /// <summary>
        /// Same logic as the comparer overload, so both paths give the same answer for the same
        /// pair.
        /// </summary>
        public bool Equals(Exception obj)
        {
            if (!object.ReferenceEquals(this, null))
            {
                if (!object.ReferenceEquals(obj, null))
                {
                    if (obj is MatrixRowIndexIsOutOfRangeException)
                    {
                        if (string.Equals(this.Data0, ((MatrixRowIndexIsOutOfRangeException)obj).Data0))
                        {
                            return this.Data1 == ((MatrixRowIndexIsOutOfRangeException)obj).Data1;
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
                return object.ReferenceEquals(obj, null);
            }
        }
        /// <summary>
        /// Non-Exception arguments return false; Exception arguments go to the typed overload.
        /// </summary>
        public override bool Equals(object obj)
        {
            var exception = obj as Exception;
            if (!(exception == null))
            {
                return Equals(exception);
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Shape, equality and hashing match MatrixRowIndexIsOutOfRangeException, but the type test
    /// keeps instances of the two classes unequal even with identical data.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Exception)]
    public class MatrixColumnIndexIsOutOfRangeException : Exception, IStructuralEquatable
    {
        /// <summary>
        /// String payload; may be null, and both hashing and equality accept that.
        /// </summary>
        internal string data0;
        internal int data1;
        public MatrixColumnIndexIsOutOfRangeException(string data0, int data1)
        {
            this.data0 = data0;
            this.data1 = data1;
        }
        public MatrixColumnIndexIsOutOfRangeException() {}
        protected MatrixColumnIndexIsOutOfRangeException(SerializationInfo info, StreamingContext context) : base(info, context) {}
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public string Data0
        {
            get
            {
                return data0;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public int Data1
        {
            get
            {
                return data1;
            }
        }
        /// <summary>
        /// Folds Data1 first and then the string hash (or 0 for null); the string's hash comes from
        /// string.GetHashCode, so its numeric value can differ between runs.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (!object.ReferenceEquals(this, null))
            {
                int result = 0;
                result = -1640531527 + (this.Data1 + ((result << 6) + (result >> 2)));
                // The null guard avoids calling GetHashCode on a null string.
                result = -1640531527 + ((this.Data0 != null ? this.Data0.GetHashCode() : 0) + ((result << 6) + (result >> 2)));
                return result;
            }
            else
            {
                return 0;
            }
        }
        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Uses string.Equals for Data0, which is an ordinal, null-tolerant comparison, and then
        /// compares Data1.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (!object.ReferenceEquals(this, null))
            {
                var exception = obj as Exception;
                if (!(exception == null))
                {
                    if (exception is MatrixColumnIndexIsOutOfRangeException)
                    {
                        // Casting twice is safe because the is test has already passed.
                        if (string.Equals(this.Data0, ((MatrixColumnIndexIsOutOfRangeException)exception).Data0))
                        {
                            return this.Data1 == ((MatrixColumnIndexIsOutOfRangeException)exception).Data1;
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
                return object.ReferenceEquals(obj, null);
            }
        }
        /// <summary>
        /// A null argument gives false unless the receiver reference is also null.
        /// </summary>
        public bool Equals(Exception obj)
        {
            if (!object.ReferenceEquals(this, null))
            {
                if (!object.ReferenceEquals(obj, null))
                {
                    if (obj is MatrixColumnIndexIsOutOfRangeException)
                    {
                        if (string.Equals(this.Data0, ((MatrixColumnIndexIsOutOfRangeException)obj).Data0))
                        {
                            return this.Data1 == ((MatrixColumnIndexIsOutOfRangeException)obj).Data1;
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
                return object.ReferenceEquals(obj, null);
            }
        }
        /// <summary>
        /// Entry point that ordinary .NET collections call; it delegates to Equals(Exception) for
        /// Exception arguments.
        /// </summary>
        public override bool Equals(object obj)
        {
            var exception = obj as Exception;
            if (!(exception == null))
            {
                return Equals(exception);
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Carries two ints compared position by position; (1, 2) and (2, 1) are not equal.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.Exception)]
    public class MatrixReplaceRowsIndexesIsOutOfRangeException : Exception, IStructuralEquatable
    {
        /// <summary>
        /// First int, set only by the two-argument constructor.
        /// </summary>
        internal int data0;
        internal int data1;
        /// <summary>
        /// Stores the two ints in the order given; nothing checks their range.
        /// </summary>
        public MatrixReplaceRowsIndexesIsOutOfRangeException(int data0, int data1)
        {
            this.data0 = data0;
            this.data1 = data1;
        }
        public MatrixReplaceRowsIndexesIsOutOfRangeException() {}
        protected MatrixReplaceRowsIndexesIsOutOfRangeException(SerializationInfo info, StreamingContext context) : base(info, context) {}
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public int Data0
        {
            get
            {
                return data0;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public int Data1
        {
            get
            {
                return data1;
            }
        }
        /// <summary>
        /// Same two-step fold as the other two-int types, so equal pairs hash alike, and reversed
        /// pairs usually hash differently because Data1 is folded first.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (!object.ReferenceEquals(this, null))
            {
                int result = 0;
                result = -1640531527 + (this.Data1 + ((result << 6) + (result >> 2)));
                // Final fold; it includes Data0 and the shifted result of the Data1 step.
                result = -1640531527 + (this.Data0 + ((result << 6) + (result >> 2)));
                return result;
            }
            else
            {
                return 0;
            }
        }
        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Requires the type test to pass and both ints to match, with Data0 checked first.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (!object.ReferenceEquals(this, null))
            {
                var exception = obj as Exception;
                if (!(exception == null))
                {
                    if (exception is MatrixReplaceRowsIndexesIsOutOfRangeException)
                    {
                        if (this.Data0 == ((MatrixReplaceRowsIndexesIsOutOfRangeException)exception).Data0)
                        {
                            return this.Data1 == ((MatrixReplaceRowsIndexesIsOutOfRangeException)exception).Data1;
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
                return object.ReferenceEquals(obj, null);
            }
        }
        /// <summary>
        /// Typed overload that Equals(object) calls; it gives the same result as the comparer
        /// overload.
        /// </summary>
        public bool Equals(Exception obj)
        {
            if (!object.ReferenceEquals(this, null))
            {
                if (!object.ReferenceEquals(obj, null))
                {
                    if (obj is MatrixReplaceRowsIndexesIsOutOfRangeException)
                    {
                        if (this.Data0 == ((MatrixReplaceRowsIndexesIsOutOfRangeException)obj).Data0)
                        {
                            return this.Data1 == ((MatrixReplaceRowsIndexesIsOutOfRangeException)obj).Data1;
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
                return object.ReferenceEquals(obj, null);
            }
        }
        /// <summary>
        /// Returns false for null and for non-Exception objects without calling the typed overload.
        /// </summary>
        public override bool Equals(object obj)
        {
            var exception = obj as Exception;
            if (!(exception == null))
            {
                return Equals(exception);
            }
            else
            {
                return false;
            }
        }
    }
}
