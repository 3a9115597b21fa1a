/*
 * Defines exception types that compare by type and integer payload rather than by reference. Five
 * types carry no payload: any two instances of the same type are equal and hash to 0. Four types
 * keep one or two ints in data0/data1, set only by their parameterized constructor and exposed
 * read-only through Data0/Data1; equality compares the type and each payload value, and the hash
 * mixes those values. In every type, Equals(object) sends Exception arguments to Equals(Exception)
 * and rejects everything else. The parameterless GetHashCode passes the F# generic comparer into
 * the comparer overload, so both hash paths give the same value.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using Microsoft.FSharp.Core;

namespace NumericalData.Exceptions
{
    /// <summary>
    /// VectorConstructorArrayIsNullException
    /// Информирует разработчика библиотеки о том, что в конструктор вектора поступил массив,
    /// который является нулевым.
    /// </summary>
    [Serializable]
    public class VectorConstructorArrayIsNullException : Exception, IStructuralEquatable
    {
        /// <summary>
        /// Holds no payload, so every instance built here equals every other instance of this type.
        /// </summary>
        public VectorConstructorArrayIsNullException()
        {
        }

        /// <summary>
        /// Serialization constructor; it lets the base Exception rebuild its own state from
        /// SerializationInfo.
        /// </summary>
        protected VectorConstructorArrayIsNullException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // A constant keeps the hash in step with Equals, which treats all instances of this
            // type as equal. The comparer argument is ignored.
            return 0;
        }

        public override int GetHashCode()
        {
            // Delegates to the comparer overload so both hash entry points agree; the F# generic
            // comparer is passed in but never consulted.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            // Only a type test decides equality, so derived instances also match. A null argument
            // gives false because `is` fails on null.
            return obj is VectorConstructorArrayIsNullException;
        }

        public bool Equals(Exception obj)
        {
            return obj is VectorConstructorArrayIsNullException;
        }

        public override bool Equals(object obj)
        {
            // Null and non-Exception arguments give false; any Exception goes on to the type test
            // in Equals(Exception).
            Exception exception = obj as Exception;
            return exception != null && Equals(exception);
        }
    }

    /// <summary>
    /// VectorsHaveDifferentLengths
    /// Информирует принимающую сторону о том, что передаваемые векторы имеют разную длину.
    /// </summary>
    [Serializable]
    public class VectorsHaveDifferentLengthsException : Exception, IStructuralEquatable
    {
        /// <summary>
        /// Internal, so code in the same assembly can change these after construction, which would
        /// change the hash of an instance already stored in a hashed collection.
        /// </summary>
        internal int data0;
        internal int data1;

        public VectorsHaveDifferentLengthsException(int data0, int data1)
        {
            this.data0 = data0;
            this.data1 = data1;
        }

        /// <summary>
        /// Leaves data0 and data1 at 0, so this instance equals one built with (0, 0).
        /// </summary>
        public VectorsHaveDifferentLengthsException()
        {
        }

        /// <summary>
        /// Rebuilds only the base Exception state from the serialization data.
        /// </summary>
        protected VectorsHaveDifferentLengthsException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public int Data0
        {
            get { return data0; }
        }

        public int Data1
        {
            get { return data1; }
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            int hash = 0;
            // Starting from 0, both shifts give 0, so this step yields -1640531527 + Data1. For
            // Data1 = 5, hash becomes -1640531522.
            hash = -1640531527 + (Data1 + ((hash << 6) + (hash >> 2)));
            // Data0 is mixed in after Data1, so swapped values usually hash differently.
            // Continuing with Data1 = 5 and Data0 = 3: hash << 6 wraps to -1914802304 and hash >>
            // 2 is -410132881. Their sum wraps to 1970032111 under the default unchecked
            // arithmetic. Adding 3 and then the constant gives 329500587.
            hash = -1640531527 + (Data0 + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            VectorsHaveDifferentLengthsException other = obj as VectorsHaveDifferentLengthsException;
            // The comparer is ignored. Both payload values must match, and `as` also accepts
            // derived types, so a derived instance with the same values counts as equal.
            return other != null && Data0 == other.Data0 && Data1 == other.Data1;
        }

        public bool Equals(Exception obj)
        {
            VectorsHaveDifferentLengthsException other = obj as VectorsHaveDifferentLengthsException;
            return other != null && Data0 == other.Data0 && Data1 == other.Data1;
        }

        public override bool Equals(object obj)
        {
            Exception exception = obj as Exception;
            // Same funnel as the other types: non-Exception arguments give false before any
            // payload is compared.
            return exception != null && Equals(exception);
        }
    }

    /// <summary>
    /// VectorDivisionByZero
    /// Информирует вызывающую сторону о том, что была предпринята попытка деления на ноль.
    /// </summary>
    [Serializable]
    public class VectorDivisionByZeroException : Exception, IStructuralEquatable
    {
        public VectorDivisionByZeroException()
        {
        }

        protected VectorDivisionByZeroException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // Consistent with Equals below, which accepts any instance of this type, so a constant
            // hash is needed.
            return 0;
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            // The comparer plays no part; only the runtime type matters.
            return obj is VectorDivisionByZeroException;
        }

        public bool Equals(Exception obj)
        {
            return obj is VectorDivisionByZeroException;
        }

        public override bool Equals(object obj)
        {
            Exception exception = obj as Exception;
            return exception != null && Equals(exception);
        }
    }

    /// <summary>
    /// VectorReplaceElementsIndexesIsOutOfRangeException
    /// </summary>
    [Serializable]
    public class VectorReplaceElementsIndexesIsOutOfRangeException : Exception, IStructuralEquatable
    {
        internal int data0;
        internal int data1;

        public VectorReplaceElementsIndexesIsOutOfRangeException(int data0, int data1)
        {
            // The two values are stored exactly as given, with no range or order check, so (4, 2)
            // and (2, 4) make different, unequal exceptions.
            this.data0 = data0;
            this.data1 = data1;
        }

        public VectorReplaceElementsIndexesIsOutOfRangeException()
        {
        }

        protected VectorReplaceElementsIndexesIsOutOfRangeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public int Data0
        {
            get { return data0; }
        }

        public int Data1
        {
            get { return data1; }
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            int hash = 0;
            // Same two-step mix as the length exception above, so (Data0 = 3, Data1 = 5) also
            // hashes to 329500587 here. Equal hashes across types are therefore expected, and
            // Equals tells them apart by type.
            hash = -1640531527 + (Data1 + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (Data0 + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            VectorReplaceElementsIndexesIsOutOfRangeException other = obj as VectorReplaceElementsIndexesIsOutOfRangeException;
            // Equal only when the other object is this type (or derived) and both Data0 and Data1
            // match.
            return other != null && Data0 == other.Data0 && Data1 == other.Data1;
        }

        public bool Equals(Exception obj)
        {
            VectorReplaceElementsIndexesIsOutOfRangeException other = obj as VectorReplaceElementsIndexesIsOutOfRangeException;
            return other != null && Data0 == other.Data0 && Data1 == other.Data1;
        }

        public override bool Equals(object obj)
        {
            Exception exception = obj as Exception;
            return exception != null && Equals(exception);
        }
    }

    /// <summary>
    /// VectorItemIndexIsOutOfRangeException
    /// </summary>
    [Serializable]
    public class VectorItemIndexIsOutOfRangeException : Exception, IStructuralEquatable
    {
        internal int data0;

        public VectorItemIndexIsOutOfRangeException(int data0)
        {
            // Stores the single int as given; negative values are accepted unchanged.
            this.data0 = data0;
        }

        public VectorItemIndexIsOutOfRangeException()
        {
        }

        protected VectorItemIndexIsOutOfRangeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public int Data0
        {
            get { return data0; }
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            int hash = 0;
            // With hash starting at 0 the shift terms vanish, so the result is simply Data0 -
            // 1640531527. For Data0 = 7 it is -1640531520, and distinct Data0 values always give
            // distinct hashes.
            hash = -1640531527 + (Data0 + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            VectorItemIndexIsOutOfRangeException other = obj as VectorItemIndexIsOutOfRangeException;
            // Only the one payload value is compared; the comparer argument is unused.
            return other != null && Data0 == other.Data0;
        }

        public bool Equals(Exception obj)
        {
            VectorItemIndexIsOutOfRangeException other = obj as VectorItemIndexIsOutOfRangeException;
            return other != null && Data0 == other.Data0;
        }

        public override bool Equals(object obj)
        {
            Exception exception = obj as Exception;
            // Routes through Equals(Exception), so a boxed int equal to Data0 still compares
            // unequal.
            return exception != null && Equals(exception);
        }
    }

    /// <summary>
    /// MatrixConstructorArrayIsNullException
    /// </summary>
    [Serializable]
    public class MatrixConstructorArrayIsNullException : Exception, IStructuralEquatable
    {
        public MatrixConstructorArrayIsNullException()
        {
        }

        protected MatrixConstructorArrayIsNullException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // Hash is fixed at 0 to match the type-only equality below.
            return 0;
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            return obj is MatrixConstructorArrayIsNullException;
        }

        public bool Equals(Exception obj)
        {
            // Any instance of this type matches, whatever its message or inner exception, because
            // the comparison never looks at them.
            return obj is MatrixConstructorArrayIsNullException;
        }

        public override bool Equals(object obj)
        {
            Exception exception = obj as Exception;
            return exception != null && Equals(exception);
        }
    }

    /// <summary>
    /// MatrixConstructorArrayHasDifferentInnerLengthsException
    /// </summary>
    [Serializable]
    public class MatrixConstructorArrayHasDifferentInnerLengthsException : Exception, IStructuralEquatable
    {
        public MatrixConstructorArrayHasDifferentInnerLengthsException()
        {
        }

        protected MatrixConstructorArrayHasDifferentInnerLengthsException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // Fixed hash, consistent with the type-only equality that follows.
            return 0;
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            return obj is MatrixConstructorArrayHasDifferentInnerLengthsException;
        }

        public bool Equals(Exception obj)
        {
            // Like the other payload-free types, equality ignores base Exception state such as the
            // message and stack trace.
            return obj is MatrixConstructorArrayHasDifferentInnerLengthsException;
        }

        public override bool Equals(object obj)
        {
            Exception exception = obj as Exception;
            return exception != null && Equals(exception);
        }
    }

    /// <summary>
    /// MatrixInnerArraySetterHasDifferentInnerLengthsException
    /// </summary>
    [Serializable]
    public class MatrixInnerArraySetterHasDifferentInnerLengthsException : Exception, IStructuralEquatable
    {
        public MatrixInnerArraySetterHasDifferentInnerLengthsException()
        {
        }

        protected MatrixInnerArraySetterHasDifferentInnerLengthsException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // Zero for every instance, since equality depends on type alone.
            return 0;
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            // Type test only; null and other exception types give false.
            return obj is MatrixInnerArraySetterHasDifferentInnerLengthsException;
        }

        public bool Equals(Exception obj)
        {
            return obj is MatrixInnerArraySetterHasDifferentInnerLengthsException;
        }

        public override bool Equals(object obj)
        {
            Exception exception = obj as Exception;
            return exception != null && Equals(exception);
        }
    }

    /// <summary>
    /// MatrixMultiplexionDimentionException
    /// </summary>
    [Serializable]
    public class MatrixMultiplexionDimentionException : Exception, IStructuralEquatable
    {
        internal int data0;
        internal int data1;

        public MatrixMultiplexionDimentionException(int data0, int data1)
        {
            // Both values are kept as passed, with no check; they are read back through Data0 and
            // Data1.
            this.data0 = data0;
            this.data1 = data1;
        }

        public MatrixMultiplexionDimentionException()
        {
        }

        protected MatrixMultiplexionDimentionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public int Data0
        {
            get { return data0; }
        }

        public int Data1
        {
            get { return data1; }
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            int hash = 0;
            // Same ordered mix as the other two-value types: Data1 first, then Data0, so (1, 2)
            // and (2, 1) usually hash apart.
            hash = -1640531527 + (Data1 + ((hash << 6) + (hash >> 2)));
            hash = -1640531527 + (Data0 + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            MatrixMultiplexionDimentionException other = obj as MatrixMultiplexionDimentionException;
            // Both stored values must match; derived instances are accepted through the `as` cast.
            return other != null && Data0 == other.Data0 && Data1 == other.Data1;
        }

        public bool Equals(Exception obj)
        {
            MatrixMultiplexionDimentionException other = obj as MatrixMultiplexionDimentionException;
            return other != null && Data0 == other.Data0 && Data1 == other.Data1;
        }

        public override bool Equals(object obj)
        {
            Exception exception = obj as Exception;
            return exception != null && Equals(exception);
        }
    }

    /// <summary>
    /// MatrixOperationDimentionException
    /// </summary>
    [Serializable]
    public class MatrixOperationDimentionException : Exception, IStructuralEquatable
    {
        public MatrixOperationDimentionException()
        {
        }

        protected MatrixOperationDimentionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // Constant hash, matching the type-only equality below.
            return 0;
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            // Any instance of this type is equal regardless of message; the comparer is not used.
            return obj is MatrixOperationDimentionException;
        }

        public bool Equals(Exception obj)
        {
            return obj is MatrixOperationDimentionException;
        }

        public override bool Equals(object obj)
        {
            Exception exception = obj as Exception;
            // Non-Exception arguments, null included, are rejected before the type test runs.
            return exception != null && Equals(exception);
        }
    }
}
