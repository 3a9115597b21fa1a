/*
 * Builds shuffled copies of arrays and arrays of random doubles: en builds values as an F# list
 * through BuildParts, turns the list into an array and shuffles it with em, each Random seeded
 * from a new Guid's hash code.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Collections;

namespace MaxtrixsAndVectors
{
    public static class ExtensionMethods
    {
        public static A[] em<A>(A[] arr)
        {
            // Works on a clone so the caller's array keeps its order, then swaps each position i
            // with a random index from i to the end.
            A[] aa = (A[])arr.Clone();
            int last = aa.Length - 1;
            Random rand = new Random(Guid.NewGuid().GetHashCode());
            for (int i = 0; i < last; i = i + 1)
            {
                int other = rand.Next(i, aa.Length);
                A temp = aa[i];
                aa[i] = aa[other];
                aa[other] = temp;

            }
            return aa;
        }

        public static double[] en(int length, double maxSum)
        {
            Random ran = new Random(Guid.NewGuid().GetHashCode());
            double[] arr = BuildParts(length, ran, length, maxSum, FSharpList<double>.Empty).ToArray();
            return em(arr);
        }

        private static FSharpList<double> BuildParts(int length, Random ran, int restLen, double restSum, FSharpList<double> acc)
        {
            while (restLen != 1)
            {
                double roll = ran.NextDouble();
                // Roll 0.7 gives factor 0.5, so length 4 and restSum 8 yield part 1.0; rolls of
                // 0.5 or below add the part negated.
                double factor = roll < 0.5 ? roll + 0.2 : roll - 0.2;
                double part = factor * restSum / length;
                if (roll > 0.5)
                {
                    acc = FSharpList<double>.Cons(part, acc);
                }
                else
                {
                    acc = FSharpList<double>.Cons(-part, acc);
                }
                restSum = restSum - part;
                restLen = restLen - 1;
            }
            // Whatever restSum is left becomes the last value.
            return FSharpList<double>.Cons(restSum, acc);
        }
    }
}
