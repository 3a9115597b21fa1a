/*
 * Captures the console output of Print for a vector and a matrix and compares it with exact
 * strings, including spacing, six-decimal rounding and line breaks.
 */
using System;
using System.Globalization;
using System.IO;
using NumericalData;
using Xunit;

namespace NumericalData.Tests
{
    public class PrintingTests
    {
        static string Printed(Action print)
        {
            var saved = Console.Out;
            var savedCulture = CultureInfo.CurrentCulture;
            var writer = new StringWriter();
            Console.SetOut(writer);
            // ru-RU uses a comma as its decimal separator, so the dots in the expected text show
            // that printing does not follow the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("ru-RU");
            try
            {
                print();
            }
            finally
            {
                // Both are restored in finally, so a throwing print does not leave later tests
                // writing into the capture or running under ru-RU.
                Console.SetOut(saved);
                CultureInfo.CurrentCulture = savedCulture;
            }
            return writer.ToString();
        }

        [Fact]
        public void VectorPrintsEachElementInInvariantCulture()
        {
            var v = new Vector(new double[] { 1, 2.5 });
            Assert.Equal("  [|    1.000000;   2.500000;|]" + Environment.NewLine, Printed(v.Print));
        }

        [Fact]
        public void MatrixPrintsOneBracketedLinePerRow()
        {
            var m = new Matrix(new[] { new double[] { 1, -2.5 }, new double[] { 0.1234567, 4 } });
            var nl = Environment.NewLine;
            var expected = "  [|" + nl
                + "    [|   1.000000;   -2.500000;|]" + nl
                + "    [|   0.123457;   4.000000;|]" + nl
                + "  |]" + nl;
            Assert.Equal(expected, Printed(m.Print));
        }
    }
}
