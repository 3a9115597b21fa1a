/*
 * Pairs a square matrix with a vector of eigenvalues. Only code in the same assembly can create it
 * or set its fields; other code reads them through the two properties.
 */
using System;
using Microsoft.FSharp.Core;

namespace NumericalData
{
    [Serializable]
    public class EigenvaluesMatrixTuple
    {
        internal Vector eigenvalues;
        internal SquareMatrix matr;

        public Vector m_eigenvalues
        {
            get
            {
                return this.eigenvalues;
            }
        }

        public SquareMatrix m_matr
        {
            get
            {
                return this.matr;
            }
        }
        internal EigenvaluesMatrixTuple(SquareMatrix matr, Vector evs)
        {
            this.eigenvalues = evs;
            this.matr = matr;
        }
    }
}
