/*
 * Checks the helpers em and en only by what their results show: that em's output is a new array
 * holding the same elements while the input stays as it was, how often em's last position changes,
 * and the length and absolute sum of en's output.
 */
using System;
using System.Linq;
using MaxtrixsAndVectors;
using Xunit;

namespace NumericalData.Tests
{
    public class ExtensionMethodsTests
    {
        [Fact]
        public void EmReturnsAShuffledCopy()
        {
            var arr = new[] { 1, 2, 3, 4, 5, 6, 7 };
            var shuffled = ExtensionMethods.em(arr);
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7 }, arr);
            Assert.NotSame(arr, shuffled);
            Assert.Equal(arr, shuffled.OrderBy(x => x));
        }

        [Fact]
        public void EmCanMoveTheLastElement()
        {
            var pair = new[] { 1, 2 };
            // With a two-element input, at least one of 200 calls must put 2 first, so a result
            // that always keeps the last element in place fails.
            Assert.Contains(Enumerable.Range(0, 200), _ => ExtensionMethods.em(pair)[0] == 2);
            // A fair shuffle leaves the last of four elements in place about 1000 times in 4000.
            var four = new[] { 0, 1, 2, 3 };
            Assert.InRange(Enumerable.Range(0, 4000).Count(_ => ExtensionMethods.em(four)[3] == 3), 700, 1300);
        }

        [Fact]
        public void EnPartsSumToMaxSumInAbsoluteValue()
        {
            var parts = ExtensionMethods.en(6, 30.0);
            Assert.Equal(6, parts.Length);
            Assert.Equal(30.0, parts.Sum(Math.Abs), 9);
        }
    }
}
